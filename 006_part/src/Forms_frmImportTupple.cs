/// <summary>
/// Lists the rows of one form table for a chosen source year and copies the ticked rows into a
/// destination year, all through the stored procedure spTuppleImport. Page_Load checks the session,
/// fills the form and year lists, and may preselect a form from the query string. FillGrid then
/// binds the rows, and SetGridStyle and SetCss style the grid from codes in its header text.
/// BtnImportFrm_Click sends the ticked row ids with the destination year and reloads the grid when
/// the procedure reports success. Every database call reuses the one Hashtable hst, cleared and
/// refilled each time.
/// </summary>
public class Forms_frmImportTupple : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
 protected System.Web.UI.WebControls.Label Label1;
 protected System.Web.UI.WebControls.Literal ltMessage;
 protected System.Web.UI.HtmlControls.HtmlTable tblMessage;
 protected System.Web.UI.WebControls.DropDownList ddlForm;
 protected System.Web.UI.UpdateProgress UpdProgress;
 protected System.Web.UI.UpdatePanel UpdatePanel1;
 protected System.Web.UI.WebControls.LinkButton lnkBack2;
 protected System.Web.UI.WebControls.DropDownList DDLYear;
 protected System.Web.UI.WebControls.DropDownList DDLDestYr;
 protected System.Web.UI.WebControls.Button BtnImportFrm;
 protected System.Web.UI.WebControls.GridView Grdtupple;
 protected System.Web.UI.HtmlControls.HtmlGenericControl div2;
 protected System.Web.UI.UpdatePanel upDataView;
 protected void Page_Load(object sender, System.EventArgs e) {
  // The redirect fires only when all four session values are missing, because the tests are joined
  // with &&.
  if ((Session["CompID"] == null) && (Session["IsConsolidated"] == null) && (Session["UserId"] == null) && (Session["FinYear"] == null)) {
   Response.Redirect("Home.aspx");
   return;
  }
  // A client must be chosen before this page can run.
  if (Session["ClientId"] == null) {
   Response.Redirect("frmSelectClientMaster.aspx");
   return;
  }
  // Runs only on the first request, so later postbacks keep the user's list choices.
  if (!IsPostBack) {
   tblMessage.Visible = false;
   // hst is shared by every call in the page, so it is cleared first to keep keys from an earlier
   // call out of this one.
   hst.Clear();
   hst.Add("Action", "GetTuppleName");
   hst.Add("uCompID", Session["CompID"].ToString());
   hst.Add("nClientId", Session["ClientId"].ToString());
   hst.Add("sCYear", Session["FinYear"].ToString());
   hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
   // The lists show DisplayNameNew and carry TableName as their value, and FillGrid and the import
   // send that value as TableName.
   objOp.FillDropDownList(ddlForm, "spTuppleImport", System.Data.CommandType.StoredProcedure, hst, "DisplayNameNew", "TableName");
   clsGeneralInfo objGenInfo = new clsGeneralInfo();
   // Both year lists are filled before FillGrid runs on first load, so that first grid uses
   // DDLYear's filled value.
   objGenInfo.FillYearDDL(DDLDestYr, "b");
   objGenInfo.FillYearDDL(DDLYear, "b");
   if (Request.QueryString["frmId"] != null) {
    sXml = Request.QueryString["frmId"].ToString();
    // frmId carries only the part after "tblMCA", so frmId=100100 selects the item whose value is
    // "tblMCA100100". If no item has that value, IndexOf gets null and returns -1.
    ddlForm.SelectedIndex = ddlForm.Items.IndexOf(ddlForm.Items.FindByValue("tblMCA" + sXml));
    FillGrid();
   }
   lnkBack2.Visible = false;
   // PfrmId shows the back link and stores the id that lnkBack2_Click returns to.
   if (Request.QueryString["PfrmId"] != null) {
    sXml2 = Request.QueryString["PfrmId"].ToString();
    lnkBack2.CausesValidation = false;
    lnkBack2.Visible = true;
    lnkBack2.CommandArgument = Request.QueryString["PfrmId"].ToString();
   }
  }
 }
 protected void ddlForm_SelectedIndexChanged(object sender, System.EventArgs e) {
  FillGrid();
 }
 protected void DDLYear_SelectedIndexChanged(object sender, System.EventArgs e) {
  FillGrid();
 }
 /// <summary>
 /// Reads the source year first and sends it as "flag", so the rows listed belong to DDLYear's
 /// year.
 /// </summary>
 private void FillGrid() {
  string sYear = DDLYear.SelectedValue.ToString();
  if ((Session["CompID"] == null) && (Session["IsConsolidated"] == null) && (Session["UserId"] == null) && (Session["FinYear"] == null)) {
   Response.Redirect("Home.aspx");
   return;
  }
  if (Session["ClientId"] == null) {
   Response.Redirect("frmSelectClientMaster.aspx");
   return;
  }
  // Only forms whose text contains "(Tuple)" after the first character are listed. "Shares
  // (Tuple)" gives a position above 0 and qualifies. Text that starts with "(Tuple)" gives 0 and
  // clears the grid instead.
  if (ddlForm.SelectedItem.Text.IndexOf("(Tuple)") > 0) {
   hst.Clear();
   hst.Add("Action", "GettuppleRecord");
   hst.Add("TableName", ddlForm.SelectedValue);
   hst.Add("uCompID", Session["CompID"].ToString());
   hst.Add("nClientId", Session["ClientId"].ToString());
   hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
   hst.Add("sCYear", Session["FinYear"].ToString());
   hst.Add("flag", sYear);
   ds = objOp.GetDataSet("spTuppleImport", System.Data.CommandType.StoredProcedure, hst);
   Grdtupple.DataSource = ds.Tables[0];
   Grdtupple.DataBind();
   // When rows come back, the grid sits in a 750 by 350 pixel scroll box and its columns are
   // styled. The header row exists only after DataBind, so SetGridStyle must run after it.
   if (ds.Tables[0].Rows.Count > 0) {
    string[] Arrpivot = new string[9] {"tblMCA100100_DetailsOfEveryClassOfShareCapital",
     "tblMCA101600_DetailsOfEveryClassOfShareCapitalIssuedDuringPeriod",
     "tblMCA101600_DetailsOfEveryClassOfDebenture",
     "tblMCA400700_DetailsOfAmalgamation",
     "tblMCA400900_DetailsOfPrimarySegments",
     "tblMCA401300_DetailsOfSubsidiaries",
     "tblMCA401500_DetailsOfInvestmentsInAssociates",
     "tblMCA401600_DetailsOfInvestmentsInJointVentures",
     "vwDirector402300"};
    System.Collections.ArrayList mylist = new System.Collections.ArrayList(Arrpivot);
    if (mylist.Contains(ddlForm.SelectedValue.ToString())) {
     div2.Style["width"] = "750px";
     div2.Style["height"] = "350px";
     div2.Style["overflow"] = "scroll";
    } else {
     div2.Style["width"] = "750px";
     div2.Style["height"] = "350px";
     div2.Style["overflow"] = "scroll";
    }
    SetGridStyle();
   } else {
    // When no rows come back, the box grows to full size with no scrolling.
    div2.Style["width"] = "100%";
    div2.Style["height"] = "100%";
    div2.Style["overflow"] = "none";
   }
  } else {
   div2.Style["width"] = "100%";
   div2.Style["height"] = "100%";
   div2.Style["overflow"] = "none";
   // Binding null empties the grid, so rows from a form chosen earlier do not stay on screen.
   Grdtupple.DataSource = null;
   Grdtupple.DataBind();
  }
 }
 private void SetGridStyle() {
  // Each header holds parts split by 'æ': the label, then a value type, then an optional third
  // part. For example "Amountæmonetary" shows "Amount" and right-aligns the column. A header whose
  // first part is empty is left as it is.
  System.Web.UI.WebControls.GridViewRow trHeader = Grdtupple.HeaderRow;
  if (trHeader != null) {
   for (int j = 0; j < trHeader.Cells.Count; j++) {
    // The text is HTML-decoded first, so the 'æ' split and the label work on plain characters.
    string str1 = Server.HtmlDecode(trHeader.Cells[j].Text).ToString();
    string[] strhdr = str1.Split('æ');
    if (strhdr[0].ToString() != "") {
     trHeader.Cells[j].Text = strhdr[0].ToString();
     if (strhdr.Length > 1) {
      string aligncss = "";
      if (strhdr.Length > 2) {
       aligncss = strhdr[2].ToString() == "1" ? "" : "";
      }
      if (strhdr[1].ToLower() == "monetary") {
       SetCss(Grdtupple, j, System.Web.UI.WebControls.HorizontalAlign.Right, "", "", aligncss);
      } else if (strhdr[1].ToLower() == "shares") {
       SetCss(Grdtupple, j, System.Web.UI.WebControls.HorizontalAlign.Right, "", "", aligncss);
      } else if (strhdr[1].ToLower() == "pershare") {
       SetCss(Grdtupple, j, System.Web.UI.WebControls.HorizontalAlign.Right, "", "", aligncss);
      } else if (strhdr[1].ToLower() == "date") {
       SetCss(Grdtupple, j, System.Web.UI.WebControls.HorizontalAlign.Right, "", "", aligncss);
      } else if (strhdr[1].ToLower() == "pure") {
       SetCss(Grdtupple, j, System.Web.UI.WebControls.HorizontalAlign.Right, "", "", aligncss);
      } else if (strhdr[1].ToLower() == "decimal") {
       SetCss(Grdtupple, j, System.Web.UI.WebControls.HorizontalAlign.Right, "", "", aligncss);
      }
     }
    }
   }
  }
 }
 /// <summary>
 /// Sets the alignment and CSS class of one column in every data row. A suffix or prefix is added
 /// only to cells that are not "&amp;nbsp;", the text GridView shows for an empty cell. Each call
 /// in this class passes empty suffix and prefix, so cell text stays as it is.
 /// </summary>
 private void SetCss(System.Web.UI.WebControls.GridView gvSetCss, int ColumnId, System.Web.UI.WebControls.HorizontalAlign HA, string surfix, string prefix, string CssName) {
  for (int i = 0; i < gvSetCss.Rows.Count; i++) {
   gvSetCss.Rows[i].Cells[ColumnId].HorizontalAlign = HA;
   gvSetCss.Rows[i].Cells[ColumnId].CssClass = CssName;
   if (surfix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;") {
    gvSetCss.Rows[i].Cells[ColumnId].Text = gvSetCss.Rows[i].Cells[ColumnId].Text + surfix;
   }
   if (prefix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;") {
    gvSetCss.Rows[i].Cells[ColumnId].Text = prefix + gvSetCss.Rows[i].Cells[ColumnId].Text;
   }
  }
 }
 protected void BtnImportFrm_Click(object sender, System.EventArgs e) {
  // Builds a list of ids from the ticked rows. Ids 4 and 9 give "4,9,". Each row must contain a
  // CheckBox "chkOne" and a HiddenField "HdnID".
  for (int i = 0; i < Grdtupple.Rows.Count; i++) {
   if (((System.Web.UI.WebControls.CheckBox)Grdtupple.Rows[i].FindControl("chkOne")).Checked) {
    string getid = ((System.Web.UI.WebControls.HiddenField)Grdtupple.Rows[i].FindControl("HdnID")).Value;
    IDS = IDS + getid + ",";
   }
  }
  if (IDS == "") {
   tblMessage.Visible = true;
   ltMessage.Text = "Data not Import !";
   return;
  }
  hst.Clear();
  hst.Add("Action", "DATASAVED");
  hst.Add("uCompID", Session["CompID"].ToString());
  hst.Add("nClientId", Session["ClientId"].ToString());
  hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
  hst.Add("TableName", ddlForm.SelectedValue);
  // The rows are written into the year chosen in DDLDestYr, not the year the grid was loaded for.
  hst.Add("DescsFinYear", DDLDestYr.SelectedValue.ToString());
  hst.Add("uInsertBy", Session["UserId"].ToString());
  // The trailing comma is dropped before sending. With no row ticked the method has already
  // returned above.
  hst.Add("nId", IDS.Substring(0, IDS.Length - 1));
  ds = objOp.GetDataSet("spTuppleImport", System.Data.CommandType.StoredProcedure, hst);
  // Success is read from column "comp" of the first result row. The grid is then reloaded to show
  // the state after the import.
  if (ds.Tables[0].Rows[0]["comp"].ToString().ToLower() == "true") {
   tblMessage.Visible = true;
   ltMessage.Text = "Data Import Successfully !";
   FillGrid();
  } else {
   tblMessage.Visible = true;
   ltMessage.Text = "Data not Import !";
  }
 }
 protected void Grdtupple_RowCreated(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e) {
  // Hides the third cell in each row, header included, whenever a row has more than two cells.
  if (e.Row.Cells.Count > 2) {
   e.Row.Cells[2].Visible = false;
  }
 }
 protected void lnkBack2_Click(object sender, System.EventArgs e) {
  // Returns to the form named by the PfrmId id that Page_Load stored in CommandArgument.
  Response.Redirect("~/Forms/frmexbace.aspx?frmId=" + lnkBack2.CommandArgument);
 }
 protected System.Web.Profile.DefaultProfile Profile {
  get {
   return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
  }
 }
 protected ASP.global_asax ApplicationInstance {
  get {
   return ((ASP.global_asax)(this.Context.ApplicationInstance));
  }
 }
 clsDBOperation objOp = new clsDBOperation();
 /// <summary>
 /// The parameter table shared by every spTuppleImport call in this page.
 /// </summary>
 System.Collections.Hashtable hst = new System.Collections.Hashtable();
 System.Data.DataSet ds = new System.Data.DataSet();
 /// <summary>
 /// Starts empty for each page instance, and only BtnImportFrm_Click fills it.
 /// </summary>
 string IDS = "";
 string sXml2 = "";
 string sXml = "";
}
