/*
 * Handles a page for creating, editing or viewing one director record, with the mode taken from
 * the query-string value "task": "new", "update", or anything else for a read-only view. Page_Load
 * checks the login session and copies directorid from the query string into Session, and on the
 * first request loadData fills the designation dropdown and the fields. In "new" mode,
 * lnkGetDetail looks up a DIN through an external HTTP service, parks the returned values in
 * Session and redirects back, and loadData then copies them into the form. btnSave_Click validates
 * with getValid, captures the prior record, saves through DirectorDetail, writes an old->new
 * change log and transfers to DirectorSearch.aspx.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using DRABEVEL;
using System.Data.SqlClient;
using System.IO;
using System.Net;


public partial class Forms_DirectorMasterDetail : System.Web.UI.Page
{

    string strThisForm = "DirectorMasterDetail.aspx";
    private const string br = "";
    /// <summary>
    /// Holds the "before" values for the change log in btnSave_Click: a fresh DMSDirectors for
    /// "new", or the stored record read before the update is written.
    /// </summary>
    private DMSDirectors dmsDirector;
    /// <summary>
    /// Segments of the raw URL split on '/', filled in Page_PreRender.
    /// </summary>
    string[] stemp;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            this.Title = "";
            // A user without contactid is redirected only when AuditManagerlogin is also missing;
            // an audit-manager session continues, but skips the Session["directorid"] copy below.
            if (Session["contactid"] == null)
            { if (Session["AuditManagerlogin"] == null) Response.Redirect("login.aspx"); }
            else
            {
                // Runs on every request, postbacks included, so loadData and getValid read the
                // query-string director id through Session; an absent id gives null, which
                // Convert.ToInt64 and Convert.ToInt32 turn into 0.
                Session["directorid"] = Request.QueryString["directorid"];
                // View and cancel hide Save and Reset; loadData's final branch also greys out the
                // fields.
                if (Request.QueryString["task"] == "view" || Request.QueryString["task"] == "cancel")
                {
                    btnSave.Visible = false;
                    btnReset.Visible = false;
                }
            }
            // Loads data only on the first request, so postbacks keep the user's edits from view
            // state instead of reloading from the database.
            if (!Page.IsPostBack) loadData();

        }
        catch (System.Threading.ThreadAbortException) { }
        catch (Exception ex)
        {
            ltMessage.Text = "Data binding Problem.Please check.";
            // Logs the failure against a form name built from the task and the spnCompid/spnId
            // texts, and passes "-1" as the record id when the query string has no id.
            errorHandler.writeError(Session["uid"].ToString(), Request.Url.ToString(), Functions.GetFormName("directormasterdetail.aspx?task=" + Request.QueryString["task"] + "&mcacompanyid=" + spnCompid.InnerText + "&id=" + spnId.InnerText), ex.Message, string.IsNullOrEmpty(Request.QueryString["id"]) ? "-1" : Request.QueryString["id"].ToString(), "login_aspx");
        }

    }

    /// <summary>
    /// Binds the designation list, then fills the form in one of three ways by task: editable from
    /// the database ("update"), from values PreFillDetails parked in Session ("new"), or read-only
    /// from the database (any other task).
    /// </summary>
    private void loadData()
    {
        try
        {
            #region FillDesignation Dropdown
            // Items show the "directorname" column and carry "directorid" as their value;
            // DirectorDetail later saves the item text, not the value.
            DataTable dtDesignation = Functions.GetDesignationListDirector();
            ddlDesignation.DataSource = dtDesignation;
            ddlDesignation.DataTextField = "directorname";
            ddlDesignation.DataValueField = "directorid";
            ddlDesignation.DataBind();
            #endregion


            // Edit mode: the DIN box is locked and the lookup link hidden, so the DIN stays as
            // stored while the other fields can change.
            if (Request.QueryString["task"] == "update")
            {
                DataTable dtDirectorDetail = Functions.GetDirectorDetail(Convert.ToInt64(Session["directorid"]));
                if (dtDirectorDetail.Rows.Count > 0)
                {
                    txtDIN.Text = dtDirectorDetail.Rows[0]["DIN"].ToString();
                    txtFirstName.Text = dtDirectorDetail.Rows[0]["First_Names"].ToString();
                    txtMiddleName.Text = dtDirectorDetail.Rows[0]["Middle_Names"].ToString();
                    txtLastName.Text = dtDirectorDetail.Rows[0]["Last_Name"].ToString();

                    // DOB is parsed only when non-blank and shown as dd/MMM/yyyy, e.g. a stored
                    // 1975-03-04 becomes "04/Mar/1975" (the month name follows the current
                    // culture).
                    if (dtDirectorDetail.Rows[0]["DOB"].ToString() != "")
                        TextBox1.Text = DateTime.Parse(dtDirectorDetail.Rows[0]["DOB"].ToString()).ToString("dd/MMM/yyyy");

                    txtQualification.Text = dtDirectorDetail.Rows[0]["Qualification"].ToString();
                    // The stored designation stays in the hidden text box; while the dropdown
                    // remains on its first item, DirectorDetail saves this text.
                    txtDesignation.Text = dtDirectorDetail.Rows[0]["Designation"].ToString();
                    ddlDesignation.Visible = true;
                    txtDesignation.Visible = false;

                    txtPAN.Text = dtDirectorDetail.Rows[0]["PAN"].ToString();
                }

                btnSave.Enabled = true;
                txtDIN.Enabled = false;
                lnkGetDetail.Visible = false;
            }
            else if (Request.QueryString["task"] == "new")
            {
                // Session["din"] is set only by a successful DIN lookup; removing it after use
                // means the other parked values are copied once and ignored on later first loads.
                if (Session["din"] != null)
                {
                    txtDIN.Text = Session["din"].ToString();
                    txtFirstName.Text = Convert.ToString(Session["firstname"]);
                    txtMiddleName.Text = Convert.ToString(Session["middlename"]);
                    txtLastName.Text = Convert.ToString(Session["lastname"]);
                    // The date of birth is shown exactly as the lookup service returned it,
                    // without reformatting.
                    TextBox1.Text = Convert.ToString(Session["dob"]);
                    txtPAN.Text = Convert.ToString(Session["pan"]);
                    Session.Remove("din");
                }


                btnSave.Enabled = true;
                txtDIN.Enabled = true;
                lnkGetDetail.Visible = true;


            }
            else
            {
                // Read-only mode for "view", "cancel" or any other task: same loading as "update",
                // but Save is disabled and the inputs are styled as inactive.
                DataTable dtDirectorDetail = Functions.GetDirectorDetail(Convert.ToInt64(Session["directorid"]));
                if (dtDirectorDetail.Rows.Count > 0)
                {
                    txtDIN.Text = dtDirectorDetail.Rows[0]["DIN"].ToString();
                    txtFirstName.Text = dtDirectorDetail.Rows[0]["First_Names"].ToString();
                    txtMiddleName.Text = dtDirectorDetail.Rows[0]["Middle_Names"].ToString();
                    txtLastName.Text = dtDirectorDetail.Rows[0]["Last_Name"].ToString();

                    if (dtDirectorDetail.Rows[0]["DOB"].ToString() != "")
                        TextBox1.Text = DateTime.Parse(dtDirectorDetail.Rows[0]["DOB"].ToString()).ToString("dd/MMM/yyyy");

                    txtQualification.Text = dtDirectorDetail.Rows[0]["Qualification"].ToString();
                    txtDesignation.Text = dtDirectorDetail.Rows[0]["Designation"].ToString();
                    ddlDesignation.Visible = true;
                    txtDesignation.Visible = false;

                    txtPAN.Text = dtDirectorDetail.Rows[0]["PAN"].ToString();
                }

                btnSave.Enabled = false;
                txtDIN.Enabled = false;
                // Image1 matches none of the control types Textboxdisabled handles, so it passes
                // through unchanged.
                Textboxdisabled(new Control[] { txtDIN, TextBox1, txtDesignation, txtFirstName, txtLastName, txtMiddleName, txtPAN, txtQualification, lnkGetDetail, Image1, ddlDesignation });
                lnkGetDetail.Visible = false;
            }

        }
        catch (Exception ex)
        {
            // Shows the raw exception message instead of writing to the error log as the other
            // handlers do.
            ltMessage.Text = ex.Message;
        }
    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        try
        {
            Session["1"] = "";

            // "new" blanks every field and returns the dropdown to its first item; "update"
            // reloads the stored record; "cancel" does nothing, and Reset is hidden in "view"
            // mode.
            if (Request.QueryString["task"] == "new")
            {
                txtDIN.Text = "";
                txtFirstName.Text = "";
                txtMiddleName.Text = "";
                txtLastName.Text = "";

                TextBox1.Text = "";

                txtQualification.Text = "";
                txtDesignation.Text = "";
                ddlDesignation.SelectedIndex = 0;

                txtPAN.Text = "";
            }
            else if (Request.QueryString["task"] == "cancel")
            {
            }
            else if (Request.QueryString["task"] == "update")
            {
                // Reloads from the database, which also rebinds the designation dropdown,
                // discarding unsaved edits.
                loadData();
            }
        }
        catch (System.Threading.ThreadAbortException) { }
        catch (Exception ex)
        {
            ltMessage.Text = "Login Instruction Problem. Please check.";
            errorHandler.writeError(Session["uid"].ToString(), Request.Url.ToString(), Functions.GetFormName("loginmasterdetail.aspx?task=" + Request.QueryString["task"] + "&mcacompanyid=" + spnCompid.InnerText + "&id=" + spnId.InnerText), ex.Message, string.IsNullOrEmpty(Request.QueryString["id"]) ? "-1" : Request.QueryString["id"].ToString(), "login_aspx");
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Server.Transfer hands over on the server, so the browser's address bar keeps this page's
        // URL.
        Server.Transfer("DirectorSearch.aspx");
    }

    /// <summary>
    /// Stores a form name for the current request in Session, derived from the last '/' segment of
    /// the raw URL, query string included. For example,
    /// "/Forms/DirectorMasterDetail.aspx?task=view" passes "DirectorMasterDetail.aspx?task=view" to
    /// GetFormName.
    /// </summary>
    protected void Page_PreRender(object sender, EventArgs e)
    {
        stemp = HttpContext.Current.Request.RawUrl.Split('/');
        Session["strformname"] = Functions.GetFormName(stemp[stemp.Length - 1]);
    }

    /// <summary>
    /// Makes controls look inactive. Text boxes and link buttons get an HTML disabled attribute,
    /// while dropdowns get Enabled = false. All three get no border and a white background, and
    /// controls of any other type are skipped.
    /// </summary>
    private void Textboxdisabled(Control[] txt)
    {
        for (int i = 0; i < txt.Length; i++)
        {
            if (txt[i] is TextBox)
            {
                TextBox tb = (TextBox)txt[i];
                tb.Attributes.Add("disabled", "disabled");
                tb.BorderColor = System.Drawing.Color.WhiteSmoke;
                tb.BorderStyle = BorderStyle.None;
                tb.BackColor = System.Drawing.Color.White;
            }
            else
            {
                if (txt[i] is LinkButton)
                {
                    LinkButton tb = (LinkButton)txt[i];

                    tb.Attributes.Add("disabled", "disabled");
                    tb.BorderColor = System.Drawing.Color.WhiteSmoke;
                    tb.BorderStyle = BorderStyle.None;
                    tb.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    if (txt[i] is DropDownList)
                    {
                        DropDownList ddl = (DropDownList)txt[i];
                        ddl.Enabled = false;
                        ddl.BorderColor = System.Drawing.Color.WhiteSmoke;
                        ddl.BorderStyle = BorderStyle.None;
                        ddl.BackColor = System.Drawing.Color.White;
                    }

                }

            }

        }
    }

    /// <summary>
    /// Saves only when getValid passes. Some validation failures show a message in lblError and
    /// others return silently, leaving the page as it was.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        try
        {
            if (getValid())
            {
                // Starts true, so a task other than "new" or "update" skips saving and goes
                // straight to the search page.
                bool saved = true;
                if (Request.QueryString["task"] == "new")
                {
                    dmsDirector = new DMSDirectors();
                    saved = DirectorDetail();
                    if (saved)
                    {
                        // Builds a log line such as
                        // "Created\nDIN:old->new,FirstName:old->new,...,PAN:old->new|", pairing
                        // each DMSDirectors value with the current field text.
                        StringBuilder strB = new StringBuilder();
                        strB.Append(br + "Created\n");
                        strB.Append("DIN:" + dmsDirector.din + "->" + txtDIN.Text + ",");
                        strB.Append("FirstName:" + dmsDirector.firstname + "->" + txtFirstName.Text + ",");
                        strB.Append("MiddleName:" + dmsDirector.middlename + "->" + txtMiddleName.Text + ",");
                        strB.Append("LastName:" + dmsDirector.lastname + "->" + txtLastName.Text + ",");
                        strB.Append("DOB:" + dmsDirector.dob + "->" + TextBox1.Text + ",");
                        strB.Append("Qualification:" + dmsDirector.dpqualification + "->" + txtQualification.Text + ",");
                        strB.Append("Designation:" + dmsDirector.designation + "->" + txtDesignation.Text + ",");
                        strB.Append("PAN:" + dmsDirector.pan + "->" + txtPAN.Text + "|");

                        // Uses the query-string id, or -1 when it is blank after trimming; a
                        // missing directorid becomes 0 through Convert.ToInt64.
                        int rslt1 = Functions.LogFunc(Session["contactid"].ToString(), 0, Request.QueryString["mcacompanyid"].ToString(), 5, strB, Request.QueryString["id"].ToString().Trim() == "" ? -1 : Convert.ToInt64(Request.QueryString["id"].ToString().Trim()), Convert.ToInt64(Request.QueryString["directorid"]));
                    }

                }
                if (Request.QueryString["task"] == "update")
                {
                    // The old record must be read before DirectorDetail writes, otherwise the log
                    // would pair the new values with themselves.
                    dmsDirector = Functions.GetDirectorDetail(Convert.ToInt64(Request.QueryString["directorid"]), false);
                    saved = DirectorDetail();
                    if (saved)
                    {
                        StringBuilder strB = new StringBuilder();
                        strB.Append(br + "Updated\n");
                        strB.Append("DIN:" + dmsDirector.din + "->" + txtDIN.Text + ",");
                        strB.Append("FirstName:" + dmsDirector.firstname + "->" + txtFirstName.Text + ",");
                        strB.Append("MiddleName:" + dmsDirector.middlename + "->" + txtMiddleName.Text + ",");
                        strB.Append("LastName:" + dmsDirector.lastname + "->" + txtLastName.Text + ",");
                        strB.Append("DOB:" + dmsDirector.dob + "->" + TextBox1.Text + ",");
                        strB.Append("Qualification:" + dmsDirector.dpqualification + "->" + txtQualification.Text + ",");
                        strB.Append("Designation:" + dmsDirector.designation + "->" + txtDesignation.Text + ",");
                        strB.Append("PAN:" + dmsDirector.pan + "->" + txtPAN.Text + "|");


                        int rslt1 = Functions.LogFunc(Session["contactid"].ToString(), 0, Request.QueryString["mcacompanyid"].ToString(), 5, strB, Request.QueryString["id"].ToString().Trim() == "" ? -1 : Convert.ToInt64(Request.QueryString["id"].ToString().Trim()), Convert.ToInt64(Request.QueryString["directorid"]));
                    }
                }

                // On failure, DirectorDetail has already set lblError, so the user stays on the
                // page to see it.
                if (saved) Server.Transfer("DirectorSearch.aspx");
            }
        }
        catch (System.Threading.ThreadAbortException) { }
        catch (Exception ex)
        {
            ltMessage.Text = "Director Detail Problem.Please check.";
            errorHandler.writeError(Session["uid"].ToString(), Request.Url.ToString(), Functions.GetFormName("directormasterdetail.aspx?task=" + Request.QueryString["task"] + "&mcacompanyid=" + spnCompid.InnerText + "&id=" + spnId.InnerText), ex.Message, string.IsNullOrEmpty(Request.QueryString["id"]) ? "-1" : Request.QueryString["id"].ToString(), "login_aspx");
        }
    }

    /// <summary>
    /// Checks run in this order: DIN required for "new", designation present, DIN length, then two
    /// database duplicate checks. The first failure returns false.
    /// </summary>
    private Boolean getValid()
    {
        if (Request.QueryString["task"] == "new")
        {
            if (txtDIN.Text.Trim() == "")
            {
                return false;
            }

        }

        // A designation must come from the text box or from a dropdown item other than the first;
        // an empty text box with index 0 fails.
        if (txtDesignation.Text.Trim() == "")
        {
            if (ddlDesignation.SelectedIndex == 0)
            {
                return false;
            }
        }
        else if (ddlDesignation.SelectedIndex == 0)
        {
            if (txtDesignation.Text.Trim() == "")
            {
                return false;
            }
        }


        // A DIN is checked here only for length 8 and only when it is non-blank; the digits-only
        // test exists only in PreFillDetails.
        if (txtDIN.Text.Trim() != "")
            if (txtDIN.Text.Trim().Length != 8)
            {
                return false;
            }

        // Passes company id, instruction id, director id and DIN, each missing numeric value
        // becoming 0; a result of 1 is treated as the DIN belonging to another director.
        int rs = Functions.HasExitDIN(Convert.ToInt32(Request.QueryString["mcacompanyid"]), Convert.ToInt32(Request.QueryString["id"]), Convert.ToInt32(Session["directorid"]), txtDIN.Text.Trim());

        if (rs == 1)
        {
            lblError.Visible = true;
            lblError.Text = "This DIN already tagged with some other Director";
            return false;
        }

        // The PAN check takes no company id and uses the raw, untrimmed PAN text.
        int rs2 = Functions.HasExitPAN(Convert.ToInt32(Request.QueryString["id"]), Convert.ToInt32(Session["directorid"]), txtPAN.Text);

        if (rs2 == 1)
        {
            lblError.Visible = true;
            lblError.Text = "This PAN already tagged with some other Director";
            return false;
        }
        return true;
    }

    /// <summary>
    /// Clears any earlier message, then runs the DIN lookup on the trimmed box text.
    /// </summary>
    protected void lnkGetDetail_Click(object sender, EventArgs e)
    {
        try
        {

            lblError.Text = "";
            lblError.Visible = false;
            PreFillDetails(txtDIN.Text.Trim());
        }
        catch (System.Threading.ThreadAbortException) { }
        catch (Exception ex)
        {
            lblError.Text = ex.Message;
        }

    }

    // --------------------------------------------------------------------------------------------------------------------
    //For PreFill Details
    private void PreFillDetails(string din)
    {
        try
        {
            lblError.Text = "";
            lblError.Visible = false;
            // A DIN must be exactly 8 characters and digits only; for example "0123456A" passes
            // the length test but fails the pattern below.
            if (din.Length != 8)
            {
                lblError.Visible = true;
                lblError.Text = "Please enter correct DIN";
                txtDIN.Focus();
                return;
            }

            Boolean result;
            result = System.Text.RegularExpressions.Regex.IsMatch(din, @"^[0-9]*$");
            if (result == false)
            {
                lblError.Visible = true;
                lblError.Text = "Please enter correct DIN";
                txtDIN.Focus();
                return;
            }

            // Builds the lookup address from the configured base, e.g. base + "/din/01234567".
            string strURL = DBConnection.GetMCA() + "/din/" + din;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
                // KeepAlive false closes the connection once this single request completes.
                request.KeepAlive = false;
                HttpWebResponse httpWebResponse = (HttpWebResponse)request.GetResponse();
                Stream stream = httpWebResponse.GetResponseStream();
                StreamReader streamReader = new StreamReader(stream);
                string strResult = streamReader.ReadToEnd();

                streamReader.Close();
                httpWebResponse.Close();

                string[] strarray;
                // The reply is '|'-separated: a first field of "301" means not found; otherwise
                // fields 0 to 4 are first, middle and last name, DOB and PAN, e.g. "F|M|L|D|P". A
                // reply with fewer than five fields throws IndexOutOfRangeException, which the
                // inner catch reports as not found.
                strarray = strResult.Split('|');
                if (strarray[0].ToString() == "301")
                {
                    lblError.Visible = true;
                    lblError.Text = "DIN not Found";
                    txtDIN.Focus();
                }
                else
                {
                    lblError.Visible = false;
                    lblError.Text = "";

                    // The values go through Session because the redirect starts a fresh first
                    // load, where loadData's "new" branch reads them.
                    Session["din"] = din;
                    Session["firstname"] = strarray[0];
                    Session["middlename"] = strarray[1];
                    Session["lastname"] = strarray[2];
                    Session["dob"] = strarray[3];
                    Session["pan"] = strarray[4];


                    // The redirect keeps mcacompanyid and id. Its ThreadAbortException is caught
                    // by the inner catch, rethrown automatically at the end of that block, and
                    // then swallowed by the outer handler.
                    Response.Redirect("DirectorMasterDetail.aspx?task=new&mcacompanyid=" + Request.QueryString["mcacompanyid"].ToString() + "&id=" + Request.QueryString["id"].ToString(), true);

                }

            }
            catch (Exception ex)
            {


                // Any failure while requesting or parsing is reported as the DIN not being found.
                lblError.Visible = true;
                lblError.Text = "DIN not found in MCA Database";
                txtDIN.Focus();
            }

        }
        catch (System.Threading.ThreadAbortException) { }
        catch (Exception ex)
        {
            lblError.Visible = true;
            lblError.Text = " Error while contacting with MCA Database";
            txtDIN.Focus();
        }
    }

    /// <summary>
    /// Sends the form as a list of named, typed parameters to the insert ("new") or update routine
    /// and returns true only when that routine reports non-zero. Failures and exceptions set
    /// lblError and return false.
    /// </summary>
    private bool DirectorDetail()
    {
        bool directordetail = false;
        try
        {


            // _parameters is cleared before each value so that every GetParameter call receives
            // exactly one value.
            ArrayList _registration = new ArrayList();
            ArrayList _parameters = new ArrayList();

            if (Request.QueryString["task"] == "new")
            {


                _parameters.Add(txtDIN.Text);
                _registration.Add(DMSParameter.GetParameter("din", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(txtFirstName.Text);
                _registration.Add(DMSParameter.GetParameter("firstname", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(txtMiddleName.Text);
                _registration.Add(DMSParameter.GetParameter("middlename", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(txtLastName.Text);
                _registration.Add(DMSParameter.GetParameter("lastname", DbType.String, _parameters));

                _parameters.Clear();
                // Reparses the displayed date with the current culture and sends it as MM/dd/yyyy,
                // e.g. "04/Mar/1975" becomes "03/04/1975"; a blank or unparsable date throws, and
                // the catch below reports it.
                _parameters.Add(Convert.ToDateTime(TextBox1.Text).ToString("MM/dd/yyyy"));
                _registration.Add(DMSParameter.GetParameter("dob", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(txtQualification.Text);
                _registration.Add(DMSParameter.GetParameter("qualification", DbType.String, _parameters));


                // Index -1 (no selection) or 0 takes the text box; any other index takes the
                // selected item's display text, e.g. index 2 sends that item's directorname.
                string strDesignation;
                if (ddlDesignation.SelectedIndex != -1)
                {
                    if (ddlDesignation.SelectedIndex == 0)
                        strDesignation = txtDesignation.Text;
                    else
                        strDesignation = ddlDesignation.SelectedItem.Text;
                }
                else
                    strDesignation = txtDesignation.Text;

                _parameters.Clear();
                _parameters.Add(strDesignation);
                _registration.Add(DMSParameter.GetParameter("designation", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(txtPAN.Text);
                _registration.Add(DMSParameter.GetParameter("pan", DbType.String, _parameters));

                _parameters.Clear();
                // A new record carries the creator's contact id, the company id and the
                // query-string id as intInstruction; the update branch sends directorid and
                // modifieduser instead.
                _parameters.Add(Session["contactid"]);
                _registration.Add(DMSParameter.GetParameter("contactid", DbType.Int64, _parameters));
                _parameters.Clear();
                _parameters.Add(Request.QueryString["mcacompanyid"]);
                _registration.Add(DMSParameter.GetParameter("mcacompanyid", DbType.Int64, _parameters));
                _parameters.Clear();
                _parameters.Add(Request.QueryString["id"]);
                _registration.Add(DMSParameter.GetParameter("intInstruction", DbType.Int64, _parameters));

                _parameters.Clear();
                // The host name recorded is the web server's own machine name, not the client's.
                _parameters.Add(System.Net.Dns.GetHostName());
                _registration.Add(DMSParameter.GetParameter("hostname", DbType.String, _parameters));
                _parameters.Clear();

                _parameters.Clear();
                _parameters.Add(Session["login"]);
                _registration.Add(DMSParameter.GetParameter("userloginname", System.Data.DbType.String, _parameters));


                System.Net.IPAddress[] arrIP;
                // Resolves the client address and, when more than one address comes back, records
                // the second one (index 1); otherwise it records the client address as received.
                arrIP = System.Net.Dns.GetHostAddresses(Request.UserHostAddress);
                if (arrIP.Length > 1)
                {
                    _parameters.Clear();
                    _parameters.Add(arrIP[1].ToString());
                    _registration.Add(DMSParameter.GetParameter("userip", DbType.String, _parameters));
                }
                else
                {
                    _parameters.Clear();
                    _parameters.Add(Request.UserHostAddress);
                    _registration.Add(DMSParameter.GetParameter("userip", DbType.String, _parameters));
                }

                // A return of 0 is treated as failure; any other value counts as saved.
                int returnrs = DMSFunctions.SaveDirectorMasterDetail(_registration);
                if (returnrs == 0)
                { lblError.Visible = true; lblError.Text = "Problem in Saving Please Contact Admin"; return directordetail; }
                else
                    return directordetail = true;
            }
            else
            {
                // Update branch: same personal fields, keyed by the query-string directorid, with
                // the current contact id sent as modifieduser.
                _parameters.Add(txtDIN.Text);
                _registration.Add(DMSParameter.GetParameter("din", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(txtFirstName.Text);
                _registration.Add(DMSParameter.GetParameter("firstname", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(txtMiddleName.Text);
                _registration.Add(DMSParameter.GetParameter("middlename", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(txtLastName.Text);
                _registration.Add(DMSParameter.GetParameter("lastname", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(Convert.ToDateTime(TextBox1.Text).ToString("MM/dd/yyyy"));
                _registration.Add(DMSParameter.GetParameter("dob", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(txtQualification.Text);
                _registration.Add(DMSParameter.GetParameter("qualification", DbType.String, _parameters));


                string strDesignation;
                if (ddlDesignation.SelectedIndex != -1)
                {
                    if (ddlDesignation.SelectedIndex == 0)
                        strDesignation = txtDesignation.Text;
                    else
                        strDesignation = ddlDesignation.SelectedItem.Text;
                }
                else
                    strDesignation = txtDesignation.Text;

                _parameters.Clear();
                _parameters.Add(strDesignation);
                _registration.Add(DMSParameter.GetParameter("designation", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(txtPAN.Text);
                _registration.Add(DMSParameter.GetParameter("pan", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(Request.QueryString["directorid"]);
                _registration.Add(DMSParameter.GetParameter("directorid", DbType.Int64, _parameters));

                _parameters.Clear();
                _parameters.Add(System.Net.Dns.GetHostName());
                _registration.Add(DMSParameter.GetParameter("hostname", DbType.String, _parameters));

                _parameters.Clear();
                _parameters.Add(Session["contactid"]);
                _registration.Add(DMSParameter.GetParameter("modifieduser", System.Data.DbType.Int64, _parameters));

                _parameters.Clear();
                _parameters.Add(Session["login"]);
                _registration.Add(DMSParameter.GetParameter("userloginname", System.Data.DbType.String, _parameters));


                System.Net.IPAddress[] arrIP;
                arrIP = System.Net.Dns.GetHostAddresses(Request.UserHostAddress);
                if (arrIP.Length > 1)
                {
                    _parameters.Clear();
                    _parameters.Add(arrIP[1].ToString());
                    _registration.Add(DMSParameter.GetParameter("userip", DbType.String, _parameters));
                }
                else
                {
                    _parameters.Clear();
                    _parameters.Add(Request.UserHostAddress);
                    _registration.Add(DMSParameter.GetParameter("userip", DbType.String, _parameters));
                }


                // Uses the same convention as the insert: 0 means failure, anything else means
                // success.
                int returnrs = DMSFunctions.UpdateDirectorMasterDetail(_registration);
                if (returnrs == 0)
                { lblError.Visible = true; lblError.Text = "Problem in Updating Please Contact Admin"; return directordetail; }
                else
                    return directordetail = true;
            }
        }
        catch (System.Threading.ThreadAbortException) { return directordetail; }
        catch (Exception ex)
        {
            // Shows the raw exception message, such as a date parse error, and reports the save as
            // not done.
            lblError.Visible = true;
            lblError.Text = ex.Message;
            return directordetail;
        }
    }
}
