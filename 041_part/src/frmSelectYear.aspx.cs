/*
 * Drives a page where the user picks a financial year, a report type and a taxonomy, and it keeps
 * a third dropdown, ddltypeoftax, in a state fixed by the year and taxonomy pair. On the first
 * load it fills the lists through clsGeneralInfo and restores earlier choices from Session. On
 * every request, postbacks included, it then reapplies the year and taxonomy rules, and each
 * change handler applies them again after a user edit. btnSave_Click writes the choices back to
 * Session, refreshes the license session when the year changes, stores the choices through
 * clsLastInformation and opens main.htm. The Session keys FinYear, IsConsolidated, Taxonomy and
 * TaxonomyType carry this state between requests.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


using PDFXMLImport;

public partial class Forms_frmSelectYear : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request. The first-load block restores the saved state, and the rule block
    /// after it runs every time, so that block decides the final state of ddltypeoftax.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Both lists must be filled before any SelectedValue is assigned below, because a list
            // control rejects a value that is not among its items.
            clsGeneralInfo objclsGeneralInfo = new clsGeneralInfo();
            objclsGeneralInfo.FillReportTypeDDL(ddlReportType);
            objclsGeneralInfo.FillFinYearListDDl(ddlYear);


            if (Session["FinYear"] != null)
            {

                // The stored year must match one of the values FillFinYearListDDl loaded, or this
                // assignment fails.
                ddlYear.SelectedValue = Session["FinYear"].ToString();

                // The year checks compare exact strings, and year values appear in two forms,
                // "20142015" and "2015-2016", so each year must be written exactly as its list
                // value. ddlTaxonomy is set from Session["Taxonomy"] only further down, so these
                // checks see the value the control holds before that.
                if (ddlYear.SelectedValue == "20142015" && ddlTaxonomy.SelectedItem.Value == "CA")
                {
                    ddltypeoftax.SelectedIndex = 1;
                    ddltypeoftax.Enabled = false;
                }

                if (ddlYear.SelectedValue != "20142015" && ddlTaxonomy.SelectedItem.Value == "CA")
                {
                    ddltypeoftax.Enabled = true;
                }



                // Under CI, every year other than 20142015 first gets index 0 and is locked; a
                // year with its own check below then moves it to index 1.
                if (ddlYear.SelectedValue != "20142015" && ddlTaxonomy.SelectedItem.Value == "CI")
                {
                    ddltypeoftax.SelectedIndex = 0;
                    ddltypeoftax.Enabled = false;
                }
                if (ddlYear.SelectedValue == "20142015" && ddlTaxonomy.SelectedItem.Value == "CI")
                {
                    ddltypeoftax.Enabled = true;
                }



                if (ddlYear.SelectedValue == "2015-2016" && ddlTaxonomy.SelectedItem.Value == "CA")
                {
                    ddltypeoftax.SelectedIndex = 1;
                    ddltypeoftax.Enabled = false;

                }
                if (ddlYear.SelectedValue == "2015-2016" && ddlTaxonomy.SelectedItem.Value == "CI")
                {
                    ddltypeoftax.SelectedIndex = 1;
                    ddltypeoftax.Enabled = false;

                }

                if (ddlYear.SelectedValue == "20162017" && ddlTaxonomy.SelectedItem.Value == "CA")
                {
                    ddltypeoftax.SelectedIndex = 1;
                    ddltypeoftax.Enabled = false;

                }
                if (ddlYear.SelectedValue == "20162017" && ddlTaxonomy.SelectedItem.Value == "CI")
                {
                    ddltypeoftax.SelectedIndex = 1;
                    ddltypeoftax.Enabled = false;
                }

                if (ddlYear.SelectedValue == "2017-2018" && ddlTaxonomy.SelectedItem.Value == "CA")
                {
                    ddltypeoftax.SelectedIndex = 1;
                    ddltypeoftax.Enabled = false;
                }
                if (ddlYear.SelectedValue == "2017-2018" && ddlTaxonomy.SelectedItem.Value == "CI")
                {
                    ddltypeoftax.SelectedIndex = 1;
                    ddltypeoftax.Enabled = false;
                }

                // In this first-load block 20182019 leaves ddltypeoftax enabled, but the
                // per-request block that runs afterwards locks it again for that year.
                if (ddlYear.SelectedValue == "20182019" && ddlTaxonomy.SelectedItem.Value == "CA")
                {
                    ddltypeoftax.SelectedIndex = 1;
                    ddltypeoftax.Enabled = true;
                }
                if (ddlYear.SelectedValue == "20182019" && ddlTaxonomy.SelectedItem.Value == "CI")
                {
                    ddltypeoftax.SelectedIndex = 1;
                    ddltypeoftax.Enabled = true;

                }
                // TaxonomyType holds the item text saved by btnSave_Click. "New" selects value "2"
                // and any other text selects "1". The SelectedIndex assignments after the
                // first-load block can still overwrite this restored choice.
                if (Session["TaxonomyType"] != null)
                {
                    if (Session["TaxonomyType"].ToString() == "New")
                    {
                        ddltypeoftax.SelectedValue = "2";
                    }
                    else
                    {
                        ddltypeoftax.SelectedValue = "1";
                    }
                }
            }
            // First-visit defaults, report type "0" and taxonomy "CI", are written into Session so
            // that the reads after them never meet null.
            if (Session["IsConsolidated"] == null)
                Session["IsConsolidated"] = "0";

            ddlReportType.SelectedValue = Session["IsConsolidated"].ToString();

            if (Session["Taxonomy"] == null)
                Session["Taxonomy"] = "CI";
            ddlTaxonomy.SelectedValue = Session["Taxonomy"].ToString();

            // CA fixes the report type at its second item and locks it; any other taxonomy leaves
            // the list free.
            if (ddlTaxonomy.SelectedItem.Value == "CA")
            {
                ddlReportType.SelectedIndex = 1;
                ddlReportType.Enabled = false;
            }
            else
            {
                ddlReportType.Enabled = true;
            }
        }


        // Because this runs on postbacks too, the lock is rebuilt after every round trip. Worked
        // example for year "20162017" with CI: this check falls to the else and enables the list,
        // the not-20142015 CI check sets index 0 and locks it, then the 20162017 CI check sets
        // index 1, so the list ends on index 1, disabled.
        if (ddlYear.SelectedValue == "20142015" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        else
        {
            ddltypeoftax.Enabled = true;
        }




        // This has the same condition as the check just above, so for 20142015 with CA it sets the
        // same state a second time.
        if (ddlYear.SelectedValue == "20142015" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }



        if (ddlYear.SelectedValue != "20142015" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.Enabled = true;
        }



        // For a year that has no check of its own below, CI leaves the list at index 0 and locked.
        // Under CA, such a year stays enabled with its current selection.
        if (ddlYear.SelectedValue != "20142015" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 0;
            ddltypeoftax.Enabled = false;
        }
        if (ddlYear.SelectedValue == "20142015" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.Enabled = true;
        }

        if (ddlYear.SelectedValue == "2015-2016" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }
        if (ddlYear.SelectedValue == "2015-2016" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }

        if (ddlYear.SelectedValue == "20162017" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }
        if (ddlYear.SelectedValue == "20162017" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;


        }

        if (ddlYear.SelectedValue == "2017-2018" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;


        }
        if (ddlYear.SelectedValue == "2017-2018" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;


        }

        // Unlike the first-load block, 20182019 is locked here for both taxonomies, and because
        // this block runs last, the page shows the locked state.
        if (ddlYear.SelectedValue == "20182019" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;


        }
        if (ddlYear.SelectedValue == "20182019" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;


        }

        // 2019-2020 has a check only for CI; with CA that year stays enabled from the not-20142015
        // CA check.
        if (ddlYear.SelectedValue == "2019-2020" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;


        }


    }
    /// <summary>
    /// The license session is refreshed before FinYear is overwritten, because the comparison needs
    /// the previously stored year.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
      clsGeneralInfo objclsGeneralInfo = new clsGeneralInfo();

            string YearCode = ddlYear.SelectedItem.Value;

            // GenerateLicenseSession runs only when no year was stored yet or the chosen year
            // differs from the stored one; saving the same year again skips it.
            if (Session["FinYear"] == null)
            {
                objclsGeneralInfo.GenerateLicenseSession(Session["compID"].ToString(), YearCode);
            }
            else if (Session["FinYear"].ToString() != YearCode)
            {
                objclsGeneralInfo.GenerateLicenseSession(Session["compID"].ToString(), YearCode);
            }

            Session["FinYear"] = YearCode;
        
            Session["IsConsolidated"] = ddlReportType.SelectedItem.Value;
            Session["Taxonomy"] = ddlTaxonomy.SelectedItem.Value;
            // This stores the visible item text, not the value, and Page_Load compares that text
            // with "New" to restore the selection.
            Session["TaxonomyType"] = ddltypeoftax.SelectedItem.Text;

            clsLastInformation objclsLastInformation = new clsLastInformation();

            // Convert.ToInt32 turns a missing UserID into 0. The report type value must be numeric
            // text, or the conversion throws a FormatException.
            objclsLastInformation.SaveRecord(Convert.ToInt32(Session["UserID"]), ddlYear.SelectedItem.Value, Convert.ToInt32(ddlReportType.SelectedItem.Value), Session["Taxonomy"].ToString());

            // Writes a script into the response that opens main.htm in the '_parent' browsing
            // context.
            Response.Write("<script>window.open('main.htm?','_parent');</script>");
        
    }

    /// <summary>
    /// On a taxonomy change this applies the CA lock on the report type, then the same year and
    /// taxonomy rules as Page_Load's per-request block, so the locks follow the new taxonomy in the
    /// same postback.
    /// </summary>
    protected void ddlTaxonomy_TextChanged(object sender, EventArgs e)
    {

        // Same report type rule as on first load: CA forces the second item and disables the list.
        if (ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddlReportType.SelectedIndex = 1;
            ddlReportType.Enabled = false;
        }
        else
        {
            ddlReportType.Enabled = true;
        }


        if (ddlYear.SelectedValue == "20142015" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }



        if (ddlYear.SelectedValue != "20142015" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.Enabled = true;
        }



        if (ddlYear.SelectedValue != "20142015" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 0;
            ddltypeoftax.Enabled = false;
        }
        if (ddlYear.SelectedValue == "20142015" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.Enabled = true;
        }


        if (ddlYear.SelectedValue == "2015-2016" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }
        if (ddlYear.SelectedValue == "2015-2016" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }

        if (ddlYear.SelectedValue == "20162017" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }
        if (ddlYear.SelectedValue == "20162017" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }

        if (ddlYear.SelectedValue == "2017-2018" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }
        if (ddlYear.SelectedValue == "2017-2018" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;


        }

        if (ddlYear.SelectedValue == "20182019" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;


        }
        if (ddlYear.SelectedValue == "20182019" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }

        if (ddlYear.SelectedValue == "2019-2020" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }
    }

    /// <summary>
    /// Applies the same year and taxonomy rules on a year change. The report type is left alone,
    /// since its lock depends only on the taxonomy.
    /// </summary>
    protected void ddlYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlYear.SelectedValue == "20142015" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }

        if (ddlYear.SelectedValue != "20142015" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.Enabled = true;
        }



        if (ddlYear.SelectedValue != "20142015" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 0;
            ddltypeoftax.Enabled = false;
        }
        if (ddlYear.SelectedValue == "20142015" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.Enabled = true;
        }


        if (ddlYear.SelectedValue == "2015-2016" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }


        if (ddlYear.SelectedValue == "2015-2016" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }

        if (ddlYear.SelectedValue == "20162017" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }
        if (ddlYear.SelectedValue == "20162017" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }

        if (ddlYear.SelectedValue == "2017-2018" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }
        if (ddlYear.SelectedValue == "2017-2018" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }

        if (ddlYear.SelectedValue == "20182019" && ddlTaxonomy.SelectedItem.Value == "CA")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }
        if (ddlYear.SelectedValue == "20182019" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }

        if (ddlYear.SelectedValue == "2019-2020" && ddlTaxonomy.SelectedItem.Value == "CI")
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;

        }


    }
}
