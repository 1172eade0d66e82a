/*
 * Web Forms code-behind for a software registration and sign-in flow. NLPRegLogin checks online
 * credentials through WinReg.ClsMain and lists the account's licenses. It then generates a key for
 * the license the user picks, validates that key against the local system ID, saves it, and fills
 * the session entries IsReg, RegYear, RegProduct and RegValue before redirecting to
 * NLPCongratulation.aspx. NLPNew runs the same validation on a key fetched from a web service
 * using query-string IDs. The other pages route between registration screens, record
 * email-confirmation UIDs, and set the master page title and sign-in redirect.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.Profile;
using System.Data.SqlClient;

public class NLPRegLogin : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// Static field: btnnextOnline_Click sets it from the TOKENID table and
    /// btnnextonlinelicense_Click reads it on a later postback. Because it is static, the value
    /// belongs to the class, not to one page instance.
    /// </summary>
    private static string Token;
    
    /// <summary>
    /// Static field filled from the hidden field hd1 of the checked grid row, then passed to
    /// GenerateKey.
    /// </summary>
    private static string licenseno;
    
    /// <summary>
    /// Registration helper used for authentication, key generation, system ID lookup, key checking
    /// and license saving.
    /// </summary>
    private WinReg.ClsMain cl = new WinReg.ClsMain("WINREG_KEY_PLACEHOLDER");
    
    protected global::System.Web.UI.WebControls.TextBox txtUserID;
    
    protected global::System.Web.UI.WebControls.TextBox txtpassword;
    
    protected global::System.Web.UI.WebControls.Button btnBackOnline;
    
    protected global::System.Web.UI.WebControls.Button btnnextOnline;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvonlineregistration;
    
    protected global::System.Web.UI.WebControls.GridView grdonlinelicense;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvonlinemultiplelicenseno;
    
    protected global::System.Web.UI.WebControls.Button btnnextonlinelicense;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvonlinelicensedetails;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm form2;
    
    /// <summary>
    /// This runs on every request, postbacks included, and shows the credentials panel. Click
    /// handlers run after Load, so they can switch to the license panel for that response.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        this.dvonlineregistration.Visible = true;
        this.dvonlinelicensedetails.Visible = false;
    }
    
    protected void btnBackOnline_Click(object sender, System.EventArgs e) {
        Response.Redirect(("NLPCongratulation.aspx?EmailID=" + Request.QueryString["EmailID"]));
    }
    
    /// <summary>
    /// Authenticates the entered user ID and password for the current product and reacts to each
    /// returned table by name, compared case-insensitively. If both ERROR and LICENSELIST are
    /// present, the later table in the DataSet decides which panel stays visible.
    /// </summary>
    protected void btnnextOnline_Click(object sender, System.EventArgs e) {
        string ProductName = clsVersion.GetProductName();
        System.Data.DataSet ds = this.cl.Authentication(this.txtUserID.Text, this.txtpassword.Text, ProductName);
        DataTable dt = new DataTable();
        int i = 0;
        for (i = 0; (i < ds.Tables.Count); i = (i + 1)) {
            if ((ds.Tables[i].TableName.ToUpper() == "ERROR")) {
                // Runs the client function wrongemailIDorpasswd once the page loads and keeps the
                // credentials panel in view.
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msg", "javascript:wrongemailIDorpasswd();", true);
                this.dvonlineregistration.Visible = true;
                this.dvonlinelicensedetails.Visible = false;
            }
            else if ((ds.Tables[i].TableName.ToUpper() == "LICENSELIST")) {
                dt = ds.Tables[i];
                this.grdonlinelicense.DataSource = ds;
                this.grdonlinelicense.DataBind();
                this.dvonlineregistration.Visible = false;
                this.dvonlinelicensedetails.Visible = true;
            }
            else if ((ds.Tables[i].TableName.ToUpper() == "TOKENID")) {
                // The token is the first cell of the first row, so a TOKENID table with no rows
                // throws here.
                Token = ds.Tables[i].Rows[0][0].ToString();
            }
        }
    }
    
    /// <summary>
    /// Takes the license chosen in the grid, asks for a generated key, and validates and saves that
    /// key.
    /// </summary>
    protected void btnnextonlinelicense_Click(object sender, System.EventArgs e) {
        string SystemID = this.cl.GetSystemID();
        int i = 0;
        // Every row is scanned, so if several radio buttons are checked the last one wins. If none
        // is checked, licenseno keeps the value it already held.
        for (i = 0; (i < this.grdonlinelicense.Rows.Count); i = (i + 1)) {
            RadioButton rdblic = ((RadioButton)(this.grdonlinelicense.Rows[i].FindControl("rdblicense")));
            if (rdblic.Checked) {
                HiddenField hid = ((HiddenField)(this.grdonlinelicense.Rows[i].FindControl("hd1")));
                licenseno = hid.Value;
            }
        }
        System.Data.DataSet ds = this.cl.GenerateKey(SystemID, licenseno, Token);
        DataTable dt = new DataTable();
        i = 0;
        // A LICENSE table supplies the key. An ERROR table shows the license-error script and
        // keeps the details panel visible.
        for (i = 0; (i < ds.Tables.Count); i = (i + 1)) {
            if ((ds.Tables[i].TableName.ToUpper() == "LICENSE")) {
                dt = ds.Tables[i];
            }
            else if ((ds.Tables[i].TableName.ToUpper() == "ERROR")) {
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msg", "javascript:openwinlicenseerror();", true);
                this.dvonlineregistration.Visible = false;
                this.dvonlinelicensedetails.Visible = true;
            }
        }
        // When no LICENSE table came back, dt is the empty table created above, so Rows.Count is 0
        // and nothing further happens. A first cell reading "NULL" in any case also counts as no
        // key.
        if (((dt != null) 
                    && ((dt.Rows.Count > 0) && (dt.Rows[0][0].ToString().ToUpper() != "NULL")))) {
            string LicKey = dt.Rows[0][0].ToString();
            string ProductName = clsVersion.GetProductName();
            SystemID = this.cl.GetSystemID();
            // CheckKey returns a pipe-separated string. Field 0 is "TRUE" for a valid key, and
            // fields 1 to 4 are read below, so a valid result needs at least five fields.
            string Key = this.cl.CheckKey(LicKey, SystemID, ProductName);
            Key.Split("|".ToCharArray());
            if ((Key != "")) {
                string[] Keys = Key.Split('|');
                if ((Keys[0].ToUpper() == "TRUE")) {
                    this.cl.SaveLicense(LicKey, ProductName);
                    Session["IsReg"] = true;
                    Session["RegYear"] = Keys[1].ToString();
                    Session["RegProduct"] = Keys[2].ToString();
                    // RegValue joins field 3 with field 4, padding field 4 to two characters. For
                    // example, "5" and "7" give "507", while "5" and "12" give "512".
                    if ((Keys[4].ToString().Length == 1)) {
                        Session["RegValue"] = (Keys[3].ToString() 
                                    + ("0" + Keys[4].ToString()));
                    }
                    else {
                        Session["RegValue"] = (Keys[3].ToString() + Keys[4].ToString());
                    }
                    // The query-string EmailID is passed on so the congratulation page can show
                    // it.
                    Response.Redirect(("NLPCongratulation.aspx?EmailID=" + Request.QueryString["EmailID"]));
                }
                else {
                    // Runs the client function openwinvalidlicense when CheckKey does not report
                    // TRUE.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msg", "javascript:openwinvalidlicense();", true);
                    this.dvonlineregistration.Visible = false;
                    this.dvonlinelicensedetails.Visible = true;
                }
            }
        }
    }
    
    /// <summary>
    /// Typed accessors for the request's profile and application instance. Each page class below
    /// repeats them.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}

public class Registrationnew1 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected global::System.Web.UI.WebControls.RadioButton rdbOldReg;
    protected global::System.Web.UI.WebControls.RadioButton rdbNewReg;
    protected global::System.Web.UI.WebControls.Button btnNext;
    protected global::System.Web.UI.WebControls.Button btnBack;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    protected void Page_Load(object sender, System.EventArgs e) {
    }

    /// <summary>
    /// A new registration goes to NLPRegMainScreen.aspx when no license is stored for the product,
    /// and to SoftwareRegistrationnew2.aspx otherwise. An old registration goes to
    /// Registration.aspx.
    /// </summary>
    protected void btnNext_Click(object sender, System.EventArgs e) {
        WinReg.ClsMain cl = new WinReg.ClsMain("WINREG_KEY_PLACEHOLDER");
        string ProductName = clsVersion.GetProductName();
        string GetLicense = cl.GetLicense(ProductName);
        if ((this.rdbNewReg.Checked == true)) {
            if ((GetLicense == "")) {
                Response.Redirect("NLPRegMainScreen.aspx");
            }
            else {
                if ((GetLicense != "")) {
                    Response.Redirect("SoftwareRegistrationnew2.aspx");
                }
            }
        }
        // Response.Redirect(string) ends the response. This check is only reached when the
        // new-registration option was not chosen.
        if ((this.rdbOldReg.Checked == true)) {
            Response.Redirect("Registration.aspx");
        }
    }

    protected void btnBack_Click(object sender, System.EventArgs e) {
        Response.Redirect("Login.aspx");
    }
}

public class Welcome : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    
    protected global::System.Web.UI.WebControls.Image Image1;
    
    protected global::System.Web.UI.UpdatePanel UpdateP;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm FrmWelcome;
    
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    /// <summary>
    /// In SaaS mode the welcome page sends users straight to default.aspx. Otherwise it stores a
    /// fixed company type and a welcome flag in session for later pages.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e) {
        if (clsVersion.IsSAAS()) {
            Response.Redirect("default.aspx");
        }
        else {
            Session["CompType"] = "GALNELIO";
            Session["IsWelcome"] =  true;
        }
    }
    
    private string sCompType = "";
}

public class MasterPageI : System.Web.UI.MasterPage {
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    protected global::System.Web.UI.UpdatePanel UpdateP;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    /// <summary>
    /// The title depends on the company-type session value. The branded title is used only when it
    /// equals the value that Welcome stores.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        if ((clsVersion.GetCompTypeSession() != "GALNELIO")) {
            this.Page.Title = ("XBRL Software " + clsVersion.GetVersionName());
        }
        else {
            this.Page.Title = ("dalsaNex " 
                        + (clsVersion.GetVersionName() + " :: powered by XBRL | GALNELIO Softwares"));
        }
        // A session holding both CompId and UserId goes straight to the main frame. Otherwise the
        // CompID entry is removed.
        if (((this.Session["CompId"] != null) 
                    && (this.Session["UserId"] != null))) {
            this.Response.Redirect("~/Forms/main.htm");
        }
        else {
            this.Session.Remove("CompID");
        }
    }
}

public class EmailConfirmation1415 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    clsDBOperation objMain = new clsDBOperation();
    
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    
    Hashtable hstParameters = new Hashtable();
    
    DataSet ds = new DataSet();
    
    private int Emailverified;
    
    private string url;
    
    private long Keyid;
    
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    
    protected global::System.Web.UI.WebControls.Label lblMsg;
    
    protected global::System.Web.UI.WebControls.Literal litEmailID;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    /// <summary>
    /// A UID that already has a row in tblemailverify is reported as an expired link and the
    /// message area is hidden. A new UID is inserted with validate 0, so a second visit with the
    /// same UID is reported as expired.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        Hashtable colHK = new Hashtable();
        DataSet dsKeys = new DataSet();
        if (Request.QueryString["UID"] != null) {
            string UID = System.Convert.ToString(Request.QueryString["UID"].ToString());
            string EmailID = System.Convert.ToString(Request.QueryString["EmailID"].ToString());
            try {
                // Single quotes in the UID are doubled before being placed in the SQL literal.
                DataTable dt = objMain.GetDataTable(("select count(*) from tblemailverify where  uid='" + (UID.Replace("'", "''") + "'")));
                if ((System.Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)) {
                    div1.Visible = false;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\'Your link has expired\');", true);
                }
                else {
                    objMain.GetDataTable(("insert into tblemailverify(EmailID,uid,validate) values( \'" + (EmailID.Replace("'", "''") + ("\',\'" + (UID.Replace("'", "''") + "\',0)")))));
                }
            }
            catch (Exception e1) {
            }
        }
        // The email is HTML-encoded before display. It is read even when no UID was given, so the
        // page expects EmailID in every request.
        litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"].ToString());
    }
}

public class CallSaveRecord : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// Both handlers are empty, so the page does nothing on load or button click.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
    }

    protected void Button1_Click(object sender, System.EventArgs e) {
    }
}

public class NLPNew : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    
    WinReg.ClsMain cl = new WinReg.ClsMain("WINREG_KEY_PLACEHOLDER");
    
    protected global::System.Web.UI.WebControls.Button btnNext;
    
    protected global::System.Web.UI.WebControls.Button btncancel;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    protected void Page_Load(object sender, System.EventArgs e) {
    }

    /// <summary>
    /// Gets a license key from the web service using the KeyID and SystemID in the query string,
    /// then checks it against this machine's own system ID. Parsing and the session entries match
    /// NLPRegLogin.
    /// </summary>
    protected void btnNext_Click(object sender, System.EventArgs e) {
        string KeyID = Request.QueryString["KeyID"].ToString();
        string SystemID = Request.QueryString["SystemID"].ToString();

        string Key = this.NLP.LicenseKey(KeyID, SystemID);

        string sSysId = this.cl.GetSystemID();
        string sProductName = clsVersion.GetProductName();

        string sKey = this.cl.CheckKey(Key, sSysId, sProductName);

        sKey.Split("|".ToCharArray());
        if (sKey != "")
        {
            string[] sKeys = sKey.Split('|');
            if (sKeys[0].ToUpper() == "TRUE")
            {
                this.cl.SaveLicense(Key, sProductName);
                Session["IsReg"] = true;
                Session["RegYear"] = sKeys[1].ToString();
                Session["RegProduct"] = sKeys[2].ToString();
                if (sKeys[4].ToString().Length == 1)
                    Session["RegValue"] = sKeys[3].ToString() + ("0" + sKeys[4].ToString());
                else
                    Session["RegValue"] = sKeys[3].ToString() + sKeys[4].ToString();

                Response.Redirect("NLPCongratulation.aspx?EmailID=" + Request.QueryString["EmailID"].ToString());
            }
            else
            {
                // Runs the client function InvalidLicenseKey. An empty CheckKey result shows
                // nothing.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msg", "javascript:InvalidLicenseKey();", true);
            }
        }
    }

    protected void btncancel_Click(object sender, System.EventArgs e) {
        Response.Redirect("login.aspx");
    }
}

public class EmailConfirmation : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    clsDBOperation objMain = new clsDBOperation();
    
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    
    Hashtable hstParameters = new Hashtable();
    
    DataSet ds = new DataSet();
    
    private int Emailverified;
    
    private string url;
    
    private long Keyid;
    
    protected global::System.Web.UI.WebControls.Label lblMsg;
    
    protected global::System.Web.UI.WebControls.Literal litEmailID;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// The UID from the query string is passed to the web service's UpdateEmail. Any exception it
    /// throws is caught, and the email is still displayed.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        Hashtable colHK = new Hashtable();
        DataSet dsKeys = new DataSet();
        if (Request.QueryString["UID"] != null) {
            string UID = Request.QueryString["UID"].ToString();
            try {
                NLP.UpdateEmail(UID);
            }
            catch (Exception e1) {
            }
        }
        litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"].ToString());
    }
}

public class NLPCongratulation : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    
    WinReg.ClsMain cl = new WinReg.ClsMain("WINREG_KEY_PLACEHOLDER");
    
    protected global::System.Web.UI.WebControls.Literal litEmailID;
    
    protected global::System.Web.UI.WebControls.Button btnFinish;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// Shows the HTML-encoded EmailID that the registration pages pass along in the redirect.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        this.litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"].ToString());
    }

    protected void btnFinish_Click(object sender, System.EventArgs e) {
        Response.Redirect("Login.aspx");
    }
}

public class HelpFileNlpFull : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// The help page has no server-side logic.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
    }
}
