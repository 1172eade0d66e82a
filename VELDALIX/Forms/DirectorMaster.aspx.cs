/*
 * Lists the directors of the client chosen in session for the current financial year, and sends
 * the user on to the add, edit, import and delete flows. Page_Load first requires the company and
 * client session values. On first load it shows a status banner chosen by the decoded Action query
 * value and binds the repeater through BindGrid. The button and image handlers leave by redirect,
 * and the delete result comes back as an encoded Action so the next load can show it. Two fetch
 * methods read signatory tables from the registry portal and use the cell helpers to flatten them
 * into a caret-separated record string, while the prefill handler passes the company CIN to a
 * browser-side script instead.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Security;
using System.Threading;



public partial class Forms_DirectorMaster : System.Web.UI.Page
{

    #region "Variable Declaration"

        /// <summary>
        /// Business layer that loads the grid rows for a client and year and deletes a director by
        /// id.
        /// </summary>
        private BLLDirectorMaster BllDirector = new BLLDirectorMaster();
        DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
        /// <summary>
        /// Encodes values placed in redirect query strings and decodes the Action value on load.
        /// Both sides must use it, because Page_Load compares the decoded text against plain words
        /// such as Insert.
        /// </summary>
        Decode objDecode = new Decode();

    #endregion 

    #region "Page Event"

        #region "Page Load Event"

            protected void Page_Load(object sender, EventArgs e)
            {

                // The prefill button is shown and enabled only when the browser capabilities
                // report Internet Explorer, so other browsers never reach btnPrefill_Click.
                btnPrefill.Visible = Request.Browser.IsBrowser("InternetExplorer");
                btnPrefill.Enabled = Request.Browser.IsBrowser("InternetExplorer");

                if (Session["CompID"] == null)
                {
                    // When the company session is gone, default.aspx is opened in the parent
                    // frame, so the whole page reloads rather than just this frame. Ending the
                    // response stops any further work on this request.
                    Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
                    Response.End();
                    return;
                }

                // Without a chosen client the grid has nothing to show, so the user is sent to
                // pick one. Response.Redirect with one argument ends the response itself, and the
                // return marks the end of this path.
                if (Session["ClientId"] == null)
                {
                    Response.Redirect("frmSelectClientMaster.aspx");
                    return;
                }
                // The banner and grid setup run only on the first load of the page, not on
                // postbacks from the buttons and row images.
                if (!IsPostBack)
                {

                    // The Action value arrives encoded from redirects, and each branch decodes it
                    // again to pick the banner icon and text. For example, a redirect built with
                    // QueryStringEncode("Delete") lands on the deleted message with the success
                    // icon. An absent or unknown Action leaves the banner as the markup sets it.
                    if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Insert")
                    {
                        tblMessage.Visible = true;
                        imgShowMessage.Src = "../Images/" + "Success.png";
                        ltMessage.Text = "Director created successfully !"; 
                    }
                    else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit")
                    {
                        tblMessage.Visible = true;
                        imgShowMessage.Src = "../Images/" + "Success.png";
                        ltMessage.Text = "Director updated successfully !";
                    }
                    else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Delete")
                    {
                        tblMessage.Visible = true;
                        imgShowMessage.Src = "../Images/" + "Success.png";
                        ltMessage.Text = "Director deleted successfully !";
                    }
                    else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Reference")
                    {
                        // imgDelete_Click sends Reference for every exception other than the
                        // thread abort raised by its own redirect.
                        tblMessage.Visible = true;
                        imgShowMessage.Src = "../Images/" + "info.png";
                        ltMessage.Text = "Record you are trying to delete is already in use or referenced somewhere else! So cannot be deleted !";

                    }
                    else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "NoDirector")
                    {
                        tblMessage.Visible = true;
                        imgShowMessage.Src = "../Images/" + "info.png";
                        ltMessage.Text = "Director(s) does not exist(s) for Import Or The Site is not Responding";

                    }
                    else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Complete")
                    {
                        tblMessage.Visible = true;
                        imgShowMessage.Src = "../Images/" + "Success.png";
                        ltMessage.Text = "Process complete ! Please enter other mandatory details.";
                    }
                    else if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Import")
                    {
                        tblMessage.Visible = true;
                        imgShowMessage.Src = "../Images/" + "Success.png";
                        ltMessage.Text = "Director(s) Import successfully !";
                    }

                    BindGrid();
                    // The ROC import button is hidden when clsVersion reports a SAAS build.
                    btnROC.Visible = !clsVersion.IsSAAS();
                    // Import from another year is turned on for every financial year except
                    // 2010-2011. This code only ever makes it visible.
                    if (Session["Finyear"].ToString() != "2010-2011")
                    {
                        btnImportOtherYear.Visible = true;
                    }

                }

            }

        #endregion

    #endregion

    #region "Method"

        #region "Bind Grid"

            /// <summary>
            /// Loads the rows for the session client and financial year into the repeater. The
            /// client id goes through int.Parse, so a ClientId session value that is not numeric
            /// throws here.
            /// </summary>
            protected void BindGrid()
            {
                rptOscarNominees.DataSource = BllDirector.FillDirectorMaster(int.Parse(HttpContext.Current.Session["ClientId"].ToString()), Session["FinYear"].ToString());
                rptOscarNominees.DataBind();
            }

        #endregion

        #region "Delete Director(Master,Designation, Share qualification, EmpTran, Attribute Features,Director Info)"

            /// <summary>
            /// Each row's edit image carries the director id in CommandArgument. The id and the
            /// Edit action are both encoded, so they travel in the same form Page_Load expects for
            /// Action.
            /// </summary>
            protected void imgEdit_Click(object sender, ImageClickEventArgs e)
            {
                Response.Redirect("DirectorMasterDetail.aspx?" + "Id=" + objDecode.QueryStringEncode(((ImageButton)sender).CommandArgument.ToString()) + "&Action=" + objDecode.QueryStringEncode("Edit") + "");
            }

            /// <summary>
            /// Deletes the director whose id is in the image's CommandArgument, then reloads this
            /// page with an encoded Delete action so the success banner shows.
            /// </summary>
            protected void imgDelete_Click(object sender, ImageClickEventArgs e)
            {
                try
                {

                    BllDirector.DeleteDirector(Convert.ToInt32(((ImageButton)sender).CommandArgument.ToString()));
                    BindGrid();
                    Response.Redirect("DirectorMaster.aspx?Action=" + objDecode.QueryStringEncode("Delete"), true);
                    
                }
                catch (Exception ex)
                {
                    // Response.Redirect with true ends the response by throwing
                    // ThreadAbortException, and this is its message. Letting that case pass stops
                    // a successful delete from being reported as Reference. Every other exception,
                    // from the id conversion or from the delete, redirects with the Reference
                    // banner.
                    if (ex.Message != "Thread was being aborted.")
                    {
                        Response.Redirect("DirectorMaster.aspx?" + "Action=" + objDecode.QueryStringEncode("Reference") + "");
                    }
                }
            }

        #endregion

    #endregion

    #region "Control Event"

        #region "Add New Button"

            /// <summary>
            /// Opens the detail page in insert mode, with the Insert action encoded like the other
            /// actions.
            /// </summary>
            protected void btnAddNew_Click1(object sender, EventArgs e)
            {
                Response.Redirect("~/Forms/DirectorMasterDetail.aspx?Action=" + objDecode.QueryStringEncode("Insert") + "");
            }

        #endregion

        #region "Import Director From Other Year"

            /// <summary>
            /// Both import buttons leave for separate import pages, and passing true ends this
            /// response at once.
            /// </summary>
            protected void btnImportOtherYear_Click(object sender, EventArgs e)
            {
                Response.Redirect("~/Forms/FrmImportDirectorOtherYear.aspx", true);
            }

        #endregion

        #region "Import Director"

            protected void btnImport_Click(object sender, EventArgs e)
            { 
                Response.Redirect("~/Forms/FrmImportDirectorInterClient.aspx", true);
            }

        #endregion
        
        #region "Function For Get Director Details From Online URL"

            
            /// <summary>
            /// Reads the signatory table for a company CIN through an IEBrowser instance. It
            /// flattens the rows into records of DIN|first@middle@last|third cell|fourth cell, with
            /// ^ between records. Any exception gives the single empty record |@@||, and so does a
            /// page without the signatoryDetails marker.
            /// </summary>
            public string GetDirectorDetailsOnline1415(string CIN)
            {
                
                const string url = "http://www.mca.gov.in/mcafoportal/viewSignatoryDetails.do";
                string[] Row = { };

                string RetVal = "";
                try
                {
                        // The event is passed to IEBrowser, and this thread blocks on it until it
                        // is set.
                        AutoResetEvent nevent = new AutoResetEvent(false);
                        string sHtml = null;

                        IEBrowser browser = new IEBrowser(nevent, url);
                        browser.CIN = CIN;

                        WaitHandle[] waitHandles = { nevent };
                        WaitHandle.WaitAll(waitHandles);

                        // After the event is set, HtmlResult is polled every millisecond until it
                        // is non-null, and only then is the browser disposed.
                        while (browser == null || browser.HtmlResult == null)
                        {
                            System.Threading.Thread.Sleep(1);
                        }

                        sHtml = browser.HtmlResult;
                        browser.Dispose();

                        // Upper-case TD and TR tags are lowered, so the row split and the cell
                        // helpers can match a single spelling for those two casings.
                        sHtml = sHtml.Replace("<TD", "<td").Replace("<TR", "<tr");
                        sHtml = sHtml.Replace("</TD>", "</td>").Replace("</TR>", "</tr>");
                        if (sHtml.Contains("signatoryDetails"))
                        {
                            if (sHtml.Contains("</TR>"))
                            {
                                Row = sHtml.Split(new string[] { "</TR>" }, StringSplitOptions.None);
                            }
                            else
                            {
                                Row = sHtml.Split(new string[] { "</tr>" }, StringSplitOptions.None);
                            }

                            // Row 0 holds everything before the first row end, and the last entry
                            // holds what follows the final one, so only the entries in between are
                            // read as directors. With fewer than three entries no record is added
                            // and an empty string is returned.
                            for (long i = 1; i < (Row.Length) - 1; i++)
                            {
                                string DIN = getCellElementDin1415(Row, i, 1);
                                string Name = getCellElement1415(Row, i, 2);
                                // The name is split on spaces and rebuilt as first@middle@last. "A
                                // B C D" gives "A@B C@D", "A B C" gives "A@B@C", "A B" gives
                                // "A@@B" and "A" gives "A@@". Double spaces produce empty parts
                                // that count toward the length.
                                string[] NameArr = Name.Split(' ');
                                if (NameArr.Length > 3)
                                {
                                    string Middle = "";
                                    for (int ndx = 1; ndx < NameArr.Length - 1; ndx++)
                                    {
                                        Middle += NameArr[ndx].ToString() + " ";
                                    }
                                    Name = NameArr[0].ToString() + "@" + Middle.Trim() + "@" + NameArr[NameArr.Length - 1].ToString();
                                }
                                else if (NameArr.Length == 3)
                                {
                                    Name = NameArr[0].ToString() + "@" + NameArr[1].ToString() + "@" + NameArr[2].ToString();
                                }
                                else if (NameArr.Length == 2)
                                {
                                    Name = NameArr[0].ToString() + "@@" + NameArr[1].ToString();
                                }
                                else
                                {
                                    Name = NameArr[0].ToString() + "@@";
                                }


                                string DesDate = getCellElement1415(Row, i, 3);
                                string DesTerm = getCellElement1415(Row, i, 4);
                                // Records are joined by ^ and fields by |. A cell value containing
                                // either character would shift the fields of the record that holds
                                // it.
                                if (RetVal != "")
                                {
                                    RetVal += "^";
                                }

                                RetVal += DIN + "|" + Name + "|" + DesDate + "|" + DesTerm;
                            }
                        }
                        else
                        {
                            // Without the marker, the empty record keeps the same layout as a real
                            // one: an empty DIN, empty name parts and empty third and fourth
                            // fields.
                            RetVal = "|@@||";
                        }
                }
                catch
                {
                    RetVal = "|@@||";
                }

                return RetVal;
            }

            /// <summary>
            /// Fetches the signatory list over plain HTTP in two requests that share one
            /// CookieContainer. The first request loads the portal's login page, so any cookie it
            /// sets is sent with the second, which asks for the given CIN's details. The record
            /// format and the |@@|| value on exception match GetDirectorDetailsOnline1415.
            /// </summary>
            public string GetDirectorDetailsOnline(string CIN)
            {
                string RetVal = "";

                const string strURLLogin = "http://www.mca.gov.in/DCAPortalWeb/dca/MyMCALogin.do?method=setDefaultProperty&mode=39";
                string strURLPost = "http://www.mca.gov.in/DCAPortalWeb/dca/AuthorizedSignDtls.do?method=getdtls&companyCIN=" + CIN;


                try
                {
                    System.Net.CookieContainer cookies = new System.Net.CookieContainer();
                    System.Net.HttpWebRequest DCALogin = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(strURLLogin);


                    DCALogin.CookieContainer = cookies;
                    System.Net.HttpWebResponse DCALoginResponse = (System.Net.HttpWebResponse)DCALogin.GetResponse();
                    System.IO.StreamReader DCALoginSR = new System.IO.StreamReader(DCALoginResponse.GetResponseStream());
                    var firstResponseStr = DCALoginSR.ReadToEnd();


                    System.Net.HttpWebRequest DataRetrieve = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(strURLPost);
                    DataRetrieve.CookieContainer = cookies;
                    System.Net.HttpWebResponse DataRetrieveResponse = (System.Net.HttpWebResponse)DataRetrieve.GetResponse();
                    System.IO.StreamReader DataRetrieveSR = new System.IO.StreamReader(DataRetrieveResponse.GetResponseStream());
                    var DataRetrieveStr = DataRetrieveSR.ReadToEnd();
                    // Splitting on the start of the main-forms table and adding that prefix back
                    // to piece 1 keeps the HTML from the first such table up to the next one, and
                    // drops everything before it.
                    string[] ResultAr = DataRetrieveStr.ToString().Split(new string[] { "<table class=\"main-forms" }, StringSplitOptions.None);
                    var Html = "";
                    var HtmlResult = "";
                    if (ResultAr.Length > 0)
                    {
                        Html = "<table class=\"main-forms" + ResultAr[1].ToString();
                        string[] RowSeparator = { "</tr>" };
                        string[] Row = Html.Split(RowSeparator, StringSplitOptions.None);

                        // As in GetDirectorDetailsOnline1415, the first and last chunks around the
                        // row ends are skipped. Cells 1 to 4 give the DIN, the name, and the two
                        // remaining fields.
                        for (long i = 1; i < (Row.Length) - 1; i++)
                        {
                            var DIN = getCellElement(Row, i, 1);
                            var Name = getCellElement(Row, i, 2);

                            string[] NameArr = Name.Split(' ');
                            if (NameArr.Length > 3)
                            {
                                string Middle = "";
                                for (int ndx = 1; ndx < NameArr.Length - 1; ndx++)
                                {
                                    Middle += NameArr[ndx].ToString() + " ";
                                }
                                Name = NameArr[0].ToString() + "@" + Middle.Trim() + "@" + NameArr[NameArr.Length - 1].ToString();
                            }
                            else if (NameArr.Length == 3)
                            {
                                Name = NameArr[0].ToString() + "@" + NameArr[1].ToString() + "@" + NameArr[2].ToString();
                            }
                            else if (NameArr.Length == 2)
                            {
                                Name = NameArr[0].ToString() + "@@" + NameArr[1].ToString();
                            }
                            else
                            {
                                Name = NameArr[0].ToString() + "@@";
                            }
                            var DesDate = getCellElement(Row, i, 3);
                            var DesTerm = getCellElement(Row, i, 4);
                            if (HtmlResult != "")
                            {
                                HtmlResult += "^";
                            }

                            HtmlResult += DIN + "|" + Name + "|" + DesDate + "|" + DesTerm;
                        }

                        RetVal = HtmlResult;
                    }
                    else
                    {
                        RetVal = "|@@||";
                    }
                }
                catch
                {
                    RetVal = "|@@||";
                }

                return RetVal;
            }

            /// <summary>
            /// Returns the plain text of one cell. The row is split on "&lt;td", so cells[0] is the
            /// text before the first cell and cells[colno] is cell colno counted from 1. A row with
            /// fewer than two cells, or a column past the end, gives an empty string. For example,
            /// the piece "&gt;1&lt;/td&gt;" becomes "&lt;td&gt;1&lt;/td&gt;". With pos 0 and close
            /// 3, the text from index 4 is "1&lt;/td&gt;", and cutting at the next "&lt;" leaves
            /// "1".
            /// </summary>
            private string getCellElement(string[] Row, long rowno, long colno)
            {
                string value = "";
                string[] cols = { "<td" };
                string[] cells = Row[rowno].Split(cols, StringSplitOptions.None);
                if (cells.Length > 2 && colno < cells.Length)
                {
                    value = "<td" + cells[colno].ToString();
                    value = value.Replace("\n", "");
                    value = value.Replace("\t", "");
                    value = value.Replace("\r", "");
                    // This removes the "&nbsp;:&nbsp;" separator some label cells carry.
                    value = value.Replace("&nbsp;:&nbsp;", "");
                    int pos = value.IndexOf("<");
                    int close = value.IndexOf(">");
                    // Only the opening cell tag is removed here. Anything from the next tag onward
                    // is cut off by the IndexOf("<") step below.
                    if (close > 0 && close > pos)
                    {
                        close++;
                        string Rep = "";
                        if (pos > 0)
                        {
                            Rep = value.Substring(0, pos);
                        }
                        if (close > pos)
                        {
                            Rep += value.Substring(close, value.Length - close);
                        }

                        value = Rep;
                        close = value.ToString().IndexOf(">");
                    }
                    close = value.ToString().IndexOf("<");
                    if (close > 0)
                    {
                        value = value.Substring(0, close);
                    }
                }
                return value.Trim();
            }

            /// <summary>
            /// Works like getCellElement1415 but for the DIN column, which can hold a link. After
            /// the cell tag is stripped, the text between the first quote-bracket pair and
            /// "&lt;/a&gt;" is taken. For example, &lt;a href="x"&gt;AB12&lt;/a&gt; yields the
            /// substring "&gt;AB12, which becomes AB12 once the quote and bracket are removed. The
            /// row is split on lower-case &lt;td when it contains that, otherwise on upper-case
            /// &lt;TD.
            /// </summary>
            private string getCellElementDin1415(string[] Row, long rowno, long colno)
            {

                string value = "";
                string[] cols = { "<td" };
                string[] cols2 = { "<TD" };
                string[] cells;
                if (Row[rowno].Contains("<td"))
                {
                    cells = Row[rowno].Split(cols, StringSplitOptions.None);
                }
                else
                {
                    cells = Row[rowno].Split(cols2, StringSplitOptions.None);
                }


                if (cells.Length > 2)
                {
                    value = "<td" + cells[colno].ToString();
                    value = value.Replace("\n", "");
                    value = value.Replace("\t", "");
                    value = value.Replace("\r", "");
                    value = value.Replace("&nbsp;:&nbsp;", "");
                    value = value.Replace("&NBSP;:&NBSP;", "");
                    value = value.Replace("</td>", "");
                    value = value.Replace("</TD>", "");
                    int pos = value.IndexOf("<");
                    int close = value.IndexOf(">");
                    if (close > 0 && close > pos)
                    {
                        close++;
                        string Rep = "";
                        if (pos > 0)
                        {
                            Rep = value.Substring(0, pos);
                        }
                        if (close > pos)
                        {
                            Rep += value.Substring(close, value.Length - close);
                        }


                        value = Rep;
                        close = value.ToString().IndexOf(">");
                    }
                    int open = value.ToString().IndexOf("\">");
                    int posTILL = value.ToString().IndexOf("</a>");
                    if (((open > 0) && posTILL > open))
                    {

                        value = value.Substring(open, posTILL - open).Replace("\">", "");
                    }




                }
                return value.Trim();
            }

            /// <summary>
            /// Does the same cell extraction as getCellElement. It splits the row on whichever case
            /// of &lt;td the row contains, and it removes both cases of the closing tag and of the
            /// nbsp separator before stripping the first tag.
            /// </summary>
            private string getCellElement1415(string[] Row, long rowno, long colno)
            {
                string[] cells;
                string value = "";
                string[] cols = { "<td" };
                string[] cols2 = { "<TD" };

                if (Row[rowno].Contains("<td"))
                {
                    cells = Row[rowno].Split(cols, StringSplitOptions.None);
                }
                else
                {
                    cells = Row[rowno].Split(cols2, StringSplitOptions.None);
                }
                
                if (cells.Length > 2 && colno < cells.Length)
                {
                    value = "<td" + cells[colno].ToString();
                    value = value.Replace("\n", "");
                    value = value.Replace("\t", "");
                    value = value.Replace("\r", "");
                    value = value.Replace("&nbsp;:&nbsp;", "");
                    value = value.Replace("&NBSP;:&NBSP;", "");
                    value = value.Replace("</TD>", "");
                    value = value.Replace("</td>", "");
                    int pos = value.IndexOf("<");
                    int close = value.IndexOf(">");
                    if (close > 0 && close > pos)
                    {
                        close++;
                        string Rep = "";
                        if (pos > 0)
                        {
                            Rep = value.Substring(0, pos);
                        }
                        if (close > pos)
                        {
                            Rep += value.Substring(close, value.Length - close);
                        }

                        value = Rep;
                        close = value.ToString().IndexOf(">");
                    }
                    close = value.ToString().IndexOf("<");
                    if (close > 0)
                    {
                        value = value.Substring(0, close);
                    }


                    
                }
                return value.Trim();
            }
        #endregion

    #endregion

    #region "Change for Detail File"
        /// <summary>
        /// Builds an XML field list for the browser-side prefill script from the client's CIN, then
        /// passes it to send_value as a JavaScript string once the page renders. The client row
        /// comes from joining the client view with tblMCA610000 on client and company. If no row is
        /// found, the click does nothing.
        /// </summary>
        protected void btnPrefill_Click(object sender, EventArgs e)
        {
            clsDBOperation objDBOperation = new clsDBOperation();
            // ClientId goes through Convert.ToInt32, so only a number is placed in the SQL, and
            // quotes in CompID are doubled so the value stays inside its literal.
            DataSet dSCin = objDBOperation.GetDataSet("select * from dbo.vwclientmaster CM " +
                                            "LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID " +
                                            " WHERE CM.nClientId=" + Convert.ToInt32(Session["ClientId"]).ToString() + " AND CM.uCompID='" + Session["CompID"].ToString().Replace("'", "''") + "' ");
            if (dSCin.Tables[0].Rows.Count == 0)
            {
                return;
            }
            // A DBNull sCIN turns into an empty string through ToString, and an empty companyID is
            // then sent.
            string CIN = dSCin.Tables[0].Rows[0]["sCIN"].ToString();
            string post = "";
            try
            {
                // Resolving "." against the request URL gives the folder of this page, and
                // removing "Forms/" gives the folder above it. A page under /app/Forms/ yields
                // /app/. Replace removes every occurrence, not only the last one.
                string filePath = new Uri(Request.Url, ".").OriginalString;
                filePath = filePath.Replace("Forms/", "");
                // This builds the field list the browser script fills on the registry form.
                // companyID carries the CIN, and the Dalsanex fields carry the session context.
                // Every value is escaped as an XML attribute.
                post = "<Forms><URL value=\"http://www.mca.gov.in/mcafoportal/viewSignatoryDetails.do\" Type=\"EX\">";
                    post += "<Field name=\"companyID\" value=\"" + XmlAttributeValue(CIN) + "\" Form=\"signatoryForm\" Type=\"TXCHNG\"/>";
                post += "<Field name=\"DalsanexUserId\" value=\"" + XmlAttributeValue(HttpContext.Current.Session["UserId"]) + "\" Form=\"signatoryForm\" Type=\"Value\"/>";
                post += "<Field name=\"DalsanexClientId\" value=\"" + XmlAttributeValue(HttpContext.Current.Session["ClientId"]) + "\" Form=\"signatoryForm\" Type=\"Value\"/>";
                post += "<Field name=\"DalsanexCompID\" value=\"" + XmlAttributeValue(HttpContext.Current.Session["CompID"].ToString()) + "\" Form=\"signatoryForm\" Type=\"Value\"/>";
                post += "<Field name=\"DalsanexFinYear\" value=\"" + XmlAttributeValue(Session["FinYear"].ToString()) + "\" Form=\"signatoryForm\" Type=\"Value\"/>";
                post += "<Field name=\"weburl\" value=\"" + XmlAttributeValue(filePath) + "\" Form=\"signatoryForm\" Type=\"Value\"/></URL>";
                post += "</Forms>";
                if (post != "")
                {
                    // The key Stop names this startup script for the page's ScriptManager. The XML
                    // is escaped for a single-quoted JavaScript literal, so its quotes and angle
                    // brackets are written as escapes.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Stop", "send_value('" + EncodeJsString(post) + "');", true);
                    post = "";
                }
            }
            catch (Exception)
            {
                // Any exception while building the list, such as a missing session value,
                // registers no script.
                post = "";
            }
        }

        /// <summary>
        /// Null becomes an empty string. Anything else is turned into text with ToString, and
        /// SecurityElement.Escape replaces &lt;, &gt;, &amp;, " and ' with XML entities.
        /// </summary>
        private static string XmlAttributeValue(object value)
        {
            return value == null ? "" : SecurityElement.Escape(value.ToString());
        }

        private static string EncodeJsString(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '<': sb.Append("\\u003c"); break;
                    case '>': sb.Append("\\u003e"); break;
                    default:
                        if (c < ' ' || c == '\u2028' || c == '\u2029')
                        {
                            sb.AppendFormat("\\u{0:x4}", (int)c);
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.ToString();
        }
    #endregion

        /// <summary>
        /// Opens the import settings page with the Director type, encoded the same way as the
        /// Action values.
        /// </summary>
        protected void btnROC_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Forms/frmImportSetting.aspx?Type=" + objDecode.QueryStringEncode("Director") + "");
        }
}
