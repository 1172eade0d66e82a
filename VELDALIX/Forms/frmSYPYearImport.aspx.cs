using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// The previous-year import settings of the years before 2014-15 (not in the first commit), written as the twin of
/// frmSY1415PYearImport in its plainest form: a form chosen, its tags with their formulas, each tag's Modify going to
/// frmSYPYearImportModifiy, whose Update and Cancel come back here with the form.
/// </summary>
public partial class Forms_frmSYPYearImport : System.Web.UI.Page
{
    clsDBOperation objOP = new clsDBOperation();
    Hashtable hst = new Hashtable();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
            return;
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }

        if (!IsPostBack)
        {
            hst = new Hashtable();
            hst.Add("Action", "FillFormName");
            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            objOP.FillDropDownList(ddlFormName, "spSYPyearImport", CommandType.StoredProcedure, hst, "FormName", "FormNumber", true);

            // The form the modify page comes back with (formID) is chosen again.
            if (Request.QueryString["formID"] != null)
                ddlFormName.SelectedIndex = ddlFormName.Items.IndexOf(ddlFormName.Items.FindByValue(Request.QueryString["formID"].ToString()));

            BindGrid();
        }
    }

    protected void ddlFormName_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        BindGrid();
    }

    protected void imgAction_Click(object sender, ImageClickEventArgs e)
    {
        string cYearTagId = ((ImageButton)sender).CommandArgument.ToString().ToLower();
        Response.Redirect("frmSYPYearImportModifiy.aspx?cYearnID=" + cYearTagId.ToString() + "&formId=" + ddlFormName.SelectedItem.Value + "&FNote=0");
    }

    private void BindGrid()
    {
        // "0" is the list's "Select One": no form, no rows.
        DataTable dt = null;
        if (ddlFormName.SelectedItem.Value != "0")
        {
            hst = new Hashtable();
            hst.Add("Action", "fillGridcYearTagsWithFormula");
            hst.Add("FormNameID", ddlFormName.SelectedItem.Value);
            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            DataSet dsList = objOP.GetDataSet("spSYPyearImport", CommandType.StoredProcedure, hst);
            if (dsList != null && dsList.Tables.Count > 0)
                dt = dsList.Tables[0];
        }
        GrdSourceCompanies.DataSource = dt;
        GrdSourceCompanies.DataBind();
    }
}
