/*
 * Saves mappings between imported group or ledger names, or stock group and item names, and this
 * application's own labels. On the first request Page_Load binds the grid to whichever session
 * table holds more rows, with the modulename query value choosing account or stock tables, and
 * GrdTallyImportSetting_RowDataBound fills and may lock each row's label dropdown. imgAction_Click
 * and imgUpdate_Click then walk the grid rows, skip unmapped ones, and pass one
 * ClsTallyImportSettingEntity per mapped row to sdshTallyImportSetting_IU, stopping at the first
 * error. The name fields are shared across a loop's iterations, and the remaining handlers clear
 * Session["LablingSettings"] and redirect.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class Forms_TallyImportSetting : System.Web.UI.Page
{
    /// <summary>
    /// Recreated for every saved row in the click handlers and used only as the target of
    /// sdshTallyImportSetting_IU.
    /// </summary>
    ClsTallyImportSetting objclsTallyImportSetting;
    /// <summary>
    /// Rebuilt per row, so a row's entity carries nothing from the previous row except the shared
    /// name fields below.
    /// </summary>
    ClsTallyImportSettingEntity objclsTallyImportSettingEntity;

    /// <summary>
    /// These two receive the out values of each save; a non-empty _strErrMsg ends the row loop.
    /// </summary>
    string _strErrMsg = "";
    string _strMsgType = "";
    /// <summary>
    /// These four hold the names read from the latest G or A row; they are set only for matching
    /// rows and not cleared per row, so within one click a later A row still sends the group names
    /// of an earlier G row, and a G row sends the account names of an earlier A row.
    /// </summary>
    string GroupName = "";
    string TallyGroupName = "";
    string AccountName = "";
    string TallyAccountName = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request; returning false from the client script stops the postback, so
        // btnBack_Click is not reached from a browser that runs the script.
        btnBack.OnClientClick = "javascript:history.back();return false;";
        // The name fields start empty for each request before any handler reads them.
        GroupName = "";
        TallyGroupName = "";
        AccountName = "";
        TallyAccountName = "";
        // Binding happens only on the first GET; on postbacks the grid recreates its rows from
        // view state, and those are the rows the click handlers iterate.
        if (!(Page.IsPostBack))
        {
             
            // Conditional mode refreshes the panel only when one of its triggers or child
            // postbacks fires, not on every async postback of the page.
            uPanel.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Conditional;
            // modulename=ACC selects the account tables; any other value, including a missing one,
            // selects the stock tables.
            if (Request.QueryString["modulename"] == "ACC")
            {
                if ((Session["xml_AccountGroup"] != null || Session["xml_AccountName"] != null))
                {
                    GrdTallyImportSetting.DataSource = null;
                    // A table missing from session stays an empty new DataTable with zero rows, so
                    // the count comparison below needs no null checks.
                    DataTable Account=new DataTable();
                    DataTable AccountGroup = new DataTable();
                    if (Session["xml_AccountName"]!=null)
                        Account = (DataTable)(Session["xml_AccountName"]);
                    if (Session["xml_AccountGroup"]!=null)
                        AccountGroup = (DataTable)(Session["xml_AccountGroup"]);

                    // The grid shows whichever table has more rows, and a tie goes to the
                    // account-name table: 5 groups and 5 accounts binds Account, 6 groups and 5
                    // accounts binds AccountGroup.
                    if (int.Parse(AccountGroup.Rows.Count.ToString()) > int.Parse(Account.Rows.Count.ToString()))
                    {
                        GrdTallyImportSetting.DataSource = AccountGroup;
                    }
                    else
                    {
                        GrdTallyImportSetting.DataSource = Account;
                    }
                   
                }
            }
            else
             {
                 GrdTallyImportSetting.DataSource = null;
                // Same choice as the ACC branch using the stock tables; the item table wins ties.
                if ((Session["xml_StockGroup"] != null || Session["xml_StockItem"] != null))
                {
                  DataTable Account = new DataTable();
                  DataTable AccountGroup = new DataTable();
                  if (Session["xml_StockItem"] != null)
                      Account = (DataTable)(Session["xml_StockItem"]);
                  if (Session["xml_StockGroup"] != null)
                      AccountGroup = (DataTable)(Session["xml_StockGroup"]);

                  if (int.Parse(AccountGroup.Rows.Count.ToString()) > int.Parse(Account.Rows.Count.ToString()))
                  {
                      GrdTallyImportSetting.DataSource = AccountGroup;
                  }
                  else
                  {
                      GrdTallyImportSetting.DataSource = Account;
                  }
                }
            }
            // When neither stock table is in session the source is null and the grid binds no
            // rows.
            GrdTallyImportSetting.DataBind();

        }
    }

    /// <summary>
    /// Clears the label settings from session and unbinds the grid before leaving for
    /// ImportFromTallyXML.aspx.
    /// </summary>
    protected void imgReset_Click(object sender, ImageClickEventArgs e)
    {
        Session["LablingSettings"] = null;
        GrdTallyImportSetting.DataSource = null;
        GrdTallyImportSetting.DataBind();
        Response.Redirect("ImportFromTallyXML.aspx");
    }
    /// <summary>
    /// Saves each mapped row in turn; rows with no selection or with "Not Applicable" fall into the
    /// empty branch and are skipped.
    /// </summary>
    protected void imgAction_Click(object sender, ImageClickEventArgs e)
    {
        uPanel.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Conditional;

        for (int nRowIndex = 0; nRowIndex < GrdTallyImportSetting.Rows.Count; nRowIndex++)
        {
            if (((DropDownList)GrdTallyImportSetting.Rows[nRowIndex].FindControl("ddlLabelName")).SelectedIndex == -1
                                       ||
                      (((DropDownList)GrdTallyImportSetting.Rows[nRowIndex].FindControl("ddlLabelName")).SelectedItem.Text).Trim() == "Not Applicable")
            {

            }
            else
            {
                if (((DropDownList)GrdTallyImportSetting.Rows[nRowIndex].FindControl("ddlLabelName")).SelectedIndex != -1)
                {
                    // Cells[3] is read as prefix-name split on '-': "G-Sundry" gives the group
                    // name "Sundry" with tabs removed, paired with Cells[1]. The text must contain
                    // a '-' because index 1 is read, and with more dashes only the first segment
                    // after the prefix is kept, so "G-A-B" gives "A".
                    if (GrdTallyImportSetting.Rows[nRowIndex].Cells[3].Text.Split('-')[0].ToString() == "G")
                    {
                        GroupName = GrdTallyImportSetting.Rows[nRowIndex].Cells[3].Text.Split('-')[1].ToString();
                        GroupName = GroupName.Replace("\t", "");
                        TallyGroupName = GrdTallyImportSetting.Rows[nRowIndex].Cells[1].Text;

                    }
                    else
                    {
                        // A rows set the account pair, taking the other name from Cells[2]
                        // instead; rows with any other prefix set neither pair.
                        if (GrdTallyImportSetting.Rows[nRowIndex].Cells[3].Text.Split('-')[0].ToString() == "A")
                        {
                            AccountName = GrdTallyImportSetting.Rows[nRowIndex].Cells[3].Text.Split('-')[1].ToString();
                            AccountName = AccountName.Replace("\t", "");
                            TallyAccountName = GrdTallyImportSetting.Rows[nRowIndex].Cells[2].Text;

                        }
                    }
                }

                objclsTallyImportSetting = new ClsTallyImportSetting();
                objclsTallyImportSettingEntity = new ClsTallyImportSettingEntity();
                // nAccModuleTypes is 0 for G rows and 1 for every other prefix, including rows
                // that set no name above.
                if (GrdTallyImportSetting.Rows[nRowIndex].Cells[3].Text.Split('-')[0].ToString() == "G")
                {
                    objclsTallyImportSettingEntity.nAccModuleTypes = 0;
                }
                else
                {
                    objclsTallyImportSettingEntity.nAccModuleTypes = 1;
                }
                // int.Parse throws on a missing or non-numeric nModuleid, which aborts the loop at
                // the first mapped row.
                objclsTallyImportSettingEntity.nAccModule = int.Parse(Request.QueryString["nModuleid"]);
                objclsTallyImportSettingEntity.sGroupName = GroupName;
                objclsTallyImportSettingEntity.sTallyGroupName = TallyGroupName;
                objclsTallyImportSettingEntity.sAccountName = AccountName;
                objclsTallyImportSettingEntity.sTallyAccountName = TallyAccountName;
                objclsTallyImportSettingEntity.nCapacity = 0;
                objclsTallyImportSettingEntity.nTallyCapacity = 0;
                // 7 for ACC and 8 for any other modulename, the same split that chose the grid
                // source in Page_Load.
                if (Request.QueryString["modulename"] == "ACC")
                {
                    objclsTallyImportSettingEntity.nModulemasterID = 7;
                }
                else
                {
                    objclsTallyImportSettingEntity.nModulemasterID = 8;
                }
                objclsTallyImportSettingEntity.Flag = 1;
                // The message type and error text from the save are shown to the user, and the
                // loop stops at the first row that returns an error text.
                objclsTallyImportSetting.sdshTallyImportSetting_IU(objclsTallyImportSettingEntity, out _strMsgType, out _strErrMsg);
                if (!string.IsNullOrEmpty(_strErrMsg))
                {
                    // JavaScriptStringEncode escapes quotes and line breaks so the message cannot
                    // end the alert's string literal; rows already passed to the save call before
                    // this one are not revisited.
                    ScriptManager.RegisterStartupScript(this, GetType(), "saveError", "alert('" + HttpUtility.JavaScriptStringEncode(_strMsgType + ": " + _strErrMsg) + "');", true);
                    return;
                }
                // Set after each row whose save returns no error text, so the panel is visible
                // once any row succeeds.
                uPanel.Visible = true;

            }
        }
    }
    /// <summary>
    /// Same row walk, skipping and error stop as imgAction_Click; the entity differs only in
    /// nBranchid being fixed at 1.
    /// </summary>
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        uPanel.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Conditional;
        for (int nRowIndex = 0; nRowIndex < GrdTallyImportSetting.Rows.Count; nRowIndex++)
        {
            if (((DropDownList)GrdTallyImportSetting.Rows[nRowIndex].FindControl("ddlLabelName")).SelectedIndex == -1
                                       ||
                      (((DropDownList)GrdTallyImportSetting.Rows[nRowIndex].FindControl("ddlLabelName")).SelectedItem.Text).Trim() == "Not Applicable")
            {

            }
            else
            {
                // Repeats the outer test, so inside this else it always holds.
                if (((DropDownList)GrdTallyImportSetting.Rows[nRowIndex].FindControl("ddlLabelName")).SelectedIndex != -1
                      &&
                      (((DropDownList)GrdTallyImportSetting.Rows[nRowIndex].FindControl("ddlLabelName")).SelectedItem.Text).Trim() != "Not Applicable")
                {
                    if (GrdTallyImportSetting.Rows[nRowIndex].Cells[3].Text.Split('-')[0].ToString() == "G")
                    {
                        GroupName = GrdTallyImportSetting.Rows[nRowIndex].Cells[3].Text.Split('-')[1].ToString();
                        GroupName = GroupName.Replace("\t", "");
                        TallyGroupName = GrdTallyImportSetting.Rows[nRowIndex].Cells[1].Text;

                    }
                    else
                    {
                        if (GrdTallyImportSetting.Rows[nRowIndex].Cells[3].Text.Split('-')[0].ToString() == "A")
                        {
                            AccountName = GrdTallyImportSetting.Rows[nRowIndex].Cells[3].Text.Split('-')[1].ToString();
                            AccountName = AccountName.Replace("\t", "");
                            TallyAccountName = GrdTallyImportSetting.Rows[nRowIndex].Cells[2].Text;

                        }
                    }
                }
                objclsTallyImportSetting = new ClsTallyImportSetting();
                objclsTallyImportSettingEntity = new ClsTallyImportSettingEntity();
                if (GrdTallyImportSetting.Rows[nRowIndex].Cells[3].Text.Split('-')[0].ToString() == "G")
                {
                    objclsTallyImportSettingEntity.nAccModuleTypes = 0;
                }
                else
                {
                    objclsTallyImportSettingEntity.nAccModuleTypes = 1;
                }

               
                objclsTallyImportSettingEntity.nBranchid = 1;
                objclsTallyImportSettingEntity.nAccModule = int.Parse(Request.QueryString["nModuleid"]);
                objclsTallyImportSettingEntity.sGroupName = GroupName;
                objclsTallyImportSettingEntity.sTallyGroupName = TallyGroupName;
                objclsTallyImportSettingEntity.sAccountName = AccountName;
                objclsTallyImportSettingEntity.sTallyAccountName = TallyAccountName;
                objclsTallyImportSettingEntity.nCapacity = 0;
                objclsTallyImportSettingEntity.nTallyCapacity = 0;
                if (Request.QueryString["modulename"] == "ACC")
                {
                    objclsTallyImportSettingEntity.nModulemasterID = 7;
                }
                else
                {
                    objclsTallyImportSettingEntity.nModulemasterID = 8;
                }
                objclsTallyImportSettingEntity.Flag = 1;
                objclsTallyImportSetting.sdshTallyImportSetting_IU(objclsTallyImportSettingEntity, out _strMsgType, out _strErrMsg);
                if (!string.IsNullOrEmpty(_strErrMsg))
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "saveError", "alert('" + HttpUtility.JavaScriptStringEncode(_strMsgType + ": " + _strErrMsg) + "');", true);
                    return;
                }
                uPanel.Visible = true;
            }
        }
    }
    /// <summary>
    /// Left empty; the click is handled by the client script assigned in Page_Load.
    /// </summary>
    protected void btnBack_Click(object sender, EventArgs e)
    {

       
    }
    /// <summary>
    /// Clears the label settings and moves on to Stock.aspx whether or not any row was saved.
    /// </summary>
    protected void btnFinish_Click(object sender, EventArgs e)
    {
        Session["LablingSettings"] = null;
        Response.Redirect("Stock.aspx");
         
    }
    /// <summary>
    /// Redirecting to this page makes a fresh GET, so Page_Load rebinds the grid from the session
    /// tables and any unsaved dropdown choices are dropped.
    /// </summary>
    protected void ImgBtnCancel_Click(object sender, ImageClickEventArgs e)
    {
        Response.Redirect("TallyImportSetting.aspx");
    }
    /// <summary>
    /// Runs once per bound row during the DataBind in Page_Load; header and footer rows are
    /// ignored.
    /// </summary>
    protected void GrdTallyImportSetting_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
           
            // A row counts as a group row when lblAccountGroupNameInTally has text, otherwise as
            // an item row when lblAccountNameInTally has text; rows with both labels empty are
            // left untouched.
            if (Request.QueryString["modulename"] == "ACC")
            {
                if (((Label)e.Row.FindControl("lblAccountGroupNameInTally")).Text != "")
                {
                    if (((DropDownList)e.Row.FindControl("ddlLabelName")) != null)
                    {
                        DropDownList ddlLabelName = (DropDownList)e.Row.FindControl("ddlLabelName");
                        ddlLabelName.DataSource = ReadLabel();
                        // The index is assigned before DataBind; ListControl keeps it pending and
                        // applies it once the items from ReadLabel are bound.
                        ddlLabelName.SelectedIndex = GetLabelSelectedIndex();
                        ddlLabelName.DataBind();

                        // Locks the dropdown once a label other than "Not Applicable" is
                        // preselected, so only rows still at "Not Applicable" can be changed by
                        // the user.
                        if (ddlLabelName.SelectedItem.Text != "Not Applicable")
                        {
                            ddlLabelName.Enabled = false;
                        }


                    }
                }
                else
                {
                    if (((Label)e.Row.FindControl("lblAccountNameInTally")).Text != "")
                    {
                        if (((DropDownList)e.Row.FindControl("ddlLabelName")) != null)
                        {
                            DropDownList ddlLabelName = (DropDownList)e.Row.FindControl("ddlLabelName");
                            ddlLabelName.DataSource = ReadLabel();
                            ddlLabelName.SelectedIndex = GetLabelSelectedIndex();
                            ddlLabelName.DataBind();
                            if (ddlLabelName.SelectedItem.Text != "Not Applicable")
                            {
                                ddlLabelName.Enabled = false; ;
                            }

                        }
                    }
                }
            }
            else
            {
                // This branch matches the ACC branch except that item rows call ReadLabel(1)
                // instead of ReadLabel().
                if (((Label)e.Row.FindControl("lblAccountGroupNameInTally")).Text != "")
                {
                    if (((DropDownList)e.Row.FindControl("ddlLabelName")) != null)
                    {
                        DropDownList ddlLabelName = (DropDownList)e.Row.FindControl("ddlLabelName");
                        ddlLabelName.DataSource = ReadLabel();
                        ddlLabelName.SelectedIndex = GetLabelSelectedIndex();
                        ddlLabelName.DataBind();

                        if (ddlLabelName.SelectedItem.Text != "Not Applicable")
                        {
                            ddlLabelName.Enabled = false;
                        }

                    }
                }
                else
                {
                    if (((Label)e.Row.FindControl("lblAccountNameInTally")).Text != "")
                    {
                        if (((DropDownList)e.Row.FindControl("ddlLabelName")) != null)
                        {
                            DropDownList ddlLabelName = (DropDownList)e.Row.FindControl("ddlLabelName");
                            // Only stock item rows pass 1 to ReadLabel; the three other row kinds
                            // call it with no argument.
                            ddlLabelName.DataSource = ReadLabel(1);
                            ddlLabelName.SelectedIndex = GetLabelSelectedIndex();
                            ddlLabelName.DataBind();
                            if (ddlLabelName.SelectedItem.Text != "Not Applicable")
                            {
                                ddlLabelName.Enabled = false; ;
                            }

                        }
                    }
                }
            }

        }
    }


}
