/*
 * Searches tagged elements and shows the matching rows in a paged grid. A drop-down picks where
 * the typed text must match, and this sets where the SQL wildcards go in the value sent to
 * spSearch. The searched text is kept in the hidden field oldsearch, so paging re-runs the same
 * search. A row's edit image redirects to a form page. The target page and its query string depend
 * on the session taxonomy, the financial year and the row's form id. The row's property command
 * loads one element's details into labels and shows a popup.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Forms_FrmTagSearch : System.Web.UI.Page
{
    private Hashtable hst = new Hashtable();
    private clsDBOperation objOp = new clsDBOperation();
    private DataSet ds = new DataSet();

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing company id reopens the default page in the parent frame through a startup
        // script. A plain redirect would only change this frame.
        if (Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
       
        if (Session["ClientId"] == null) { Response.Redirect("frmSelectClientMaster.aspx"); return; }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null) { Response.Redirect("frmSelectYear.aspx"); return; }
        
        if (!IsPostBack)
        {
            // The first load runs the search with a fixed initial value, so the grid is filled
            // before the user types anything.
            fillRepeaterSearch("	");
            lblGrdMsg.Visible = false;
        }

    }
    /// <summary>
    /// Wraps svalue in LIKE wildcards according to DDLSearchwith: "1" means starts with, "2" ends
    /// with, "3" exact, "0" contains. For "abc" these give "abc%", "%abc", "abc" and "%abc%". Any
    /// other value leaves textsearch empty.
    /// </summary>
    private void fillRepeaterSearch(string svalue)
    {
        string textsearch = "";
        if (DDLSearchwith.SelectedValue == "1")
        {
            textsearch = svalue + '%';
        }
        if (DDLSearchwith.SelectedValue == "2")
        {
            textsearch = '%' + svalue;
        }
        if (DDLSearchwith.SelectedValue == "3")
        {
            textsearch = svalue;
        }
        if (DDLSearchwith.SelectedValue == "0")
        {
            textsearch = '%' + svalue + '%';
        }

        // hst is a shared field, so it is cleared before each stored-procedure call to drop the
        // previous call's parameters.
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
        hst.Add("TagSearch", textsearch);
        ds = objOp.GetDataSet("spSearch", CommandType.StoredProcedure, hst);

        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            lblGrdMsg.Visible = false;
            GrdFormSelection.DataSource = ds.Tables[0];
            GrdFormSelection.DataBind();
        }
        else
        {
            // With no rows, one blank row is bound so the grid still renders its header, then that
            // row is hidden and the message label shown.
            ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
            GrdFormSelection.DataSource = ds.Tables[0];
            GrdFormSelection.DataBind();
            GrdFormSelection.Rows[0].Visible = false;
            
            lblGrdMsg.Visible = true;
            lblGrdMsg.Text = "No Records Found !";
        }
        


    }
   /// <summary>
   /// CommandArgument holds the form id, and the "test" and "tagid" attributes hold the form's
   /// table name and tag id. Every branch ends in a redirect.
   /// </summary>
   protected void imgEdit_Click(object sender, ImageClickEventArgs e)
   {

       string fYear;
       string nValSub = ((ImageButton)sender).CommandArgument.ToString();
       string frmType = ((ImageButton)sender).Attributes["test"];
       string tagID = ((ImageButton)sender).Attributes["tagid"];
       string strPart = "_Part";
       string strD = "_D";
       
       

       if (Session["Taxonomy"].ToString() == "CA")
       {
           // For a six-character id, a last digit of "0" marks a top-level form. Otherwise the
           // parent id is the first five characters plus "0", so "123452" gives PfrmId "123450".
           if (nValSub.Length == 6)
           {
               if (nValSub.Substring(5, 1) == "0")
               {
                   Response.Redirect("frmCAeGalveViaNew.aspx?frmId=" + nValSub + "&TagId=" + tagID);
               }
               else
               {
                   Response.Redirect("frmCAeGalveViaNew.aspx?frmId=" + nValSub + "&PfrmId=" + nValSub.Substring(0, 5) + "0" + "&TagId=" + tagID);
               }               
           }
           else
           {
               Response.Redirect("frmCAeGalveViaNew.aspx?frmId=" + nValSub + "&PfrmId=" + nValSub.Substring(0, 5) + "0" + "&TagId=" + tagID);
           }
       }
       else if (Session["Finyear"].ToString() == "2010-2011")
       {
           // For this year, a table name containing "_D" is stripped of "tblMCA", and its first
           // six characters become the parent. "tblMCA123456_D1" gives frmId "123456_D1" and
           // PfrmId "123456".
           if (frmType.Contains(strD))
           {

               fYear = frmType.Replace("tblMCA", "");

               Response.Redirect("frmexbace.aspx?frmId=" + fYear + "&PfrmId=" + fYear.Substring(0, 6));
           }




           else
           {

               if (frmType.Contains(strPart))
               {
                   fYear = frmType.Replace("tblMCA", "");
                   Response.Redirect("frmexbace.aspx?frmId=" + fYear);
               }
               else
               {

                   fYear = nValSub;
                   Response.Redirect("frmexbace.aspx?frmId=" + fYear);

               }
           }
       }
       else
       {

           // Substring(5, 1) needs an id at least six characters long, and a shorter one throws
           // here.
           if (nValSub.Substring(5, 1) == "0")
           {
               Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + nValSub + "&TagId=" + tagID);
           }
           else
           {
               Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + nValSub + "&PfrmId=" + nValSub.Substring(0, 5) + "0" + "&TagId=" + tagID);
           }
       }
   }

   protected void BtnSearch_Click(object sender, EventArgs e)
   {
       // Resets to the first page, because the new result set may have fewer pages than the
       // current index.
       GrdFormSelection.PageIndex = 0;
       // Storing the trimmed text lets paging reuse the searched term even if the textbox is
       // edited afterwards.
       oldsearch.Value = txtSearch.Text.Trim();
       fillRepeaterSearch(oldsearch.Value);
   }
   protected void GrdFormSelection_PageIndexChanging(object sender, GridViewPageEventArgs e)
   {
       GrdFormSelection.PageIndex = e.NewPageIndex;
        fillRepeaterSearch(oldsearch.Value);
   }

   protected void GrdFormSelection_RowCommand(object sender, GridViewCommandEventArgs e)
   {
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
           ds = objOp.GetDataSet("SpSearch", CommandType.StoredProcedure, hst);

           if (ds.Tables[0].Rows.Count > 0)
           {
               lblElemntName.Text = ds.Tables[0].Rows[0]["Label"].ToString();
               lblDefn.Text = ds.Tables[0].Rows[0]["Name"].ToString();
               lblAbs.Text = ds.Tables[0].Rows[0]["AbstractNew"].ToString();
               lblPrefx.Text = ds.Tables[0].Rows[0]["NSPrefix"].ToString();
               // Replace is case-sensitive, so "MonetaryNotNegative" shows as "Monetary" while a
               // lower-case suffix stays.
               lblDType.Text = ds.Tables[0].Rows[0]["DataType"].ToString().Replace("NotNegative", "");
               lblBalType.Text = ds.Tables[0].Rows[0]["BalanceType"].ToString();
               lblPerdType.Text = ds.Tables[0].Rows[0]["PeriodType"].ToString();
               lblSubst.Text = ds.Tables[0].Rows[0]["ElementType"].ToString();
           }

           // The popup opens even when no row came back, and then the labels keep their earlier
           // text.
           mpdaddSlab.Show();
       }

   }
}
