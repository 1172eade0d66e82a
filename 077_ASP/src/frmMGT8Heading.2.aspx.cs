/*
 * Serves a page for one company's MGT8 details and for headings with their suggestion texts, all
 * read and written through stored procedures. Page_Load restores the mode flag from ViewState,
 * loads the heading grid on first display and sends users with company id "0" to the login page.
 * The heading and suggestion handlers fill labels, hidden fields and radio buttons that the
 * parameter builders later read back, so a grid click must come before a save. The save path reads
 * two image files and stores them with the form fields. The report path fills an HTML template and
 * returns it as a Word download.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.Xml;

using System.Data.SqlClient;


public partial class Forms_frmMGT8Heading : System.Web.UI.Page
{
    /// <summary>
    /// Read again from Session["CompId"] on every load, so it is never kept between postbacks.
    /// </summary>
    string CompanyId;
    /// <summary>
    /// Heading id taken from the clicked grid button; it holds a value only during the request that
    /// set it.
    /// </summary>
    string ControlId;
    /// <summary>
    /// Holds "N" or "M" once a handler sets it. A handler that changes it also writes
    /// ViewState["modeDB"], so the next postback sees the new mode; a value set without ViewState
    /// lasts for that request only.
    /// </summary>
    string modeDB;
    DataTable _commonDataTable;
    DataTable _commonDataTable2;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Convert.ToString turns a missing ViewState entry into an empty string, which the
        // parameter builders treat like "M" for headings and pass unchanged for suggestions.
        modeDB = Convert.ToString(ViewState["modeDB"]);
        if (Session["roleid"] != null)
        {
            roleid = Convert.ToInt32(Session["roleid"]);
        }

        if (!IsPostBack)
        {
            // The heading grid is bound only on the first GET; after that it comes back from view
            // state until a save binds it again.
            GetDatatable();
            btnReport.Visible = true;
            btnSavereport.Text = "Save";
        }

        CompanyId = Convert.ToString(Session["CompId"]);
        // Only the exact string "0" redirects. A missing session value converts to an empty string
        // and does not. Passing false means the rest of Page_Load still runs.
        if (CompanyId == "0")
        {
            Response.Redirect("~/login.aspx", false);
        }

        // The key "a1" ensures the EnableDisable script is added only once per page, and it finds
        // btnReport through its rendered ClientID.
        if (!Page.ClientScript.IsClientScriptBlockRegistered("a1"))
        {
            Page.ClientScript.RegisterClientScriptBlock(typeof(Page), "a1", "<script type=text/javascript> function EnableDisable() {var btn =document.getElementById('" + btnReport.ClientID + "');btn.disabled = true;setTimeout(function () { btn.disabled = true; },0);return true;}</script>");
        }
    }

    /// <summary>
    /// Returns the heading grid rows for a role; GetDatatable calls it with mode 1.
    /// </summary>
    private DataTable GetComplianceHeadingSuggestionMap(int roleid, int mode)
    {
        const string procedureName = "ProcComplianceHeadingSuggestionMap";
        SqlParameter[] filterParameters = new SqlParameter[2];
        filterParameters[0] = new SqlParameter("@Roleid", roleid);
        filterParameters[1] = new SqlParameter("@Mode", mode);
        return _dataFetchLibrary.GetDataTableFromString(procedureName, filterParameters);
    }

    /// <summary>
    /// Sends the heading, role and scope chosen in the form to procheadingsuggestions. The heading
    /// id comes from AssignHeadingIdInDB, so modeDB must already be set.
    /// </summary>
    protected void SaveHeading()
    {
        const string procedureName = "procheadingsuggestions";
        int rowsAffected = _saveDataFetchUsingETLibrary.saveRecords(procedureName, this.SetHeadingParameter());
    }

    private SqlParameter[] SetSuggestionParameter()
    {
        string suggestions = txtsuggestion.Text;
        string mode = modeDB;

        SqlParameter[] sqlParameter;

        sqlParameter = new SqlParameter[4];
        sqlParameter[0] = new SqlParameter("@suggestionname", suggestions);
        sqlParameter[1] = new SqlParameter("@headingid", lblQuestionId.Text);
        sqlParameter[2] = new SqlParameter("@mode", mode);
        if (rdbAllCompany.Checked == true)
        {
            sqlParameter[3] = new SqlParameter("@isForAll", "A");
        }
        else
        {
            sqlParameter[3] = new SqlParameter("@isForAll", "S");
        }
        return sqlParameter;
    }

    /// <summary>
    /// Saves the suggestion with the mode and scope set by the last grid click or by btnNew.
    /// </summary>
    protected void SaveSuggestion()
    {
        const string procedureName = "ProcSuggestions";
        int rowsAffected = _saveDataFetchUsingETLibrary.saveRecords(procedureName, this.SetSuggestionParameter());
    }

    /// <summary>
    /// Builds the 15 parameters for Proc_MGT8Heading. An empty lblMGT8ID gives mode 'N': modeDB is
    /// set to "N" first so that AssignHeadingIdInDB takes its auto-id branch (MaxId 41 gives 42).
    /// Otherwise the mode is 'M' and the id comes from lblMGT8ID, where Convert.ToUInt32 throws on
    /// a value that is not a number.
    /// </summary>
    private SqlParameter[] SetMGT8Parameter(Byte[] pic, Byte[] pic1)
    {
        char mode;
        uint headingId;
        int inActive;
        string fromDate;
        string place;
        string name;
        string firmName;
        string designation;
        string cpNo;
        int compID;
        int UserID;
        string updateDate;

        inActive = 0;
        fromDate = TextBox1.Text;
        place = txtPlace.Text;
        name = txtCSname.Text;
        firmName = txtfirmname.Text;
        designation = ddlStatus.SelectedValue;
        cpNo = txtCPNo.Text;
        compID = _userMasterPresenter._currentCompanyId;
        UserID = Convert.ToInt32(Session["userID"]);
        // DateTime.Now.ToString() uses the server's current culture, so the date text the
        // procedure receives depends on that setting.
        updateDate = DateTime.Now.ToString();

        if (string.IsNullOrEmpty(lblMGT8ID.Text))
        {
            mode = 'N';
            modeDB = "N";
            headingId = Convert.ToUInt32(this.AssignHeadingIdInDB());
        }
        else
        {
            mode = 'M';
            headingId = Convert.ToUInt32(lblMGT8ID.Text);
        }

        SqlParameter[] sqlParameter;
        sqlParameter = new SqlParameter[15];
        sqlParameter[0] = new SqlParameter("@fromdate", fromDate);
        sqlParameter[1] = new SqlParameter("@place", place);
        sqlParameter[2] = new SqlParameter("@name", name);
        sqlParameter[3] = new SqlParameter("@firmname", firmName);
        sqlParameter[04] = new SqlParameter("@designation", designation);
        sqlParameter[5] = new SqlParameter("@cpno", cpNo);
        sqlParameter[6] = new SqlParameter("@inactiveFlag", inActive);
        sqlParameter[7] = new SqlParameter("@companyID", compID);
        sqlParameter[8] = new SqlParameter("@userID", UserID);
        sqlParameter[9] = new SqlParameter("@updatedDate", updateDate);
        sqlParameter[10] = new SqlParameter("@mgt8ID", headingId);
        sqlParameter[11] = new SqlParameter("@Mode", mode);
        sqlParameter[12] = new SqlParameter("@pic", pic);
        sqlParameter[13] = new SqlParameter("@pic1", pic1);
        sqlParameter[14] = new SqlParameter("@ImageID", hfdhImages.Value);
        return sqlParameter;
    }

    /// <summary>
    /// Saves the MGT8 record. Any exception, such as a missing file or an empty second path, ends
    /// up as the validator's error message and not as an error page.
    /// </summary>
    protected void SaveMGT8Heading()
    {
        try
        {
            char mode;
            // Both hidden fields hold paths that the server opens as files, not uploaded streams.
            // Only the first path is checked for emptiness.
            string filePath = hfdImages.Value;
            string file2Path = hfdImageSin.Value;
            if (string.IsNullOrEmpty(filePath))
            {
                DisplayMessage("Please Attach the image");
                return;
            }
            Byte[] pic = null;
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            // The whole file is read in one call; the cast to Int32 limits the length that can be
            // requested.
            pic = br.ReadBytes((Int32)fs.Length);

            Byte[] pic1 = null;
            FileStream fs1 = new FileStream(file2Path, FileMode.Open, FileAccess.Read);
            BinaryReader br1 = new BinaryReader(fs1);
            pic1 = br1.ReadBytes((Int32)fs1.Length);

            const string procedureName = "Proc_MGT8Heading";
            int rowsAffected = _saveDataFetchUsingETLibrary.saveRecords(procedureName, this.SetMGT8Parameter(pic,pic1));

            // The mode is worked out again from lblMGT8ID, because the 'N' or 'M' chosen inside
            // SetMGT8Parameter is not returned.
            if (string.IsNullOrEmpty(lblMGT8ID.Text))
            {
                mode = 'N';
            }
            else
            {
                mode = 'M';
            }

            // A message appears only when the procedure reports affected rows. A result of 0 or
            // below shows nothing.
            if (rowsAffected > 0)
            {
                if (mode == 'N')
                {
                    DisplayMessage("Record Save Successfully");
                }
                else
                {
                    DisplayMessage("Record Updated Successfully");
                }
            }
        }
        catch (Exception ex)
        {
            cvUpdate.ErrorMessage = ex.Message.ToString();
        }
    }

    private SqlParameter[] SetHeadingParameter()
    {
        string heading = lnkHeading.Text;
        string changessugg = "";
        string mode = modeDB;     
        int headingId = Convert.ToInt32(this.AssignHeadingIdInDB());
        int roleId = Convert.ToInt32(ddlHeadingRole.SelectedValue);

        // All Company = A and Selected = S
        char isForAll = 'S';
        if (rdbAllCompany.Checked)
        {
            isForAll = 'A';
        }
        else
        {
            isForAll = 'S';
        }

        SqlParameter[] sqlParameter = new SqlParameter[6];
        sqlParameter[0] = new SqlParameter("@mode", mode == "N" ? "N" : "M");
        sqlParameter[4] = new SqlParameter("@flag", isForAll);
        sqlParameter[1] = new SqlParameter("@heading", heading);
        sqlParameter[2] = new SqlParameter("@roleflag", roleId);
        sqlParameter[3] = new SqlParameter("@headingid2", headingId);
        sqlParameter[5] = new SqlParameter("@changessugg", changessugg);

        return sqlParameter;
    }

    /// <summary>
    /// In "N" mode the next id is MaxId from the first row of ProGetAutoID plus one; an empty
    /// result table makes Rows[0] throw. In every other mode it returns lblHeadingId.Text, which
    /// can be empty after CleartextBox.
    /// </summary>
    private string AssignHeadingIdInDB()
    {
        string id = "0";
        if (modeDB == "N")
        {
            const string procedureName = "ProGetAutoID";
            DataTable maXId = _dataFetchLibrary.GetDataTable(procedureName);
            id = Convert.ToString(Convert.ToInt32(maXId.Rows[0]["MaxId"]) + 1);
        }
        else
        {
            id = lblHeadingId.Text;
        }
        return id;
    }

    /// <summary>
    /// Rebinds the heading grid after the save, whether or not the save succeeded.
    /// </summary>
    protected void btnSavereport_Click(object sender, EventArgs e)
    {
        SaveMGT8Heading();
        GetDatatable();
    }

    /// <summary>
    /// Stores "N" in both the field and ViewState so that the next save postback inserts, clears
    /// the suggestion fields and opens the popup with the client behaviour id 'mpesuggestions'.
    /// </summary>
    protected void btnNew_Click(object sender, EventArgs e)
    {
        modeDB = "N";
        ViewState["modeDB"] = modeDB;
        CleartextBox();
        ScriptManager.RegisterStartupScript(this, Page.GetType(), "mpesuggestions", "$find('mpesuggestions').show();", true);
    }

    /// <summary>
    /// Refreshing the grid before clearing matters: GetSuggestionGridData reads lblQuestionId,
    /// which CleartextBox then empties.
    /// </summary>
    protected void btnsave_Click(object sender, EventArgs e)
    {
        SaveSuggestion();
        GetSuggestionGridData();
        CleartextBox();
    }

    protected void btnCancelSuggestion_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterStartupScript(this, Page.GetType(), "mpesuggestions", "$find('mpesuggestions').hide();", true);
    }

    /// <summary>
    /// Loads one heading's row with mode 3. Callers read only Rows[0], so an id with no row throws.
    /// </summary>
    private DataTable GetHeadingForField(int headingid)
    {
        const string procedureName = "ProcHeadingForField";
        int mode = 3;
        SqlParameter[] filterParameters = new SqlParameter[2];
        filterParameters[0] = new SqlParameter("@headingid", headingid);
        filterParameters[1] = new SqlParameter("@mode", mode);
        return _dataFetchLibrary.GetDataTableFromString(procedureName, filterParameters);
    }
       
    /// <summary>
    /// The label writes must come before GetSuggestionGridData, which filters by lblQuestionId. A
    /// flag of "S" selects the selected-company radio; any other value, including empty, selects
    /// all companies.
    /// </summary>
    protected void imgSelectQuestion_Click(object sender, EventArgs e)
    {
       
        ControlId = ((ImageButton)sender).CommandArgument;

        DataTable sUGGESTIONTEXTDataTable = GetHeadingForField(Convert.ToInt32(ControlId));
        lblHeadingId.Text = Convert.ToString(sUGGESTIONTEXTDataTable.Rows[0]["HeadingId"]);
        lblQuestionId.Text = Convert.ToString(sUGGESTIONTEXTDataTable.Rows[0]["HeadingId"]);
        GetSuggestionGridData();
        lblSuggestionTitle.Text = Convert.ToString(sUGGESTIONTEXTDataTable.Rows[0]["HeadingLable"]);
        lnkHeading.Text = Convert.ToString(sUGGESTIONTEXTDataTable.Rows[0]["HeadingLable"]);
        
        if (Convert.ToString(sUGGESTIONTEXTDataTable.Rows[0]["flag"]) == "S")
        {
            rdbSelectedCompany.Checked = true;
            rdbAllCompany.Checked = false;
        }
        else
        {
            rdbAllCompany.Checked = true;
            rdbSelectedCompany.Checked = false;
        }

        ScriptManager.RegisterStartupScript(this, Page.GetType(), "mpesuggestions", "$find('mpesuggestions').show();", true);

        // The grid was just bound for this heading, so zero rows means it has no suggestions yet,
        // and the popup switches to "N" mode so that the next save inserts.
        if (GrdSuggestions.Rows.Count <= 0)
        {
            modeDB = "N";
            ViewState["modeDB"] = modeDB;
            btnsave.Visible = true;
            btnCancelSuggestion.Visible = true;
            DisplayMessage(CommonMessage.NonSuggestions);
        }
    }

    /// <summary>
    /// Copies the clicked row's text, id and scope into the popup and switches to "M". The cell
    /// indexes 3 and 0 must match the grid's column layout.
    /// </summary>
    protected void imgSelectSuggestion_click(object sender, EventArgs e)
    {
        GridViewRow clickedRow = ((ImageButton)sender).NamingContainer as GridViewRow;

        txtsuggestion.Text = (GrdSuggestions.Rows[clickedRow.RowIndex].Cells[3].FindControl("lnkSuggestions") as Label).Text;
        hfdSuggestionId.Value = (GrdSuggestions.Rows[clickedRow.RowIndex].Cells[0].FindControl("imgSelectSuggestion") as ImageButton).CommandArgument;

        string isForAll = (GrdSuggestions.Rows[clickedRow.RowIndex].Cells[0].FindControl("hfdIsForAll") as HiddenField).Value;
        if (isForAll == "S")
        {
            rdbSelectedCompany.Checked = true;
            rdbAllCompany.Checked = false;
        }
        else
        {
            rdbAllCompany.Checked = true;
            rdbSelectedCompany.Checked = false;
        }

        modeDB = "M";
        ViewState["modeDB"] = modeDB;
        btnsave.Visible = true;
        btnCancelSuggestion.Visible = true;
        ScriptManager.RegisterStartupScript(this, Page.GetType(), "mpesuggestions", "$find('mpesuggestions').show();", true);
    }
    
    /// <summary>
    /// Builds parameters that mark a suggestion inactive with flag 1. Convert.ToUInt32 throws when
    /// hfdSuggestionId is empty or not a number.
    /// </summary>
    private SqlParameter[] SetDeteteSuggestionParameter()
    {
        int inActiveFlag = 1;
        uint suggestionid = Convert.ToUInt32(hfdSuggestionId.Value);
        string loginname = _userMasterPresenter._currentUserName;
        string activateddate = DateTime.Now.ToString();
        
        SqlParameter[] sqlParameter;

        sqlParameter = new SqlParameter[4];
        sqlParameter[0] = new SqlParameter("@suggestionid", suggestionid);
        sqlParameter[1] = new SqlParameter("@inactiveflag", inActiveFlag);
        sqlParameter[2] = new SqlParameter("@logName", loginname);
        sqlParameter[3] = new SqlParameter("@actdeactDate", activateddate);
        
        return sqlParameter;
    }

    protected void lnkClosePopup_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterStartupScript(this, Page.GetType(), "mpesuggestions", "$find('mpesuggestions').hide();", true);
    }

    private void CleartextBox()
    {
        lblHeadingId.Text = "";
        lblQuestionId.Text = "";
        hfdSuggestionId.Value = "";
        txtsuggestion.Text = "";
        lblSuggestionTitle.Text = "";
    }

    /// <summary>
    /// The heading id comes from the "HeadingsId" attribute of the select button in the same row,
    /// and the suggestion id from the delete button's CommandArgument. Both are sent to
    /// ProcSuggestions with mode "3".
    /// </summary>
    protected void imgDeleteSuggestions_click(object sender, EventArgs e)
    {
        ImageButton lnkRemove = (ImageButton)sender;
        GridViewRow gvrow = (GridViewRow)lnkRemove.NamingContainer;
                
        uint headingsID = Convert.ToUInt32((GrdSuggestions.Rows[gvrow.RowIndex].Cells[0].FindControl("imgSelectSuggestion") as ImageButton).Attributes["HeadingsId"]);
        
        ControlId = Convert.ToString(headingsID);

        DataTable sUGGESTIONTEXTDataTable = GetHeadingForField(Convert.ToInt32(headingsID));
        lblSuggestionTitle.Text = Convert.ToString(sUGGESTIONTEXTDataTable.Rows[0]["HeadingLable"]);

        SqlParameter[] sqlParameter;

        sqlParameter = new SqlParameter[5];
        sqlParameter[0] = new SqlParameter("@suggestionid", Convert.ToInt32(lnkRemove.CommandArgument));
        sqlParameter[1] = new SqlParameter("@headingid", Convert.ToInt32(ControlId));
        sqlParameter[2] = new SqlParameter("@mode", "3");
        sqlParameter[3] = new SqlParameter("@makerName", _userMasterPresenter._currentUserName);
        sqlParameter[4] = new SqlParameter("@makerDate", DateTime.Now.ToString());

        const string procedureName = "ProcSuggestions";
        int rowsAffected = _saveDataFetchUsingETLibrary.saveRecords(procedureName, sqlParameter);

        // The grid is refreshed only when rows were affected, so a failed delete leaves the old
        // rows on screen.
        if (rowsAffected > 0)
        {
            DisplayMessage(CommonMessage.SuggestionsDeleteSuccessfully);
            GetSuggestionGridData();
        }
    }

    /// <summary>
    /// An empty id and "0" both become a null heading id, and the suggestion id is always null. The
    /// procedure gets mode 2 together with these values.
    /// </summary>
    private void GetSuggestionGridData()
    {
        const string procedureName = "ProcGetSuggestion";
        int mode = 2;
        Nullable<int> headingId;
        Nullable<uint> suggestId = default(Nullable<uint>);

        if (lblQuestionId.Text == "")
        {
            headingId = default(Nullable<int>);
        }
        else if (lblQuestionId.Text == "0")
        {
            headingId = default(Nullable<int>);
        }
        else
        {
            headingId = Convert.ToInt32(lblQuestionId.Text);
        }
        
        SubGroupGridBind(procedureName, mode, headingId, suggestId);
    }

    /// <summary>
    /// Binds GrdSuggestions to the fetched table and returns that same table.
    /// </summary>
    private DataTable SubGroupGridBind(string procName, int mode, Nullable<int> headingId, Nullable<uint> suggestionId)
    {
        SqlParameter[] filterParameters = new SqlParameter[3];
        filterParameters[0] = new SqlParameter("@mode", mode);
        filterParameters[1] = new SqlParameter("@headingId", headingId);
        filterParameters[2] = new SqlParameter("@suggestionId", suggestionId);

        DataTable _commonDataTable = _dataFetchLibrary.GetDataTableFromString(procName, filterParameters);

        GrdSuggestions.DataSource = _commonDataTable;
        GrdSuggestions.DataBind();
        return _commonDataTable;
    }

    /// <summary>
    /// Reads roleid as it was set from the session in Page_Load, so a missing session role leaves
    /// its existing value.
    /// </summary>
    public void GetDatatable()
    {
        DataTable _commonDataTable = GetComplianceHeadingSuggestionMap(roleid, 1);
        grdeGalvevia1.DataSource = _commonDataTable;
        grdeGalvevia1.DataBind();
    }

    /// <summary>
    /// A date is required before the report runs. Otherwise only a message is shown.
    /// </summary>
    protected void btnReport_Click(object sender, EventArgs e)
    {
        if (!String.IsNullOrEmpty(TextBox1.Text))
        {
            try
            {
                DownloadMGT8Report();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        else
        {
            DisplayMessage("Please Enter Date");
        }
    }

    /// <summary>
    /// Fills the report labels, replaces the ##TOKEN## placeholders in Documents/frmMGT8.htm,
    /// rewrites the text as indented XML, and then sends it as MGT8.doc and also saves a copy on
    /// disk.
    /// </summary>
    public void DownloadMGT8Report()
    {
        string bText;
        StreamReader streamReader;

        System.Web.UI.WebControls.Image loMyImage = new System.Web.UI.WebControls.Image();
        loMyImage.ImageUrl = Convert.ToString(Server.MapPath("~/Images/Logo.jpg"));

        Response.ContentType = "application/msword";
        Response.AppendHeader("content-disposition", "attachment;filename=MGT8.doc");
        Response.Charset = "";
        this.EnableViewState = false;

        lblName.Text = string.Empty;
        lblCompanyName.Text = _userMasterPresenter.CurrentCompanyName;

        var cin = _userMasterPresenter.CurrentCompanyCIN;
        // The CIN appears in lbl21CIN only when it is exactly 21 characters long.
        if (cin.Length == 21)
        {
            lbl21CIN.Text = cin;
        }
        else
        {
            lbl21CIN.Text = string.Empty;
        }

        // The literal built here is 1 + 5 + 15 = 21 characters, so the test matches only a CIN
        // that starts with "U" and ends with that 15-character literal.
        if (cin.Length == 21 && _userMasterPresenter.CurrentCompanyCIN == "U" + _userMasterPresenter.CurrentCompanyCIN.Substring(1, 5) + "XX2000PTC000000")
            lbl22CIN.Text = _userMasterPresenter.CurrentCompanyCIN;
        else
            lbl22CIN.Text = string.Empty;

        lblDate.Text = Convert.ToString(TextBox1.Text);
        lblNameText.Text = txtCSname.Text;
        lblhead.Text = txtCSname.Text;

        // A selected value of "0" gives "Proprietor". Every other value, including empty, gives
        // "Partner".
        if (ddlStatus.SelectedValue == "0")
        {
            lblStatus.Text = "Proprietor";
            lblConstitution.Text = "Proprietor";
        }
        else
        {
            lblStatus.Text = "Partner";
            lblConstitution.Text = "Partner";
        }

        string fileResourcePath2 = HttpRuntime.AppDomainAppPath.ToString() + "\\Documents/frmMGT8.htm";

        streamReader = new StreamReader(fileResourcePath2);

       
        if (txtfirmname.Text == "")
        {
            lblFirmName.Text = string.Empty;
            lblPartner.Text = "Partner";
        }
        else
        {
            lblFirmName.Text = txtfirmname.Text;
            lblPartner.Text = "Partner";
        }

        if (txtPlace.Text == "")
        {
            lblOf.Text = "of";
            lblhead.Text = txtCSname.Text;
            lblPlace.Text = string.Empty;
        }
        else
        {
            lblhead.Text = txtCSname.Text + ", ";
            lblPlace.Text = txtPlace.Text;
            lblOf.Text = "of";
        }

        lblCPNo.Text = txtCPNo.Text;
        lblheadCsName.Text = txtCSname.Text;

        // HtmlEncode keeps user text from breaking the markup, for example "A & B" becomes "A
        // &amp; B". This matters because the next step parses the text as XML and would throw on a
        // bare "&".
        bText = streamReader.ReadToEnd();
        bText = bText.Replace("##NAME##", HttpUtility.HtmlEncode(lblNameText.Text));
        bText = bText.Replace("##CPNO##", HttpUtility.HtmlEncode(lblCPNo.Text));
        bText = bText.Replace("##COMPANYNAME##", HttpUtility.HtmlEncode(lblCompanyName.Text));
        bText = bText.Replace("##CIN##", HttpUtility.HtmlEncode(_userMasterPresenter.CurrentCompanyCIN));
        bText = bText.Replace("##FIRMNAME##", HttpUtility.HtmlEncode(lblFirmName.Text));
        bText = bText.Replace("##STATUS##", HttpUtility.HtmlEncode(lblStatus.Text));
        bText = bText.Replace("##PLACE##", HttpUtility.HtmlEncode(lblPlace.Text));
        bText = bText.Replace("##DATE##", HttpUtility.HtmlEncode(lblDate.Text));
        StringReader reader = new StringReader(bText);

        XmlTextReader xmlReader = new XmlTextReader(reader);

        // A null resolver stops the reader from fetching any external DTD or entity named in the
        // template.
        xmlReader.XmlResolver = null;

       
        StringWriter sw = new StringWriter();

        XmlTextWriter tx = new XmlTextWriter(sw);
      

        tx.Formatting = Formatting.Indented;

        // The doctype is replaced with a fixed XHTML one. The first Element node makes WriteNode
        // copy the whole root subtree, and top-level nodes of other types, such as comments or the
        // XML declaration, are not written.
        while (xmlReader.Read())
        {
            switch (xmlReader.NodeType)
            {
                case XmlNodeType.Element:
                case XmlNodeType.Text:
                case XmlNodeType.EndElement:
                    tx.WriteNode(xmlReader, true);
                    break;
                case XmlNodeType.DocumentType:
                    tx.WriteRaw("<!DOCTYPE html  PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'>");
                    break;
            }
        }
        

        string s = sw.ToString();

        Response.Write(s);

        Randomize();
        NewDocName = GenerateFileName() + ".htm";

        StreamWriter createFile = default(StreamWriter);

        // The saved copy goes under Documents\MGT8 with a name built from UserId and the generated
        // file name.
        var filePath = HttpRuntime.AppDomainAppPath.ToString() + "\\Documents\\MGT8\\MGT8_" + UserId + "_" + NewDocName;

       

        createFile = new StreamWriter(filePath, false);
        createFile.Write(s);
        createFile.Flush();
        createFile.Close();

        // Ends the request, so nothing after this call runs and no page markup follows the
        // document.
        Response.End();
    }

    /// <summary>
    /// Builds the same document without the XML pass, placing the template inside a div. Here the
    /// field values are put in without HTML encoding.
    /// </summary>
    protected void ExportMGT8ToDocument()
    {
        var htmtable = @"<div id='divcontentid' class='page_content'>" + ReadTextFile("~/Documents/frmMGT8.htm") + "</div>";
        htmtable = htmtable.Replace("##NAME##", txtCSname.Text);
        htmtable = htmtable.Replace("##CPNO##", txtCPNo.Text);
        htmtable = htmtable.Replace("##COMPANYNAME##", _userMasterPresenter.CurrentCompanyName);
        htmtable = htmtable.Replace("##CIN##", _userMasterPresenter.CurrentCompanyCIN);
        htmtable = htmtable.Replace("##FIRMNAME##", txtfirmname.Text);
        htmtable = htmtable.Replace("##STATUS##", ddlStatus.SelectedValue == "0" ? ("Proprietor") : ("Partner"));
        htmtable = htmtable.Replace("##PLACE##", txtPlace.Text);
        htmtable = htmtable.Replace("##DATE##", TextBox1.Text);
        Response.Clear();
        Response.Buffer = true;
        Response.AddHeader("content-disposition", "attachment;filename=MGT8Page.doc");
        Response.Charset = "";
        Response.ContentType = "application/vnd.ms-word ";
        StringWriter stringWrite = new StringWriter();
        HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
        htmlWrite.WriteLine("<!DOCTYPE html  PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'>");
        // Only htmtable is written to the response here.
        Response.Output.Write(htmtable);
        Response.Flush();
        Response.End();
    }

    /// <summary>
    /// The redirect passes false, so the request finishes normally instead of stopping at this
    /// line.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        TextBox1.Text = "";
        txtCSname.Text = "";
        txtCPNo.Text = "";
        txtfirmname.Text = "";
        txtPlace.Text = "";
        Response.Redirect(_userMasterPresenter.GetDashboardURL(), false);
    }

    protected void btnExit_Click(object sender, EventArgs e)
    {
        Response.Redirect(_userMasterPresenter.GetDashboardURL(), false);
    }
}
