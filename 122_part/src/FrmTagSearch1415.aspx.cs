/*
 * Lets a user search taxonomy tags by a chosen field and match mode, list the matching rows in a
 * paged grid, open a popup with one tag's properties, or jump to the data-entry form that holds a
 * tag. Every search goes through fillRepeaterSearch. It first asks spRunQuery1415 for a form id
 * for the session's company, client, year and consolidation flag. It then runs spSearch1415 and
 * drops the rows of one pair of form ids or the other, depending on that answer. The last search
 * term is kept in the hidden field oldsearch so paging repeats it, and the shared Hashtable hst is
 * cleared before each parameter set.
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
using System.Data.SqlClient;
using DbLayer;
using BLayer;

public partial class Forms_FrmTagSearch1415 : System.Web.UI.Page
{
    #region Object Declaration
    /// <summary>
    /// Parameter bag reused by every stored-procedure call on the page; each caller clears it first
    /// so keys from an earlier call never reach the next one.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsDBOperation objOp = new clsDBOperation();

    /// <summary>
    /// Holds the latest spSearch1415 result; fillRepeaterSearch and GrdFormSelection_RowCommand
    /// both overwrite it.
    /// </summary>
    DataSet ds = new DataSet();
    #endregion

    #region Pageload

    protected void Page_Load(object sender, EventArgs e)
    {
        // Session checks run in order. A missing company opens the start page in the parent frame
        // via script, while a missing client or year redirects within the frame; the search below
        // needs all four values.
        if (Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        if (Session["ClientId"] == null)
        {
             Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        if (!IsPostBack)
        {
            // The first request binds the grid once with a tab character as the term, before the
            // user has typed anything.
            fillRepeaterSearch("\t");
            lblGrdMsg.Visible = false;         
        }
    }

    /// <summary>
    /// Builds a LIKE pattern from svalue and DDLSearchwith, runs the search, filters the rows, then
    /// binds GrdFormSelection or shows the no-records message.
    /// </summary>
    private void fillRepeaterSearch(string svalue)
    {
        hst.Clear();
        hst.Add("Action", "formid");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        DataSet ds11 = objOp.GetDataSet("spRunQuery1415", CommandType.StoredProcedure, hst);
            
        string smatch = "";

        // Pattern per mode, for svalue "abc": 1 gives "abc%", 2 gives "%abc", 3 gives "abc"
        // exactly, and 0 gives "%abc%". Any other value leaves the pattern empty.
        if (DDLSearchwith.SelectedValue == "1")
        {
            smatch = svalue + '%';
        }

        if (DDLSearchwith.SelectedValue == "2")
        {
            smatch = '%' + svalue;
        }

        if (DDLSearchwith.SelectedValue == "3")
        {
            smatch = svalue;
        }

        if (DDLSearchwith.SelectedValue == "0")
        {
            smatch = '%' + svalue + '%';
        }

        hst.Clear();
        // The CA taxonomy uses its own search action; FieldName tells the procedure which column
        // to match.
        if (Session["Taxonomy"].ToString() == "CA")
        {
            hst.Add("Action", "SearchCA");
        }
        else
        {
            hst.Add("Action", "Search");
        }
        hst.Add("FieldName", DDLtag.SelectedValue);
        hst.Add("sFinYear", Session["FinYear"].ToString());
        hst.Add("TagSearch", smatch);
        ds = objOp.GetDataSet("spSearch1415", CommandType.StoredProcedure, hst);
        DataTable dtnew = new DataTable();

        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            // The first cell of the first table from spRunQuery1415 decides which two form ids are
            // excluded. If it equals "100300", rows with formid 10030011 and 100300111 are
            // removed; otherwise rows with formid 100300 and 100301 are removed.
            if (ds11.Tables[0].Rows[0][0].ToString() == "100300")
            {
                // CopyToDataTable throws on an empty row set, so the Select is counted first. When
                // every row is filtered out, dtnew stays an empty table and the no-records branch
                // runs.
                if (ds.Tables[0].Select("formid<>10030011 and formid<>100300111").Count() > 0)
                {
                    dtnew = ds.Tables[0].Select("formid<>10030011 and formid<>100300111").CopyToDataTable();
                }
            }
            else
            {
                if (ds.Tables[0].Select("formid<>100300 and formid<>100301").Count() > 0)
                {
                     dtnew = ds.Tables[0].Select("formid<>100300 and formid<>100301").CopyToDataTable();
                }
            }
               
        }

        if (dtnew.Rows.Count > 0)
        {
            lblGrdMsg.Visible = false;

            GrdFormSelection.DataSource = dtnew;
            GrdFormSelection.DataBind();
        }
        else
        {
            // Binding a single blank row makes the GridView render its header; that row is then
            // hidden and the message shown.
            ds.Tables[0].Clear();
            ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
            GrdFormSelection.DataSource = ds.Tables[0];
            GrdFormSelection.DataBind();
            GrdFormSelection.Rows[0].Visible = false;
            lblGrdMsg.Visible = true;
            lblGrdMsg.Text = "No Records Found !";
        }
    }
    #endregion

    /// <summary>
    /// Sends the user to the form that holds the clicked tag, passing the form id, a parent form id
    /// (PfrmId) when one is derived, and the tag id. Response.Redirect ends the request, so only
    /// the first redirect reached takes effect.
    /// </summary>
    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        string frmId = "";
        frmId = ((ImageButton)(sender)).CommandArgument.ToString();
        string frmIdold = ((ImageButton)(sender)).Attributes["test"];
        string TagId = ((ImageButton)(sender)).Attributes["tagid"];
        string frmPart = "_Part";
        string frmD = "_D";

        if (Session["Taxonomy"].ToString() == "CA")
        {
            // Parent id for CA ids depends on length. For 6 digits ending in a non-zero character,
            // e.g. "123456", the parent is "123450". For 7 digits the seventh character is checked
            // and the parent is again the first five characters plus "0". For 9 digits the seventh
            // character is checked and the parent is the first eight. For 8 and 10 digits the
            // parent is always the id minus its last character, and any other length uses the
            // first five plus "0".
            if (frmId.Length == 6)
            {
                if (frmId.Substring(5, 1) == "0")
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + frmId + "&TagId=" + TagId);
                }
                else
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + frmId + "&PfrmId=" + frmId.Substring(0, 5) + "0"+ "&TagId=" + TagId); 
                }
            }
            else if (frmId.Length == 7)
            {
                if (frmId.Substring(6, 1) == "0")
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + frmId + "&TagId=" + TagId);
                }
                else
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + frmId + "&PfrmId=" + frmId.Substring(0, 5) + "0" + "&TagId=" + TagId);
                }
            }
            else if (frmId.Length == 9)
            {
                if (frmId.Substring(6, 1) == "0")
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + frmId + "&TagId=" + TagId);
                }
                else
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + frmId + "&PfrmId=" + frmId.Substring(0,8) + "&TagId=" + TagId);
                }
            }
            else if (frmId.Length == 8)
            {
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + frmId + "&PfrmId=" + frmId.Substring(0,7) + "&TagId=" + TagId);
                }
            }
            else if (frmId.Length == 10)
            {
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + frmId + "&PfrmId=" + frmId.Substring(0, 9) + "&TagId=" + TagId);
                }
            }
            else
            {
                Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + frmId + "&PfrmId=" + frmId.Substring(0, 5) + "0" + "&TagId=" + TagId);
            }
        }

        else
        {
            // For 2010-2011 the form id comes from the button's test attribute instead of
            // CommandArgument, with "tblMCA" stripped. Ids containing "_D" also pass their first
            // six characters as the parent.
            if (Session["Finyear"].ToString() == "2010-2011")
            {
                if (frmIdold.Contains(frmD))
                {
                    frmId = frmIdold.Replace("tblMCA","");
                    Response.Redirect("frmexbace.aspx?frmId=" + frmId + "&PfrmId=" + frmId.Substring(0,6));
                }
                else if (frmIdold.Contains(frmPart))
                {
                    frmId = frmIdold.Replace("tblMCA", "");
                    Response.Redirect("frmexbace.aspx?frmId=" + frmId);
                }
                else
                {
                    frmId = frmIdold;
                    Response.Redirect("frmexbace.aspx?frmId=" + frmId);
                }
            }
            else
            {
                // A six-character id whose last character is "0" is opened as its own form with no
                // PfrmId, except 400410, which is handled with its siblings below.
                if (frmId.Substring(5, 1) == "0" && frmId != "400410")
                {
                    Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + frmId + "&TagId=" + TagId);
                }
                else
                {
                    // 400417 opens its own page, and 400410 to 400416 share the parent "400400"
                    // (first four characters plus "00"). Any other id uses its first five
                    // characters plus "0", e.g. "400325" gives "400320".
                    if (frmId == "400417")
                    {
                        Response.Redirect("frmSYNew400400_DirectorsSigningBoardReport.aspx?frmId=" + frmId + "&PfrmId=" + frmId.Substring(0, 4) + "00" + "&TagId=" + TagId);
                    }
                    else if (frmId == "400410" || frmId == "400411" || frmId == "400412" || frmId =="400413" || frmId == "400414" || frmId =="400415" || frmId =="400416")
                    {
                        Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + frmId + "&PfrmId=" + frmId.Substring(0, 4) + "00" + "&TagId=" + TagId);
                    }
                    else
                    {
                        Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + frmId + "&PfrmId=" + frmId.Substring(0,5) + "0" + "&TagId=" + TagId);
                    }
               }
            }
        }
    }

    /// <summary>
    /// A new search starts at the first page and saves the trimmed term in oldsearch, so later
    /// paging repeats this term even if the text box is edited.
    /// </summary>
    protected void BtnSearch_Click(object sender, EventArgs e)
    {
        GrdFormSelection.PageIndex = 0;
        oldsearch.Value = txtSearch.Text.Trim();
        fillRepeaterSearch(oldsearch.Value);
    }
    protected void GrdFormSelection_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The grid keeps no data between postbacks, so the new page index is set and the whole
        // search is rerun with the saved term.
        GrdFormSelection.PageIndex = e.NewPageIndex;
        fillRepeaterSearch(oldsearch.Value);
    }
    protected void GrdFormSelection_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The command name is compared case-insensitively; the command argument is the tag's id,
        // passed to the Properties action.
        if (e.CommandName.ToLower() == "showproperty")
        {
            string nID = e.CommandArgument.ToString();

            hst.Clear();
            if (Session["Taxonomy"].ToString() == "CA")
            {
                hst.Add("Action", "PropertiesCA");
            }
            else
            {
                hst.Add("Action", "Properties");
            }
            hst.Add("sFinYear", Session["FinYear"].ToString());
            hst.Add("nID", nID);
            ds = objOp.GetDataSet("SpSearch1415", CommandType.StoredProcedure, hst);
            if (ds.Tables[0].Rows.Count > 0)
            {
                lblElemntName.Text = ds.Tables[0].Rows[0]["Label"].ToString();
                lblDefn.Text = ds.Tables[0].Rows[0]["Name"].ToString();
                lblAbs.Text = ds.Tables[0].Rows[0]["AbstractNew"].ToString();
                lblPrefx.Text = ds.Tables[0].Rows[0]["NSPrefix"].ToString();
                // The text "NotNegative" is removed from the data type name before display.
                lblDType.Text = ds.Tables[0].Rows[0]["DataType"].ToString().Replace("NotNegative", "");
                lblBalType.Text = ds.Tables[0].Rows[0]["BalanceType"].ToString();
                lblPerdType.Text = ds.Tables[0].Rows[0]["PeriodType"].ToString();
                lblSubst.Text = ds.Tables[0].Rows[0]["ElementType"].ToString();
            }
            // The popup opens even when no row came back; the labels then keep whatever text they
            // already held.
            mpdaddSlab.Show();
        }
    }
}
