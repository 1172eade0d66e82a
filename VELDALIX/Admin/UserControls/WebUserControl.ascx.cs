/*
 * Code-behind for a user control that holds one protected image field and a load handler that does
 * nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

    public partial class Admin_UserControls_WebUserControl : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Image img;

        /// <summary>
        /// Empty, so loading the control adds no work beyond the base class.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

  
    }
