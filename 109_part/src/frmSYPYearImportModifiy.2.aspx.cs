/*
 * Lets a user run a stored procedure that transfers contents for one Excel header once for each
 * selected entry of a year list. Page_Load checks session state, seeds the company picker on first
 * load, and on a CMCompany action records the consolidation flag and the selected company.
 * btnCopy_Click reads the header from ddlHeader and the selected items from ddlFileType, then
 * executes procSYContentsTransfer for each selected item on one open connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Fenbenia.Client;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


public partial class Forms_frmSYPYearImportModifiy : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without CompID the page writes a script that reopens the default page in the parent
        // frame, and stops here.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("../default.aspx");
        }

        if (!IsPostBack)
        {
            DropCompanies.CompId = Session["CompID"].ToString();
        }
        if (sender != null)
        {
            if (actionType.Value == "CMCompany")
            {

                Session["isConsolidated"] = Request.QueryString["blnChecked"];

                ViewState["compId"] = DropCompanies.SelectedCompanyId;

                (DropYears.Items.FindByValue(Session["FinYearId"].ToString())).Selected = true;



            }
        }
    }
    protected void btnCopy_Click(object sender, EventArgs e)
    {
        using (SqlConnection con = new SqlConnection(ConnectionTools.DevConnection))
        {
            con.Open();
            using (SqlCommand cmd = new SqlCommand("procSYContentsTransfer"))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@nExcelHeaderID", SqlDbType.Int).Value = ddlHeader.SelectedValue;
                cmd.Parameters.Add("@nYear", SqlDbType.Int);

                // The command is built once and only @nYear changes, so each selected item in
                // ddlFileType causes one procedure call, and none run when nothing is selected.
                foreach (ListItem litm in ddlFileType.Items)
                {
                    if (litm.Selected)
                    {
                        cmd.Parameters["@nYear"].Value = litm.Value;
                        cmd.Connection = con;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }


    protected void ddlHeader_SelectedIndexChanged(object sender, EventArgs e)
    {
    }


    protected void ddlFileType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A stored sAddYears value overwrites the selected item's value before the checkScript
        // client function is registered to run at startup.
        if (ViewState["sAddYears"] != null)
        {
            ddlFileType.SelectedItem.Value = ViewState["sAddYears"].ToString();
        }
        Page.ClientScript.RegisterStartupScript
            (this.GetType(), "Alert", "<script>checkScript('True','true');</script>", false);



    }
    protected void btnGenExctFl_Click(object sender, EventArgs e)
    {

    }
    protected void ddlYear_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

}
