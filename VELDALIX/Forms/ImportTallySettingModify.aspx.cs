/*
 * Lets a user edit one row of a mapping table kept in session under "dtMapping", the row whose nId
 * comes from the query string, by giving it a form and a numeric field label. On the first
 * request, ReadForm fills the form list and, if the row already has a form and label, the label
 * list is loaded for that form and both are preselected. Changing the form reloads the labels.
 * Update writes the choice back into the session table and returns to TallyImportSetting.aspx, as
 * Cancel does.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Cryptography;
using System.Web.Mail;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Web.Configuration;

public partial class Forms_ImportTallySettingModify : System.Web.UI.Page
{
    DataSet ds = new DataSet();
    clsDBOperation objMain = new clsDBOperation();
    DataTable dt = new DataTable();
    string label = "";
    string GroupName = "";
    string AccountName = "";
    string Symbol = "";
    /// <summary>
    /// Label and TableName are filled from the matching session row in Page_Load and only drive the
    /// preselection on that first request. Page fields are rebuilt on every request.
    /// </summary>
    string Label = "";
    string TableName="";
    protected void Page_Load(object sender, EventArgs e)
    {
        // The lists are bound only on the first request, so a postback does not rebuild them and
        // lose the user's selection.
        if (!IsPostBack)
        {
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            ddlFormName.DataSource = ReadForm();
            ddlFormName.DataBind();
            // The "--Select--" item has value "0" and is what shows when nothing is chosen.
            ddlFormName.Items.Insert(0, new ListItem("--Select--", "0"));
            ddlFormName.SelectedIndex = ddlFormName.Items.IndexOf(ddlFormName.Items.FindByValue("0"));
            int nid = 0;
            // Without nId, nid stays 0. A non-numeric value makes Convert.ToInt32 throw.
            if (Request.QueryString["nId"] != null)
            {
                nid = Convert.ToInt32(Request.QueryString["nId"]);
            }
            if (Session["dtMapping"] != null)
            {
                dt = (DataTable)Session["dtMapping"];
                // Only the first row with this nId is used to fill the labels and the
                // preselection.
                DataRow[] drTemp = dt.Select("nId='" + nid + "'");
                if (drTemp.Length > 0)
                {
                    lblGroupName.Text = drTemp[0]["TallyGroupName"].ToString();
                    lblAccountName.Text = drTemp[0]["TallyAccountName"].ToString();
                    Label = drTemp[0]["DalsanexLabel"].ToString();
                    TableName = drTemp[0]["DalsanexTableName"].ToString();
                }
            }

            // Both values must be non-empty. A row with no form yet leaves the label list empty
            // until a form is picked.
            if (Label != "" && TableName != "")
            {
                // If the stored table is not among ReadForm's forms, FindByValue returns null,
                // IndexOf gives -1 and no form is selected.
                ddlFormName.SelectedIndex = ddlFormName.Items.IndexOf(ddlFormName.Items.FindByValue(TableName));
                string tableID = TableName.Replace("'", "''");
                // Same filter as ddlFormName_SelectedIndexChanged, so labels offered here match
                // those offered after a form change.
                string sQuery = "SELECT Label FROM tblSYFormDetail where fieldname!='' and FormNameID='" + tableID + "' and DataType in ('Monetary','Decimal','DecimalNotNegative','MonetaryNotNegative') and isCalculationField='N'";
                DataTable dtLabel = objMain.GetDataTable(sQuery);
                ddlLabelName.DataSource = dtLabel;
                ddlLabelName.DataBind();
                ddlLabelName.Items.Insert(0, new ListItem("--Select--", "0"));
                ddlLabelName.SelectedIndex = ddlLabelName.Items.IndexOf(ddlLabelName.Items.FindByValue(Label));
            }
            

        }
    }
    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        // Without the session table or nId nothing is changed, but the redirect still happens.
        if (Session["dtMapping"] != null && Request.QueryString["nId"]!=null)
        {
            int nid = Convert.ToInt32(Request.QueryString["nId"]);
            DataTable dt = (DataTable)Session["dtMapping"];
            if (dt.Rows.Count > 0)
            {
                int id;
                // Every row carrying this nId gets the same values, not just the first.
                foreach (DataRow dr in dt.Rows)
                {
                    id = Convert.ToInt32(dr["nId"]);
                    if (id == nid)
                    {
                        // If the placeholders are still selected, "--Select--" and "0" are stored
                        // as the label and table.
                        dr["DalsanexLabel"] = ddlLabelName.SelectedItem.Text.ToString();
                        dr["DalsanexTableName"] = ddlFormName.SelectedItem.Value.ToString();
                    }
                }
                Session["dtMapping"] = dt;
            }
            
        }
        Response.Redirect("TallyImportSetting.aspx");
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // -1 clears the selection, so each list falls back to showing its first item.
        ddlFormName.SelectedIndex =-1;
        ddlLabelName.SelectedIndex = -1;
        lblMsg.Visible = false;
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("TallyImportSetting.aspx");
    }
    /// <summary>
    /// Returns the 0-based position in the query result of the last row whose Label equals the
    /// argument, or -1 for empty input or no match. For rows A, B, A and "A" it returns 2. The
    /// position does not count a "--Select--" item.
    /// </summary>
    public int GetLabelSelectedIndex(string Label)
    {
        int index = -1;
        if (Label != null && Label != "")
        {
            string sQuery = "select Label from tblSYFormDetail where fieldname!='' and FormNameID in ('100100','100200') and Label not like '%Total%'";
            DataTable dt = objMain.GetDataTable(sQuery);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["Label"].ToString() == Label.ToString())
                    {
                        index = i;
                    }
                }

            }
        }
        return index;
    }
    /// <summary>
    /// Works like GetLabelSelectedIndex, but searches labels across all forms. Labels containing
    /// "Total" are left out.
    /// </summary>
    public int GetAllLabelSelectedIndex(string Label)
    {
        int index = -1;
        if (Label != null && Label != "")
        {
            string sQuery = "SELECT Label FROM tblSYFormDetail where fieldname!='' and Label not like '%Total%'";
            DataTable dt = objMain.GetDataTable(sQuery);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["Label"].ToString() == Label.ToString())
                    {
                        index = i;
                    }
                }

            }
        }
        return index;
    }
    public DataTable ReadForm()
    {       
        string TypeOfCashFlowStatement = "Indirect Method";
        // All four session keys must be present before the company's setting is looked up.
        // Otherwise the default "Indirect Method" stands.
        if (Session["CompID"] != null && Session["ClientID"] != null && Session["finyear"] != null && Session["IsConsolidated"] != null)
        {
            DataTable dt = objMain.GetDataTable("Select TypeOfCashFlowStatement,nIsConsolidate from tblsy400100 WHERE uCompid='" + Session["CompID"].ToString().Replace("'", "''") + "' and nClientID='" + Session["ClientID"].ToString().Replace("'", "''") + "' and sFinyear='" + Session["finyear"].ToString().Replace("'", "''") + "'");
            // A missing row or a NULL setting keeps the default.
            if (dt.Rows.Count > 0 && dt.Rows[0]["TypeOfCashFlowStatement"] != DBNull.Value)
            {
                TypeOfCashFlowStatement = dt.Rows[0]["TypeOfCashFlowStatement"].ToString();
            }
        }
            DataTable dt1 = null;
            // The setting only changes which form number is excluded besides '400400': '100300'
            // under "Indirect Method", '100400' otherwise.
            if (TypeOfCashFlowStatement == "Indirect Method")
            {
                // Lists forms with IsTupple=0 that have at least one non-calculated numeric field.
                // Each is shown as "number - name" alongside its FormNumber.
                dt1 = objMain.GetDataTable("select FormNumber+' - '+FormName as FormName,FormNumber from tblSYFormMaster where IsTupple=0 and FormNumber in (Select FormNameID From tblSYFormDetail where FieldName !='' and DataType in ('Monetary','Decimal','DecimalNotNegative','MonetaryNotNegative') and isCalculationField='N' and FormNameID NOT IN ('400400','100300'))");
            }
            else
            {
                dt1 = objMain.GetDataTable("select FormNumber+' - '+FormName as FormName,FormNumber from tblSYFormMaster where IsTupple=0 and FormNumber in (Select FormNameID From tblSYFormDetail where FieldName !='' and DataType in ('Monetary','Decimal','DecimalNotNegative','MonetaryNotNegative') and isCalculationField='N' and FormNameID NOT IN ('400400','100400'))");
            }
            return dt1;
        
    }
    public DataTable ReadLabel()
    {
        // Unlike the other label queries, this one keeps labels containing "Total".
        string sQuery = "SELECT Label FROM tblSYFormDetail where fieldname!='' and FormNameID in ('100100','100200')";
        return objMain.GetDataTable(sQuery);
    }
    protected void ddlFormName_SelectedIndexChanged(object sender, EventArgs e)
    {
        lblMsg.Visible = false;
        // Choosing the placeholder sends "0" as the form id. If no form has that id, the message
        // below is shown.
        string tableID = ddlFormName.SelectedItem.Value.ToString().Replace("'", "''");
        string sQuery = "SELECT Label FROM tblSYFormDetail where fieldname!='' and FormNameID='" + tableID + "' and DataType in ('Monetary','Decimal','DecimalNotNegative','MonetaryNotNegative') and isCalculationField='N'";
        DataTable dt = objMain.GetDataTable(sQuery);
        ddlLabelName.DataSource = dt;
        ddlLabelName.DataBind();
        ddlLabelName.Items.Insert(0, new ListItem("--Select--", "0"));
        ddlLabelName.SelectedIndex = ddlLabelName.Items.IndexOf(ddlLabelName.Items.FindByValue("0"));

        // The label list still holds the placeholder, so the empty result is explained by the
        // message.
        if (dt.Rows.Count == 0)
        {
            lblMsg.Text = "No Label Found in Selected Form with Data Type Monetary, Decimal & Decimal Not Negative !";
            lblMsg.Visible = true;
        }
    }
}
