/*
 * Code-behind for a page that fills the ddlForm list on the first request and calls FillGrid
 * whenever the selected entry changes. While rows bind, it styles each data row by a code kept in
 * a hidden field, and it wires a link in the row to a client-side ShowDialog call.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Data;

public partial class Forms_frmSYDataViewer : GrAccountsLoginWebBaseClass
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Server.ScriptTimeout = 30000000;
        // Filling the list only on the first request keeps the user's selection across postbacks.
        if (!IsPostBack)
        {
            this.GetControlsName(ref ddlForm);
        }
    }

    protected void grdeGalvevia_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HiddenField hfFieldName = e.Row.FindControl("hfFieldName") as HiddenField;
                var mytt = e.Row.FindControl("lnkCYearTextBlock") as LinkButton;
                // The link is made visible only when its CommandArgument is not "0"; otherwise its
                // visibility is left as the markup sets it.
                if (mytt.CommandArgument.ToString()!="0")
                {
                    mytt.Visible = true;

                    // The field name is JavaScript-encoded so quotes in it cannot break the
                    // single-quoted argument, and the row index tells the dialog which row was
                    // clicked.
                    mytt.Attributes.Add("onclick", "ShowDialog('" + HttpUtility.JavaScriptStringEncode(hfFieldName.Value) + "'," + e.Row.RowIndex.ToString() + "); return true;");
                }

                Label lblLabel = e.Row.FindControl("lblLabel") as Label;
                HiddenField hfCss = e.Row.FindControl("hfCss") as HiddenField;

                // SBL1 and SBL4 give bold with no indent; SBL2, SBL5 and SBL6 give bold indented
                // 20px; SBL3 clears the first cell, indents 20px without bold and tints the row
                // AliceBlue; any other code leaves the row unstyled.
                switch (hfCss.Value)
                {
                    case "SBL1":
                        lblLabel.Font.Bold = true;
                        lblLabel.Style.Add("text-indent", "0px");
                        break;
                    case "SBL2":
                        lblLabel.Font.Bold = true;
                        lblLabel.Style.Add("text-indent", "20px");
                        break;
                    case "SBL3":
                        e.Row.Cells[0].Text = "";
                        lblLabel.Style.Add("text-indent", "20px");
                        e.Row.BackColor = System.Drawing.Color.AliceBlue;
                        break;
                    case "SBL4":
                        lblLabel.Font.Bold = true;
                        lblLabel.Style.Add("text-indent", "0px");
                        break;
                    case "SBL5":
                        lblLabel.Font.Bold = true;
                        lblLabel.Style.Add("text-indent", "20px");
                        break;
                    case "SBL6":
                        lblLabel.Font.Bold = true;
                        lblLabel.Style.Add("text-indent", "20px");

                        break;
                }

            }
        }
        catch (Exception ex)
        {

        }
    }





    /// <summary>
    /// Runs when ddlForm's selection changes and rebuilds the grid through FillGrid.
    /// </summary>
    protected void ddlForm_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.FillGrid();
    }

}
