/*
 * Runs a sign-up page. On first load it fills the state and package drop-downs, and a state change
 * reloads the city list. The Next button rejects a taken user name or a matching company, and
 * checks the membership number when package value 10 is chosen. It then either stores credentials
 * in session and redirects (value 10), or, for packages other than 5, writes registration rows to
 * several databases through SqlHelper and OleDb. Every route that does not redirect then runs the
 * live mapping step. Page_PreRender shows or hides the membership row and refills the stored
 * credentials, and SqlText doubles quotes for values joined into SQL text.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Configuration;
using Microsoft.ApplicationBlocks.Data;
using System.Text;
using System.Web.Services; //adding for webmethods
using System.Data.OleDb;

public partial class UserInfo : System.Web.UI.Page
{
    #region Webmethods
    [WebMethod]
    public static string AddCustomer(string loginname, string pass, string state, string cname, string address, string date, string number, string email)
    {
        SqlParameter[] sqlParams = new SqlParameter[8];

        sqlParams[0] = new SqlParameter();
        sqlParams[0].ParameterName = "@LoginName";
        sqlParams[0].SqlDbType = System.Data.SqlDbType.VarChar;
        sqlParams[0].Size = 50;
        sqlParams[0].Value = loginname;

        sqlParams[1] = new SqlParameter();
        sqlParams[1].ParameterName = "@State";
        sqlParams[1].SqlDbType = System.Data.SqlDbType.VarChar;
        sqlParams[1].Size = 50;
        sqlParams[1].Value = state;

        sqlParams[2] = new SqlParameter();
        sqlParams[2].ParameterName = "@BusinessName";
        sqlParams[2].SqlDbType = System.Data.SqlDbType.VarChar;
        sqlParams[2].Size = 50;
        sqlParams[2].Value = cname;

        sqlParams[3] = new SqlParameter();
        sqlParams[3].ParameterName = "@Address";
        sqlParams[3].SqlDbType = System.Data.SqlDbType.VarChar;
        sqlParams[3].Size = 50;
        sqlParams[3].Value = address;

        sqlParams[4] = new SqlParameter();
        sqlParams[4].ParameterName = "@BirthDate";
        sqlParams[4].SqlDbType = System.Data.SqlDbType.DateTime;
        sqlParams[4].Size = 50;
        sqlParams[4].Value = date;

        sqlParams[5] = new SqlParameter();
        sqlParams[5].ParameterName = "@PhoneNo";
        sqlParams[5].SqlDbType = System.Data.SqlDbType.VarChar;
        sqlParams[5].Size = 50;
        sqlParams[5].Value = number;

        sqlParams[6] = new SqlParameter();
        sqlParams[6].ParameterName = "@Email";
        sqlParams[6].SqlDbType = System.Data.SqlDbType.VarChar;
        sqlParams[6].Size = 50;
        sqlParams[6].Value = email;

        sqlParams[7] = new SqlParameter();
        sqlParams[7].ParameterName = "@MSG";
        sqlParams[7].SqlDbType = System.Data.SqlDbType.VarChar;
        sqlParams[7].Size = 50;
        // Output only, so its Value is filled by ExecuteNonQuery and can be read only after that
        // call returns.
        sqlParams[7].Direction = ParameterDirection.Output;

        SqlHelper.ExecuteNonQuery(ConfigurationSettings.AppSettings["ConnectionString"], CommandType.StoredProcedure, "Sp_NewUser_Add", sqlParams);
        // The cast expects the procedure to have written a string; a DBNull value here would throw
        // InvalidCastException.
        return (String)sqlParams[7].Value; //from sql output return msg
    }
    #endregion Webmethods
    /// <summary>
    /// Runs on ddlState's auto-postback. It sends both the visible state name and its code to
    /// MFM3_PopulateCity and rebinds ddlCity from the first result table, so any earlier city
    /// choice is replaced.
    /// </summary>
    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        SqlParameter[] _arrPara = new SqlParameter[2];
        _arrPara[0] = new SqlParameter("@StateName", System.Data.SqlDbType.VarChar,50);
        _arrPara[0].Value = ddlState.SelectedItem.Text;
        _arrPara[1] = new SqlParameter("@StateCode", System.Data.SqlDbType.VarChar, 2);
        _arrPara[1].Value = ddlState.SelectedValue;
        DataSet Reports = SqlHelper.ExecuteDataset(ConfigurationManager.AppSettings["Constr"], CommandType.StoredProcedure, "MFM3_PopulateCity", _arrPara);

        ddlCity.DataSource = Reports.Tables[0];
        ddlCity.DataTextField = "CityName";
        ddlCity.DataValueField = "CityCode";
        ddlCity.DataBind();
        // DataBind clears the list, so the placeholder is inserted afterwards at index 0; its
        // value 0 matches RequiredFieldValidator9's InitialValue, which makes an unchosen city
        // fail validation.
        ListItem l1 = new ListItem();
        l1.Text = "--Select City--";
        l1.Value = "0";
        ddlCity.Items.Insert(0, l1);
    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        // Any row returned for the typed user name counts as taken. The alert is queued as a
        // startup script, and the handler returns before any other query runs.
        DataTable dtbl = SqlHelper.ExecuteDataset(ConfigurationSettings.AppSettings["ConnectionString"], CommandType.StoredProcedure, "MFM3_CheckDefUserName", new SqlParameter("@def_user_name", txtuname.Text)).Tables[0];
        if (dtbl.Rows.Count > 0)
        {
            Page.RegisterStartupScript("scrptInfo", "<script>window.alert('User Name Already Exists.!!');</script>");
            return;
        }
        
        
        Session["selcompanytype"] = "1";
        CommonBAL objCom = new CommonBAL();
        // Builds a WHERE fragment in which the leading 1=1 lets each clause begin with AND.
        // SqlText keeps a name such as O'Neil inside its literal by turning it into O''Neil.
        string Criteria = " 1=1 AND crtd_sttename='" + SqlText(ddlState.SelectedItem.Text) + "'";
        Criteria += "AND crtd_cityname='" + SqlText(ddlCity.SelectedItem.Text) + "' and crtd_email='" + SqlText(txtEmail.Text) + "' ";
        DataTable dtinfo = new DataTable();
        dtinfo = objCom.FetchDataTableByModuleBALTrans("ACQ8", Criteria);
        // A company counts as existing only when a row comes back and its first row's user name
        // and business name both equal the typed ones, ignoring case through ToLower. A match on
        // state, city and email alone falls through.
        if (dtinfo.Rows.Count > 0 && txtuname.Text.ToLower() == dtinfo.Rows[0]["crt_ht_name"].ToString().ToLower() && txtcname.Text.ToLower() == dtinfo.Rows[0]["CRTD_BUSINESSNAME"].ToString().ToLower())
        {
            Page.RegisterStartupScript("Alert", "<Script>alert('Sorry.! Already Company Exists....')</script>");
            Session["fsyr"] = "20130401";
            txtcname.Text = "";
            return;
        }
        else
        {
            //smart card membership check start
            if (ddlCompanyType.SelectedValue == "10")
            {
                // For package value 10 the membership number must parse as a double before the
                // lookup: "12345" passes, while "12A45" gets the format alert. TryParse also
                // accepts forms such as " 42 " or "1e3", which are then looked up exactly as
                // typed.
                double parsedNum;
                string Company_Type = ddlCompanyType.SelectedItem.Text,
                membershipnumber = txtMSN.Text.ToString();
                bool canconvert;
                canconvert = Double.TryParse(txtMSN.Text, out parsedNum);
                if (canconvert == true)
                {
                    // The lookup passes the package's display text, not its value, as the type.
                    Boolean PresentOrNot = CheckSmartCardMembershipNumber(Company_Type, membershipnumber);
                    if (PresentOrNot == false)
                    {
                        // The script calls a page-side function before the alert, so that function
                        // must exist in the page's client script.
                        Page.RegisterStartupScript("scrptInfo", "<script>New_EVROTEC_Membership_User();alert('Sorry, this membership number does not exist.!!');</script>");
                        return;
                    }
                }
                else
                {
                    Page.RegisterStartupScript("scrptInfo", "<script>New_EVROTEC_Membership_User();alert('INVALID FORMAT.!!');</script>");
                    return;
                }
            }
            //smart card membership check end
        }

        // Value 5 has an empty branch. It skips both flows below and goes straight to the live
        // mapping step.
        if (ddlCompanyType.SelectedValue == "5")
        {
        }
        else
            if (ddlCompanyType.SelectedValue == "10")
            {
                // The package-10 route only stores the credentials in session and redirects;
                // Page_PreRender copies these keys back into the boxes when this page renders
                // again. Response.Redirect ends the response here, so the mapping step after this
                // chain never runs for this package.
                Session["EVROTEC_UserName"] = txtuname.Text;
                Session["EVROTEC_Password"] = txtPassword.Text;

                string URLString = "userCreation.aspx";
                Response.Redirect(URLString);
            }

            else
            {

                Session["UserName"] = txtuname.Text;
                string Password = txtPassword.Text;
                string ph4 = Password;

                // Each character is cast to a byte and written as its decimal value followed by
                // sh, so "ab" becomes "97sh98sh". Characters above 255 keep only their low byte,
                // and an empty password leaves sa7 empty.
                string sa7 = "";
                if (ph4 != "")
                {
                    byte[] code14 = new byte[ph4.Length];
                    for (int intCounter = 0; intCounter <= ph4.Length - 1; intCounter++)
                    {
                        code14[intCounter] = (byte)ph4[intCounter];
                        sa7 = sa7 + code14[intCounter] + "sh";
                    }
                    
                }

                Session["Password"] = sa7;
                Session["Acc_PWD"] = sa7;
                Session["CompanyName"] = txtcname.Text;

                // The window opens on the client only after this response arrives, so every insert
                // below still runs first in this request.
                Page.RegisterStartupScript("Home Page", "<SCRIPT LANGUAGE='javascript'>window.open('AccHomePage2.aspx','frmset','help=no,status=no,scrollbars=no,location=no,resizable=1,maximize=1',false);window.open('','_self');</script>");


                Session["sqlcon"] = ConfigurationSettings.AppSettings["Constr"];
                // Conn is reused across connection strings: Menuconnectionstring here, then
                // CharityConst after a Close, until the using block further down assigns a new
                // connection.
                OleDbConnection Conn = new OleDbConnection();

                Conn = new OleDbConnection();
                Conn.ConnectionString = ConfigurationSettings.AppSettings["Menuconnectionstring"].ToString();
                Conn.Open();
                
                Session["datelock1"] = 0;
                StringBuilder strquote = new StringBuilder();

                // Pricing rows for code A01, newest first, end up in dt. Its first row's last
                // column later picks a connection string, and the whole table is handed to the
                // load step.
                strquote.Append("SELECT  price_amt  FROM App_pricing where App_Name='Accounting' and crt_ht_code='A01' order by date_created desc");
                OleDbCommand cmd = new OleDbCommand(strquote.ToString(), Conn);
                cmd.ExecuteNonQuery();
                OleDbDataAdapter oda3 = new OleDbDataAdapter(cmd);
                DataTable dt = new DataTable();
                oda3.Fill(dt);





                // This insert text is stored in Session["str"] and also run later on the
                // CharityConst connection. Its date column gets today's date as eight-digit
                // yyyyMMdd text.
                StringBuilder _strBuilder11 = new StringBuilder();
                _strBuilder11.Append("Insert into XgenApp_Newuser");
                _strBuilder11.Append("(");
                _strBuilder11.Append(" LoginName,BusinessName ,State,Address,BirthDate,PhoneNo,Email");
                _strBuilder11.Append(")");
                _strBuilder11.Append("values");
                _strBuilder11.Append("(");
                _strBuilder11.Append("  '" + SqlText(txtuname.Text) + "', '" + SqlText(txtcname.Text) + "','" + SqlText(ddlState.SelectedItem.Text) + "', '" + SqlText(txtArea.Text) + "', '" + DateTime.Now.Date.ToString("yyyyMMdd") + "', '" + SqlText(txtcnumber.Text) + "', '" + SqlText(txtEmail.Text) + "'");
                _strBuilder11.Append(")");
                Session["str"] = _strBuilder11;
                Session["fsyr"] = "20130401";
                Session["RegCrtLogName"] = txtuname.Text;
                Session["RegComp_Name"] = txtcname.Text;
                Session["RegCrtd_State"] = ddlState.SelectedItem.Text;
                Session["RegCrt_Add"] = txtArea.Text;
                Session["RegCrt_Date"] = DateTime.Now.Date.ToString("yyyyMMdd");
                Session["RegCrt_PhoneNo"] = txtcnumber.Text;
                Session["RegCrtd_Email"] = txtEmail.Text;

                // Because this key is set, the redirect block at the end of the handler is skipped
                // on this route.
                Session["Just_Registered"] = true; 

                StringBuilder _strBuilder = new StringBuilder();

                _strBuilder.Append("Insert into App_Registration_Information");
                _strBuilder.Append("(");
                _strBuilder.Append("[crt_ht_code],[crt_ht_name],[username],[crt_state],[crtd_containername]");
                _strBuilder.Append(")");
                _strBuilder.Append("values");
                _strBuilder.Append("(");

                // The container name joins company name, user name and the fixed code with
                // underscores, so CoX and userY give CoX_userY_ABID000000_2013.
                _strBuilder.Append("'ABID000000','" + SqlText(txtcname.Text) + "','" + SqlText(txtuname.Text) + "','" + SqlText(ddlState.SelectedItem.Text) + "','" + SqlText(txtcname.Text) + "_" + SqlText(txtuname.Text) + "_ABID000000_2013'");

                _strBuilder.Append(")");
                using (System.Data.OleDb.OleDbCommand _sqlcmd4 = new System.Data.OleDb.OleDbCommand())
                {
                    // The insert runs through SqlHelper on a new SqlConnection built from Constr,
                    // which this using disposes when the block exits.
                    using (SqlConnection _sqlCon = new SqlConnection(ConfigurationSettings.AppSettings["Constr"]))
                    {
                        SqlHelper.ExecuteNonQuery(_sqlCon, CommandType.Text, _strBuilder.ToString());
                        
                        
                    }
                }

                using (System.Data.OleDb.OleDbCommand _sqlcmd4 = new System.Data.OleDb.OleDbCommand())
                {

                    // An OleDbConnection must be closed before its ConnectionString can change.
                    // The saved XgenApp_Newuser insert then runs against the CharityConst
                    // database.
                    Conn.Close();
                    Conn.ConnectionString = ConfigurationSettings.AppSettings["CharityConst"].ToString();
                    Conn.Open();
                        _sqlcmd4.CommandText = _strBuilder11.ToString();
                            _sqlcmd4.Connection = Conn;
                            _sqlcmd4.ExecuteNonQuery();
                }

                StringBuilder _strBuilder12 = new StringBuilder();
                
                // Selects the newest pricing row for the chosen package dated on or before today.
                // DateTime.Today.ToString() uses the server's culture format, so the database must
                // be able to parse that text.
                _strBuilder12.Append(" sELECT top 1 * from APP_Pricing where date_created <= '"+DateTime.Today.ToString() +"' and App_Name = 'ACCOUNTING' and crt_ht_code = '" + SqlText(ddlCompanyType.SelectedValue) + "' ");
                _strBuilder12.Append(" order by date_created desc ");

                DataTable _dt_pricing_amt = SqlHelper.ExecuteDataset(ConfigurationSettings.AppSettings["ConnectionString"]
                    , CommandType.Text, _strBuilder12.ToString()).Tables[0];

                using (System.Data.OleDb.OleDbCommand _sqlcmd4 = new System.Data.OleDb.OleDbCommand())
                {

                    Conn.Close();
                    Conn.ConnectionString = ConfigurationSettings.AppSettings["Menuconnectionstring"].ToString();
                    

                    StringBuilder _strBuilder13 = new StringBuilder();
                    _strBuilder13.Append("insert into Comp_Reg_Info_Centralized (comp_name, comp_location, comp_state, comp_user, comp_password,");
                    _strBuilder13.Append(" comp_email, comp_phone, comp_type, comp_state_code, comp_billing_address, comp_payment, comp_regd_on, comp_paid_on,");
                    _strBuilder13.Append(" comp_amount, comp_lst, pay_till, additional_cost, Comp_Nature_Remarks");
                    _strBuilder13.Append(") values ('" + SqlText(txtcname.Text) + "', '"); //Comp_name
                    _strBuilder13.Append(string.Empty + "', '"); //Comp_Location

                    _strBuilder13.Append(SqlText(ddlState.SelectedItem.Text) + "', '"); //Comp_state
                    
                    _strBuilder13.Append(SqlText(txtuname.Text) + "', '"); //Comp_User
                    _strBuilder13.Append(SqlText(txtPassword.Text) + "', '"); //Comp_Password


                    _strBuilder13.Append(SqlText(txtEmail.Text) + "', '"); //Comp_Email
                    _strBuilder13.Append(SqlText(txtcnumber.Text) + "', '"); //Comp_Phone
                    _strBuilder13.Append(SqlText(ddlCompanyType.SelectedValue) + "', '" + SqlText(ddlState.SelectedValue) + "', '"); //Comp_Type, Comp_Type_Code
                    _strBuilder13.Append(SqlText(txtArea.Text) + "', '"); //Comp_Billing_Address
                    _strBuilder13.Append("Pending" + "', '"); //Comp_Payment
                    _strBuilder13.Append(DateTime.Now.ToString("yyyyMMdd") + "', "); //Comp_regd_on
                    // This value is left unquoted, so SQL Server computes it at insert time as
                    // fourteen days after its own current time.
                    _strBuilder13.Append("dateadd(day, 14, getdate()), ");
                    _strBuilder13.Append("'" + SqlText(txtMSN.Text) + "', '");
                    _strBuilder13.Append("'" + DateTime.Today.AddYears(1).ToString("yyyyMMdd") + "', "); //Pay_Till
                    _strBuilder13.Append("'0', '"); //Add_Cost
                    _strBuilder13.Append("'New Registration from user info' "); //Remarks
                    _strBuilder13.Append(");");

                    // Conn now holds a fresh connection, disposed at the end of this block. That
                    // covers the load call below, which receives it as an argument.
                    using (Conn = new OleDbConnection())
                    {

                        Conn.ConnectionString = ConfigurationSettings.AppSettings["CharityConst"].ToString();
                        Conn.Open();

                        _sqlcmd4.CommandText = _strBuilder13.ToString();
                        _sqlcmd4.Connection = Conn;
                        _sqlcmd4.ExecuteNonQuery();

                        // The largest sno right after the insert is taken as the new row's serial
                        // number and passed to the load step.
                        _sqlcmd4.CommandText = "select max(sno) from Comp_Reg_Info_Centralized";
                        _sqlcmd4.Connection = Conn;
                        string _sno = _sqlcmd4.ExecuteScalar().ToString();
                        
                        // The first two characters of the last column in dt's first row select a
                        // connection string. This throws if dt has no rows or that value is
                        // shorter than two characters.
                        string service_constr = aims.aba.centralized_app_build_up.db_data.app_status_mapping
                            .get_connection_string(dt.Rows[0][dt.Columns.Count - 1].ToString().Substring(0,2));
                        
                        // Empties the whole table on that connection before the load call, which
                        // names a table of the same name as its destination through Conn.
                        string _centralized_cl_del = @"delete from xgen_new_owner_cl_config";

                        SqlHelper.ExecuteNonQuery(service_constr, CommandType.Text, _centralized_cl_del);

                        //centralized package configuration
                        aims.aba.centralized_app_build_up.db_data _db_data_source = new aims.aba.centralized_app_build_up.db_data();
                        string cent_load_status = _db_data_source.load_source_sqlTable_to_destOleDb(ConfigurationSettings.AppSettings["CharityConst"].ToString(), _sno, dt, "Comp_reg_info_Centralized", "sno", Conn, "xgen_new_owner_cl_config");

                    }
                }
            }

        //live db guid mapping update start
        DB_ConnectionBAL bal = new DB_ConnectionBAL();
        // The column list is built in stages and ends with app_compid, comp_regmode and
        // comp_mobile_update. fillDataFrLiveDBReg returns SQL text in strdata, which is later
        // executed as a command.
        string get_Col_Name1 = "comp_name,comp_state,comp_location,  comp_started_on, comp_amount,comp_email,comp_level,comp_user,comp_password,comp_type,";
        get_Col_Name1 += "comp_type_code,comp_phone,pay_till,brunch_name,comp_billing_address,comp_payment,comp_lst,additional_cost,regd_amount,comp_keydata,movetoserver,";
        get_Col_Name1 += "admin_remarks,app_open_count,reg_fr_industrytypeid,Reg_Info_Ref_No,Comp_Nature_Remarks,invoice_file_group_id, company_group_code,Preconfigured_CompId,preconfigured_price,coupon_code,annual_charge,business_bank_account_id,business_gateway,comp_ref";
        get_Col_Name1 += ",reg_from_ip_address,reg_from_mac_address,reg_from_machine";
        // Several defaults already carry their SQL quotes, such as comp_mobile_update1 being '-'
        // with quotes, while numeric ones like comp_level1 stay bare 0.
        string app_compid1 = "0", comp_regmode1 = "xgen",comp_mobile_update1 = "'-'",
        comp_state1 = string.Empty, comp_level1 = "0", comp_preconfigid1 = "0", 
        reg_fr_industrytypeid1 = "0", invoice_file_group_id1 = "'-'", company_group_code1 = "'-'", gateway_comp_ref1 = "'-'";
        get_Col_Name1 += ",app_compid,comp_regmode,comp_mobile_update";

        string Selcompanytype = "0", Connectionstring = ConfigurationSettings.AppSettings["CharityConst"].ToString(), comp_name1 = txtcname.Text;

        StringBuilder strdata = new StringBuilder();

        DataSet ds1 = null;
        DataTable dt1 = new DataTable(), dt21 = new DataTable();

        strdata = bal.fillDataFrLiveDBReg(app_compid1, get_Col_Name1, comp_regmode1, comp_name1, comp_state1, comp_level1, txtuname.Text, txtPassword.Text, Selcompanytype, 
            txtArea.Text, ddlState.SelectedItem.Text, Connectionstring, comp_preconfigid1, invoice_file_group_id1, txtcnumber.Text, "NA", reg_fr_industrytypeid1, company_group_code1, 
            gateway_comp_ref1, comp_mobile_update1, "", "0");

        // The returned set must hold at least three tables: table 0 supplies value_data rows and
        // table 2 the registration reference.
        ds1 = bal.FetchLast_CompName_And_GUID(strdata.ToString());
        dt1 = ds1.Tables[0];
        dt21 = ds1.Tables[2]; //getting registration number from selection
        
        if (dt21.Rows.Count > 0)
        {
            // The reference number is appended straight onto the SQL text in strdata, which runs
            // below.
            strdata.Append(dt21.Rows[0]["Reg_Info_Ref_No"].ToString());
        }
        if (dt1.Rows.Count > 0)
        {
            // Row 1's value_data chooses the branch. A value of 0 runs row 0's value_data text and
            // then strdata in one transaction; any other value runs only strdata.
            if (dt1.Rows[1]["value_data"].ToString().Equals("0")) //add new db sp
            {
                //start the data write access
                using (OleDbConnection conn = new OleDbConnection())
                {
                    conn.ConnectionString = ConfigurationSettings.AppSettings["Menuconnectionstring"].ToString();
                    conn.Open();
                    // If either statement throws, Commit is never reached, and disposing the
                    // connection ends the transaction without committing.
                    OleDbTransaction trans = conn.BeginTransaction();
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.Transaction = trans;

                    cmd.CommandText = dt1.Rows[0]["value_data"].ToString();
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = strdata.ToString();
                    cmd.Connection = conn;
                    cmd.ExecuteNonQuery();
                    trans.Commit();
                }
            }
            else //update db sp
            {
                //start the data write access
                using (OleDbConnection conn = new OleDbConnection())
                {
                    conn.ConnectionString = ConfigurationSettings.AppSettings["Menuconnectionstring"].ToString();
                    conn.Open();
                    OleDbTransaction trans = conn.BeginTransaction();
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Transaction = trans;

                    cmd.CommandText = strdata.ToString();
                    cmd.Connection = conn;
                    cmd.ExecuteNonQuery();
                    trans.Commit();
                }
            }
        }

        //live db guid mapping update end         
        if (Session["Just_Registered"] == null)
        {
            // Reached only when Just_Registered is absent from session, which the full
            // registration route always sets. With the package-10 user name key present the page
            // redirects with dt21's reference number, otherwise to home.aspx.
            if (Session["EVROTEC_UserName"] != null)
            {
                string URLString = "accountingSoftware.aspx?compref=" + dt21.Rows[0]["Reg_Info_Ref_No"].ToString();
                Response.Redirect(URLString);
            }
            else
            {
                string URLString = "home.aspx";
                Response.Redirect(URLString);
            }
        }
    }
    /// <summary>
    /// Any request without Session["category"] is redirected, which ends the response before the
    /// binding below. On first load btnNext is registered for full postbacks with the master page's
    /// script manager, so its click posts the whole page and the startup scripts and redirects in
    /// btnNext_Click take effect.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        lblError.Text = "";

        if (Session["category"] == null)
        {
            Response.Redirect("PackageCategoryCentralized.aspx");
        }
        if (!IsPostBack)
        {
            AjaxControlToolkit.ToolkitScriptManager ScriptManager1 = ((AjaxControlToolkit.ToolkitScriptManager)(Page.Master.FindControl("ToolkitScriptManager1")));
            ScriptManager1.RegisterPostBackControl(btnNext);

            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@StateName", System.Data.SqlDbType.VarChar, 50);
            _arrPara[0].Value = "IN";
            _arrPara[1] = new SqlParameter("@StateCode", System.Data.SqlDbType.VarChar, 2);
            _arrPara[1].Value = "ooo";
            DataSet Reports = SqlHelper.ExecuteDataset(ConfigurationManager.AppSettings["Constr"], CommandType.StoredProcedure, "MFM3_PopulateState", _arrPara);
            ddlState.DataSource = Reports.Tables[0];
            ddlState.DataTextField = "STStateName";
            ddlState.DataValueField = "StateCode";
            ddlState.DataBind();
            // Placeholder value 0 matches RequiredFieldValidator7's InitialValue, so leaving it
            // selected fails validation.
            ListItem l = new ListItem();
            l.Text = "--Select State--";
            l.Value = "0";
            ddlState.Items.Insert(0, l);
            
            CommonBAL objCom = new CommonBAL();

            // Package values come from the unit_code column; the values 5 and 10 tested in
            // btnNext_Click must match codes in this list.
            DataSet _DSCompanyType = objCom.FetchSubModuleFrBALTrans("ACQ20", "");
            ddlCompanyType.DataSource = _DSCompanyType.Tables[0];
            ddlCompanyType.DataTextField = "title";
            ddlCompanyType.DataValueField = "unit_code";
            ddlCompanyType.DataBind();
            ListItem l10 = new ListItem();
            l10.Text = "--Select a Package--";
            l10.Value = "0";
            ddlCompanyType.Items.Insert(0, l10);
            ScriptManager1.SetFocus(txtuname);
            
        }

    }

    /// <summary>
    /// Runs after the event handlers, so it sees the package chosen in this postback. The
    /// membership row changes only when a package other than placeholder 0 is chosen; otherwise it
    /// keeps its previous visibility.
    /// </summary>
    protected void Page_PreRender(object sender, EventArgs e)
    {
        if (ddlCompanyType.SelectedValue != "0")
        {
            if (ddlCompanyType.SelectedValue == "10")
            {
                EVROTEC.Visible = true;
            }
            else
                EVROTEC.Visible = false;
        }
        try
        {
            // Session credentials overwrite the boxes on every render while both keys exist. A
            // Password-mode TextBox does not render its Text, so the password box still appears
            // empty.
            if (Session["EVROTEC_UserName"] != null && Session["EVROTEC_Password"] != null)
            {
                txtuname.Text = Session["EVROTEC_UserName"].ToString();
                txtPassword.Text = Session["EVROTEC_Password"].ToString();
            }
        }
        catch(Exception crap)
        {
            Console.WriteLine(crap);
        }

        try
        {
            // Joins the package text and the category. If category is missing or nothing is
            // selected, the exception is written to the console and the title becomes empty.
            this.Title = ddlCompanyType.SelectedItem.Text + " - " + Session["category"].ToString();
        }
        catch (Exception lo1)
        {
            Console.WriteLine(lo1);
            this.Title = @"";
        }
    }

    /// <summary>
    /// Returns true when the reader yields at least one row matching both type and number, using a
    /// parameterized query on the ConnectionString database.
    /// </summary>
    public bool CheckSmartCardMembershipNumber(string Evrotec_Type, string membershipnumber)
    {
        bool valid_MSN = false;
        string _strSQL = "select * from MEmbership_number ";
        _strSQL = _strSQL + " where evrotec_type=@evrotec_type and membernship_number=@membership_number";
        SqlConnection con = new SqlConnection(ConfigurationSettings.AppSettings["ConnectionString"]);
        con.Open();
        SqlCommand cmd = new SqlCommand(_strSQL, con);
        cmd.Parameters.AddWithValue("@evrotec_type", Evrotec_Type.ToString());
        cmd.Parameters.AddWithValue("@membership_number", membershipnumber.ToString());
        SqlDataReader dtr = cmd.ExecuteReader();
        if (dtr.Read())
        {
            valid_MSN = true;
        }
        con.Close();
        return valid_MSN;
    }

    /// <summary>
    /// Doubles each single quote so the value stays inside a quoted SQL literal, turning it's into
    /// it''s. Null is returned as null, which string concatenation then renders as empty text.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }
}
