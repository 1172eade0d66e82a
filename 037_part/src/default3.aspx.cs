/*
 * Builds one required text input at run time and adds it to the tb container on every load.
 * getChildMenu flattens a menu table into rows named by their full path, and the three click
 * handlers do nothing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class Default3 : System.Web.UI.Page
    {
    int icount = 0;
        /// <summary>
        /// The control is created again on every request, postbacks included, with the same fixed
        /// ID so ASP.NET can match its posted value and state. Required is set true just above, so
        /// the validation group and callout position always apply.
        /// </summary>
        protected void bindcontr()
        {
            CONTROLS_GALNELIOText TXTSearch = (CONTROLS_GALNELIOText)Page.LoadControl("Controls/GALNELIOText.ascx");
            TXTSearch.ID = "GALNELIO_P_" + 111.ToString();
            TXTSearch.Text = "";
            TXTSearch.Type = GALNELIOValidationDataType.String;
            TXTSearch.Enabled = true;
            TXTSearch.ReadOnly = false;
            TXTSearch.Required = true;
            if (TXTSearch.Required == true)
            {
                TXTSearch.ValidationGroup = "save";
                TXTSearch.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.TopRight ;
            }
            tb.Controls.Add(TXTSearch);
        }
         
        protected void Page_Load(object sender, EventArgs e)
        {
            bindcontr();
        }
        /// <summary>
        /// Walks the children of menuId. A child with a URL is added to dtFav, named by its full
        /// path, and a child without one is treated as a folder and searched with the longer
        /// prefix. For example, under "Admin" a child "Users" with a URL becomes
        /// "Admin&gt;&gt;Users".
        /// </summary>
        protected void getChildMenu(DataTable dtMain, DataTable dtFav, string menuId, string menuName)
        {
            for (int iLoop = 0; iLoop < dtMain.Rows.Count; iLoop++)
            {
                if (dtMain.Rows[iLoop]["nParentId"].ToString() == menuId)
                {
                    if (!string.IsNullOrEmpty(dtMain.Rows[iLoop]["sUrlPath"].ToString()))
                    {
                        DataRow dr = dtFav.NewRow();
                        dr["nMenuID"] = dtMain.Rows[iLoop]["nMenuID"];
                        dr["sMenuName"] = menuName + ">>" + dtMain.Rows[iLoop]["sMenuName"];
                        dtFav.Rows.Add(dr);
                    }
                    else
                    {
                        getChildMenu(dtMain, dtFav, dtMain.Rows[iLoop]["nMenuID"].ToString(), menuName + ">>" + dtMain.Rows[iLoop]["sMenuName"].ToString());
                    }
                }
            }
        }
        

       

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {

        }

        protected void btncancel_Click(object sender, EventArgs e)
        {

        }

        protected void btnSave_Click(object sender, EventArgs e)
        {

        }
    }
