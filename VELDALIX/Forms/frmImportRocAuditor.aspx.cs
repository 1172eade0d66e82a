/*
 * Lists auditor records read with SQL from ROC tables in a repeater and imports the rows the user
 * ticks into the auditor master table. The radio list picks one of two queries, and when a query
 * gives nothing an empty table with the same five columns is bound instead. The import button
 * checks each ticked row for required fields and duplicates, inserts it through the LINQ to SQL
 * context, and goes to the auditor master page once any row is added. Without CompID in session
 * the page opens the default page in the parent window and ends the response.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

public partial class Forms_frmImportRocAuditor : System.Web.UI.Page
{
    #region Object Instance...

    clsROCImport clsROC = new clsROCImport();
    /// <summary>
    /// One data context per page request; every inserted auditor is submitted through it.
    /// </summary>
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    BLLAuditorMaster BLLAM = new BLLAuditorMaster();

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            Response.End();
            return;
        }

        // On first load the radio list handler is called directly, so the repeater is filled for
        // the default choice.
        if (!IsPostBack)
        {
            //Change Type
            rblImportType_SelectedIndexChanged(sender, e);
        }
    }

    #region Button Event...

    /// <summary>
    /// Walks every repeater row; unticked rows are skipped and each ticked row is handled on its
    /// own.
    /// </summary>
    protected void btnImport_Click(object sender, EventArgs e)
    {
        bool anyAuditorImported = false;

        // Repeater Item
        foreach (RepeaterItem r in rptOscarNominees.Items)
        {
            CheckBox chk = (CheckBox)r.FindControl("chk");

            if (chk.Checked)
            {
                #region Fetch Data From Every Control...

                string sMemberNo = ((Label)r.FindControl("lblMemNo")).Text.ToString();
                // Name, firm and address are lowercased and then title-cased, and PAN is
                // uppercased, before being checked and saved.
                string sAuditorName = clsVersion.ToTitleCase(((Label)r.FindControl("lblName")).Text.ToString().ToLower());
                string sFirmName = clsVersion.ToTitleCase(((TextBox)r.FindControl("txtFirmName")).Text.ToString().ToLower());
                string sPAN = ((TextBox)r.FindControl("txtPanNumber")).Text.ToString().ToUpper();
                string sAddress = clsVersion.ToTitleCase(((HiddenField)r.FindControl("hfAddress")).Value.ToString().ToLower());

                #endregion

                #region Checking Null Value...

                // Firm name may be empty; member number, name, PAN and address may not, and
                // BLLAM.CheckExist must find no record for the member number and firm pair.
                if (sMemberNo != "" && sAuditorName != "" && sPAN != "" && sAddress != "" && BLLAM.CheckExist(sMemberNo, sFirmName) == false)
                {
                    anyAuditorImported = true;
                    DbLayer.tblAuditorMaster auditor = new DbLayer.tblAuditorMaster();

                    auditor.nUserId = Convert.ToInt32(Session["UserId"]);
                    auditor.uCompId = new Guid(Session["CompID"].ToString());
                    auditor.MembershipNo = sMemberNo;
                    auditor.AuditorName = sAuditorName;
                    auditor.NameOfAuditFirm = sFirmName;
                    auditor.PAN = sPAN;
                    auditor.AddressAuditor = sAddress;

                    DCDC.tblAuditorMasters.InsertOnSubmit(auditor);
                    // SubmitChanges runs for each row, so rows saved before a failing row stay
                    // saved.
                    DCDC.SubmitChanges();

                }

                #endregion
            }
        }
        // anyAuditorImported turns true once any row is inserted. The message shown otherwise covers the case
        // where nothing was checked, as well as rows skipped for empty fields.
        if (anyAuditorImported)
        {

            // The action value "Import" is encoded with Decode.QueryStringEncode before the
            // redirect.
            Response.Redirect("AuditorMaster.aspx?Action=" + new Decode().QueryStringEncode("Import"), true);
        }
        else
        {
            //N Data Import
            trMessage.Visible = true;
            ltMessage.Text = "Data Not Import ! Because Membership No. and Firm Already Exist ";
        }
    }

    protected void rblImportType_SelectedIndexChanged(object sender, EventArgs e)
    {

        // A null sender leaves the message row as it is; any other call hides it.
        if (sender != null)
        {
            trMessage.Visible = false;

        }
        string strQuery = "";
        DataSet ds = new DataSet();

        // Audit From
        if (rblImportType.Items[0].Selected)
        {
            // First choice: professionals with a member number and occupation 0, with the address
            // parts joined by commas and city and PIN joined by a dash; firm name is returned as
            // an empty string.
            strQuery = "SELECT PM.WitMemberNo AS WitMemberNo,PM.Witness AS Witness,PM.WitPAN AS WitPAN," +
                       "Concat_WS(',',PM.WitAdd1,PM.WitAdd2,Concat_WS('-',PM.WitCity,PM.WitPIN),PM.WitState,PM.WitCountry)" +
                       " AS Address," +
                       "'' AS FirmName from roc_professionalmaster PM " +
                       "WHERE PM.WitMemberNo IS NOT  NULL AND PM.WitOccupation = 0 ";

            ds = clsROC.GetDataSetFromSql(strQuery);

            // A null DataSet or a table with no rows both bind the empty table, so the repeater
            // always gets a source with the columns it expects.
            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    rptOscarNominees.DataSource = ds;
                }
                else
                {
                    rptOscarNominees.DataSource = CreateTempTable(); ;
                }
            }
            else
            {
                rptOscarNominees.DataSource = CreateTempTable();
            }

            rptOscarNominees.DataBind();
        }
        // Normal
        else if (rblImportType.Items[1].Selected)
        {

            // Second choice takes the firm name from roc_firmmaster through roc_firmauditortrans,
            // so an auditor linked to several firms appears once for each firm.
            strQuery = "SELECT PM.WitMemberNo AS WitMemberNo,PM.Witness AS Witness,PM.WitPAN AS WitPAN,FM.FirmName AS FirmName," +
                       "Concat_WS(',',PM.WitAdd1,PM.WitAdd2,Concat_WS('-',PM.WitCity,PM.WitPIN),PM.WitState,PM.WitCountry)AS Address"
                       + " from roc_firmauditortrans FAT LEFT JOIN roc_professionalmaster PM  " +
                       "ON FAT.Audid = PM.RecID " +
                       "INNER JOIN roc_firmmaster FM  " +
                       "ON FAT.FirmId = FM.RecID " +
                       "WHERE PM.WitMemberNo IS NOT  NULL "
                       + " AND PM.WitOccupation = 0 ";

            ds = clsROC.GetDataSetFromSql(strQuery);

            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    rptOscarNominees.DataSource = ds;
                }
                else
                {
                    rptOscarNominees.DataSource = CreateTempTable(); ;
                }
            }
            else
            {
                rptOscarNominees.DataSource = CreateTempTable();
            }

            rptOscarNominees.DataBind();
        }
        else
        {
            rptOscarNominees.DataSource = CreateTempTable(); ;
            rptOscarNominees.DataBind();
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/Home.aspx");
    }
    #endregion

    /// <summary>
    /// Builds an empty table whose five string columns match the query column names, so the
    /// repeater can bind with no rows.
    /// </summary>
    private System.Data.DataTable CreateTempTable()
    {
        clsDBOperation clsDBO = new clsDBOperation();

        System.Collections.Hashtable param = new System.Collections.Hashtable();
        param.Clear();
        param.Add("WitMemberNo", "string");
        param.Add("Witness", "string");
        param.Add("WitPAN", "string");
        param.Add("FirmName", "string");
        param.Add("Address", "string");

        return clsDBO.CreateDataTable("teSt", param);
    }
}
