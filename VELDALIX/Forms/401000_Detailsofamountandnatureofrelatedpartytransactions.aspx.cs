/*
 * Adds, edits or deletes one related-party transaction row, holding a description and an amount,
 * for the session's company. When RecordId is in the query, Page_Load reads that row through the
 * spRunQuery stored procedure and switches the form to update mode. Save updates by nId and
 * company, or inserts a new row under the parent record given by PRecordId. Save, cancel, delete
 * and the link all end in RedirectPage, which returns to the list form and carries PRecordId when
 * it is present. A PYear query value preselects ddl and locks it.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using System.Data.SqlClient;
using DbLayer;
using System.Data.OleDb;

public partial class Forms_401000_Detailsofamountandnatureofrelatedpartytransactions : System.Web.UI.Page
{ 
    BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
   
    clsDBOperation Cls = new clsDBOperation();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    CultureInfo Cul = new CultureInfo("ru-RU");
    protected void Page_Load(object sender, EventArgs e)
    {


        // Every read and write below is keyed by the company id. Without it, the script sends the
        // parent window to default.aspx and Response.End stops the rest of the page.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            Response.End();
            return;
        }
        if (!IsPostBack)
        {
           
            // A RecordId means an existing row is being edited. Its values are loaded, the button
            // is relabelled Update and Delete becomes available.
            if (Request.QueryString["RecordId"] != null)
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }
            if (Request.QueryString["PYear"] != null)
            {
                ddl.Enabled = false;
                ddl.SelectedIndex = ddl.Items.IndexOf(ddl.Items.FindByValue(Request.QueryString["PYear"].ToString()));
            }
            
        }
    }

    /// <summary>
    /// Passes its parameters to spRunQuery as a Hashtable. Action GetRecord and the table name
    /// select the query, and the company, client and nId filter it. Only the first row of the first
    /// table is used; if no row comes back, the text boxes stay empty.
    /// </summary>
    private void FillForm()
    {
        Hashtable HT = new Hashtable();
        clsDBOperation Cls = new clsDBOperation();
        HT.Clear();
        HT.Add("Action", "GetRecord");
        HT.Add("TableName", "tblMCA401000_Detailsofamountandnatureofrelatedpartytransactions");
        HT.Add("uCompID", Session["CompID"].ToString());
        HT.Add("nClientId", Session["ClientId"].ToString());
        HT.Add("nId", Request.QueryString["RecordId"].ToString());
        
        DataSet Ds = Cls.GetDataSet("spRunQuery", CommandType.StoredProcedure, HT);
        if (Ds.Tables[0].Rows.Count > 0)
        {
            txt_AmountOfRelatedPartyTransaction.Text = Ds.Tables[0].Rows[0]["AmountOfRelatedPartyTransaction"].ToString();
            txt_DescriptionOfRelatedPartyTransaction.Text = Ds.Tables[0].Rows[0]["DescriptionOfRelatedPartyTransaction"].ToString();
            
        }
    }
    private void Save()
    {
        string Qry = "";
        // The same RecordId test as in Page_Load decides between update and insert.
        if (Request.QueryString["RecordId"] != null)
        {
            Qry = "UPDATE tblMCA401000_Detailsofamountandnatureofrelatedpartytransactions SET " +
                "DescriptionOfRelatedPartyTransaction ={0}," +
                "AmountOfRelatedPartyTransaction ={1}" + " " +

            " WHERE nId={2} AND uCompID={3}";
            // ExecuteCommand turns the {n} placeholders into parameters in argument order. An
            // empty amount is passed as null so the column is stored as NULL rather than an empty
            // string. The WHERE clause also needs uCompID, so an nId from another company matches
            // no row.
            DCDC.ExecuteCommand(Qry, txt_DescriptionOfRelatedPartyTransaction.Text, (txt_AmountOfRelatedPartyTransaction.Text == "" ? null : txt_AmountOfRelatedPartyTransaction.Text), Request.QueryString["RecordId"], Session["Compid"].ToString());
        }
        else
        {
            Qry = "INSERT INTO tblMCA401000_Detailsofamountandnatureofrelatedpartytransactions" +
                "(nMasterId,uCompID,nClientId,DescriptionOfRelatedPartyTransaction,AmountOfRelatedPartyTransaction) " +
                " VALUES({0},{1},{2}," +
                  "{3}" + 
               "," + "{4}" +  ")";
            // An insert needs PRecordId in the query, because it becomes nMasterId, the link to
            // the parent record. An empty description is stored as "", while an empty amount
            // becomes NULL.
            DCDC.ExecuteCommand(Qry, Request.QueryString["PRecordId"].ToString(), Session["Compid"].ToString(), Session["ClientId"].ToString(),
                (txt_DescriptionOfRelatedPartyTransaction.Text == "" ? "" : txt_DescriptionOfRelatedPartyTransaction.Text),
                (txt_AmountOfRelatedPartyTransaction.Text == "" ? null : txt_AmountOfRelatedPartyTransaction.Text));
        }
    }

    

    protected void btnSave_Click(object sender, EventArgs e)
    {

        Save();

        RedirectPage();
    }

    /// <summary>
    /// With PRecordId, the list reopens for that parent record. Without it, the list opens with no
    /// RecordId.
    /// </summary>
    protected void RedirectPage()
    {
        if (Request.QueryString["PRecordId"] != null)
        {
            Response.Redirect("frmexbace.aspx?frmId=401000_DetailsOfRelatedPartyTransactions&PfrmId=401000&RecordId=" + Request.QueryString["PRecordId"].ToString() + "");
        }
        else
        {
            Response.Redirect("frmexbace.aspx?frmId=401000_DetailsOfRelatedPartyTransactions&PfrmId=401000");

        }
    }


    protected void btnCancel_Click(object sender, EventArgs e)
    {

        RedirectPage();
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Deletion is scoped to the session's company as well as the nId.
        string Qry = "Delete from tblMCA401000_Detailsofamountandnatureofrelatedpartytransactions where nId={0} and uCompID={1}";
        DCDC.ExecuteCommand(Qry, Request.QueryString["RecordId"], Session["Compid"].ToString());
        RedirectPage();
    }
    protected void lnk_Click(object sender, EventArgs e)
    {
        btnCancel_Click(sender, e);
    }
   
   
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the same URL, query string included, drops the posted state. The form
        // then reloads from the database, or reloads empty for a new record.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
