/*
 * Searches taxonomy tags for the current company, client and financial year and lists the matching
 * forms in a paged grid. From the grid a row can open a properties popup or jump to the data-entry
 * page for its form. Page_Load checks the session and runs a first search. BtnSearch_Click and
 * paging both call fillRepeaterSearch, using the term kept in the oldsearch hidden field.
 * imgEdit_Click turns the clicked tag id into a redirect whose target page and parent id depend on
 * the taxonomy and financial year.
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
using DbLayer;

public partial class Forms_FrmTagSearch1415 : System.Web.UI.Page
{
    #region "Controls"
    protected Label Label1;
    protected Label Label2;
    protected DropDownList DDLtag;
    protected Label lblsearch;
    protected TextBox txtSearch;
    protected RequiredFieldValidator RFV1;
    protected AjaxControlToolkit.ValidatorCalloutExtender VCE1;
    protected Label Label4;
    protected DropDownList DDLSearchwith;
    protected Button BtnSearch;
    protected HiddenField oldsearch;
    protected GridView GrdFormSelection;
    protected UpdatePanel UpdatePanel1;
    protected Label lblGrdMsg;
    protected HtmlGenericControl div2;
    protected HtmlTableCell txtheader;
    protected ImageButton btnClose;
    protected Label lblElemntName;
    protected Label lblDefn;
    protected Label lblAbs;
    protected Label lblPrefx;
    protected Label lblDType;
    protected Label lblBalType;
    protected Label lblPerdType;
    protected Label lblSubst;
    protected LinkButton lnkaddslab;
    protected AjaxControlToolkit.ModalPopupExtender mpdaddSlab;
    protected UpdatePanel updpopup;
    #endregion

    #region "Local Variable"
    /// <summary>
    /// Shared scratch objects reused by every query in the page. ASP.NET builds a new page object
    /// for each request, so nothing here survives between postbacks; only control state such as
    /// oldsearch does.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsDBOperation objOp = new clsDBOperation();
    DataSet ds = new DataSet();
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {

        // With no company id, the script opens the login page in the parent frame and return stops
        // the handler. The next two checks rely on Response.Redirect ending the response instead.
        if (Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
        }
        if (!IsPostBack)
        {
            // The first load searches for a tab character, wrapped by whatever match mode the
            // dropdown starts on. lblGrdMsg is hidden afterwards, so the "No Records Found" text
            // set inside fillRepeaterSearch never shows on the first view.
            fillRepeaterSearch("\t");
            lblGrdMsg.Visible = false;
        }
    }
    /// <summary>
    /// Makes two stored-procedure calls. The first ("formid") uses company, client, year and
    /// consolidation and yields one form id. The second searches the field picked in DDLtag. The
    /// first result only decides which formids are removed from the second before binding.
    /// </summary>
    private void fillRepeaterSearch(string svalue)
    {
        hst.Clear();
        hst.Add("Action", "formid");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        // Only the first cell of the first row of this result is read, in the check further down.
        DataSet dsformid = objOp.GetDataSet("spRunQuery1415", CommandType.StoredProcedure, hst);
        String sValue = "";

        {
            // The mode adds '%' around the term: "1" appends it, "2" prepends it, "3" leaves the
            // term bare and "0" wraps both sides, e.g. "abc" becomes "%abc%". Any other value
            // leaves sValue empty.
            if (DDLSearchwith.SelectedValue == "1")
            {
                sValue = svalue + '%';

            }
            if (DDLSearchwith.SelectedValue == "2")
            {
                sValue = '%' + svalue;
            }
            if (DDLSearchwith.SelectedValue == "3")
            {
                sValue = svalue;
            }
            if (DDLSearchwith.SelectedValue == "0")
            {
                sValue = '%' + svalue + '%';
            }
            // Cleared because the search call takes a different parameter set, and the keys from
            // the form-id call would otherwise be sent with it.
            hst.Clear();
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
            hst.Add("TagSearch", sValue);
            ds = objOp.GetDataSet("spSearch1415", CommandType.StoredProcedure, hst);
            // dt starts empty. If the search returns no rows, or the exclusion filter removes
            // every row, control falls through to the no-records branch.
            DataTable dt = new DataTable();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // When the form-id value is 100300, rows with formid 10030011 or 100300111 are
                // dropped; otherwise rows with formid 100300 or 100301 are dropped. The match
                // count is checked first because CopyToDataTable throws on an empty sequence of
                // rows.
                if (dsformid.Tables[0].Rows[0][0].ToString() == "100300")
                {
                    if ((ds.Tables[0].Select("formid<>10030011 and formid<>100300111")).Count() > 0)
                    {
                        dt = ds.Tables[0].Select("formid<>10030011 and formid<>100300111").CopyToDataTable();
                    }
                }
                else
                {
                    if ((ds.Tables[0].Select("formid<>100300 and formid<>100301")).Count() > 0)
                    {
                        dt = ds.Tables[0].Select("formid<>100300 and formid<>100301").CopyToDataTable();
                    }

                }

            }


            if (dt.Rows.Count > 0)
            {
                lblGrdMsg.Visible = false;
                GrdFormSelection.DataSource = dt;
                GrdFormSelection.DataBind();
            }
            else
            {
                // Clears the raw result and adds one blank row, so the grid still renders its
                // columns and header. That row is then hidden and the message label is shown in
                // its place.
                ds.Tables[0].Clear();
                ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
                GrdFormSelection.DataSource = ds.Tables[0];
                GrdFormSelection.DataBind();
                GrdFormSelection.Rows[0].Visible = false;
                lblGrdMsg.Visible = true;
                lblGrdMsg.Text = "No Records Found !";
            }

        }
    }
    /// <summary>
    /// The grid button carries the tag id in CommandArgument and two custom attributes, "test" and
    /// "tagid". Every branch redirects and forwards tagid as TagId so the target page can emphasise
    /// the matching field.
    /// </summary>
    protected void imgEdit_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        String sTagId = ((System.Web.UI.WebControls.ImageButton)sender).CommandArgument.ToString();
        String sValue = ((System.Web.UI.WebControls.ImageButton)sender).Attributes["test"];
        String sTagIdVAl = ((System.Web.UI.WebControls.ImageButton)sender).Attributes["tagid"];
        String sPart = "_Part";
        String sD = "_D";
        if (Session["Taxonomy"].ToString() == "CA")
        {
            // CA ids of length 6 are judged by their last character. "123450" opens as a parent
            // with no PfrmId. "123451" gets PfrmId "123450": its first five characters plus "0".
            if (sTagId.Length == 6)
            {
                if (sTagId.Substring(5, 1) == "0")
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sTagId + "&TagId=" + sTagIdVAl + "");

                }
                else
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sTagId + "&PfrmId=" + sTagId.Substring(0, 5) + "0" + "&TagId=" + sTagIdVAl + "");


                }

            }
            else if (sTagId.Length == 7)
            {
                // Length 7 checks the seventh character. A non-zero one still takes the parent
                // from the first five characters plus "0", not from the first six.
                if (sTagId.Substring(6, 1) == "0")
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sTagId + "&TagId=" + sTagIdVAl + "");

                }
                else
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sTagId + "&PfrmId=" + sTagId.Substring(0, 5) + "0" + "&TagId=" + sTagIdVAl + "");


                }
            }
            else if (sTagId.Length == 9)
            {
                // Length 9 also checks the seventh character, not the last. Otherwise the parent
                // is the first eight characters, e.g. "123456789" gives "12345678".
                if (sTagId.Substring(6, 1) == "0")
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sTagId + "&TagId=" + sTagIdVAl + "");
                }
                else
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sTagId + "&PfrmId=" + sTagId.Substring(0, 8) + "" + "&TagId=" + sTagIdVAl + "");

                }

            }
            else if (sTagId.Length == 8)
            {
                // Lengths 8 and 10 always pass a parent made by dropping the last character, e.g.
                // "12345678" gives "1234567".
                Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sTagId + "&PfrmId=" + sTagId.Substring(0, 7) + "" + "&TagId=" + sTagIdVAl + "");
            }
            else if (sTagId.Length == 10)
            {
                Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sTagId + "&PfrmId=" + sTagId.Substring(0, 9) + "" + "&TagId=" + sTagIdVAl + "");
            }
            else
            {
                // Any other length falls back to the first five characters plus "0".
                Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sTagId + "&PfrmId=" + sTagId.Substring(0, 5) + "0" + "&TagId=" + sTagIdVAl + "");

            }
        }
        else
        {
            // For 2010-2011 the target is frmexbace.aspx, and the id comes from the "test"
            // attribute rather than CommandArgument whenever it contains "_D" or "_Part".
            if (Session["Finyear"].ToString() == "2010-2011")
            {
                if (sValue.Contains(sD))
                {
                    // "tblMCA" is removed before use. For a "_D" value the parent is its first six
                    // characters after that removal.
                    sValue = sValue.Replace("tblMCA", "");
                    Response.Redirect("frmexbace.aspx?frmId=" + sValue + "&PfrmId=" + sValue.Substring(0, 6) + "");
                }
                else if (sValue.Contains(sPart))
                {
                    sValue = sValue.Replace("tblMCA", "");
                    Response.Redirect("frmexbace.aspx?frmId=" + sValue + "");

                }
                else
                {
                    sValue = sTagId;
                    Response.Redirect("frmexbace.aspx?frmId=" + sValue + "");
                }
            }
            else
            {
                // Ids whose sixth character is "0" open without a parent, except 400410. 400417
                // goes to the directors signing-board page, and 400410 to 400416 go to the general
                // page; both use parent "400400" (first four characters plus "00"). The rest use
                // the first five characters plus "0", e.g. "400423" gives "400420". The order
                // matters because 400410 also ends in "0".
                if (sTagId.Substring(5, 1) == "0" && sTagId != "400410")
                {
                    Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + sTagId + "&TagId=" + sTagIdVAl + "");
                }
                else if (sTagId == "400417")
                {
                    Response.Redirect("frmSYNew400400_DirectorsSigningBoardReport.aspx?frmId=" + sTagId + "&PfrmId=" + sTagId.Substring(0, 4) + "00" + "&TagId=" + sTagIdVAl + "");
                }
                else if (sTagId == "400410" || sTagId == "400411" || sTagId == "400412" || sTagId == "400413" || sTagId == "400414" || sTagId == "400415" || sTagId == "400416")
                {
                    Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + sTagId + "&PfrmId=" + sTagId.Substring(0, 4) + "00" + "&TagId=" + sTagIdVAl + "");
                }
                else
                {
                    
                    Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + sTagId + "&PfrmId=" + sTagId.Substring(0, 5) + "0" + "&TagId=" + sTagIdVAl + "");
                }
            }
        }
    }
    protected void BtnSearch_Click(object sender, EventArgs e)
    {
        // Goes back to the first page so a new, possibly shorter result set is not shown at an old
        // page index beyond its page count.
        GrdFormSelection.PageIndex = 0;
        // Saved in the hidden field so later paging reruns this search even if the textbox has
        // been edited since.
        oldsearch.Value = txtSearch.Text.Trim();
        fillRepeaterSearch(oldsearch.Value);

    }
    protected void GrdFormSelection_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The grid does not keep its data source across postbacks, so after moving to the new page
        // index the search runs again and rebinds.
        GrdFormSelection.PageIndex = e.NewPageIndex;
        fillRepeaterSearch(oldsearch.Value);

    }
    protected void GrdFormSelection_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The command name is lower-cased, so any casing of "showproperty" matches.
        if (e.CommandName.ToLower() == "showproperty")
        {
            String nID = e.CommandArgument.ToString();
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
            // If no row comes back, the labels keep whatever text they already had, and the popup
            // below still opens.
            if (ds.Tables[0].Rows.Count > 0)
            {
                lblElemntName.Text = ds.Tables[0].Rows[0]["Label"].ToString();
                lblDefn.Text = ds.Tables[0].Rows[0]["Name"].ToString();
                lblAbs.Text = ds.Tables[0].Rows[0]["AbstractNew"].ToString();
                lblPrefx.Text = ds.Tables[0].Rows[0]["NSPrefix"].ToString();
                // Removes the substring "NotNegative" wherever it occurs, e.g. "xNotNegative" is
                // shown as "x".
                lblDType.Text = ds.Tables[0].Rows[0]["DataType"].ToString().Replace("NotNegative", "");
                lblBalType.Text = ds.Tables[0].Rows[0]["BalanceType"].ToString();
                lblPerdType.Text = ds.Tables[0].Rows[0]["PeriodType"].ToString();
                lblSubst.Text = ds.Tables[0].Rows[0]["ElementType"].ToString();

            }
            mpdaddSlab.Show();
        }
    }

}
