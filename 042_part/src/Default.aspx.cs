/*
 * Web Forms page class holding eight CONTROLS_KDKText fields and a save Button, with no load-time
 * logic.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

using Microsoft.Office.Interop.Word;

public partial class Forms_Default : System.Web.UI.Page
{
    /// <summary>
    /// ASP.NET fills each field with the markup control whose ID matches its name, so renaming one
    /// alone leaves it null.
    /// </summary>
    protected CONTROLS_KDKText text1;
    protected CONTROLS_KDKText KDKText1;
    protected CONTROLS_KDKText KDKText4;
    protected CONTROLS_KDKText KDKText2;
    protected CONTROLS_KDKText KDKText5;
    protected CONTROLS_KDKText KDKText3;
    protected CONTROLS_KDKText adf;
    protected CONTROLS_KDKText KDKText6;
    protected System.Web.UI.WebControls.Button save;
    /// <summary>
    /// Runs on every request, postbacks included, and changes nothing.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
