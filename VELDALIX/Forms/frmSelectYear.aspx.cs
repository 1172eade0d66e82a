/*
 * Lets a user choose a financial year, taxonomy, report type and taxonomy type, restores earlier
 * choices from session state on first load, and writes the choices back to session and a saved
 * record on save. The same chain of year-and-taxonomy rules that sets and locks ddltypeoftax runs
 * in Page_Load, ddlTaxonomy_TextChanged and ddlYear_SelectedIndexChanged. Within each chain the
 * checks run in order, so a later matching rule overrides an earlier one. When a change handler
 * fires on a postback, Page_Load's chain has already run over the same posted values, so a rule
 * change must be made in every copy to behave the same way.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Web.UI.WebControls.Expressions;

public partial class Forms_frmSelectYear : System.Web.UI.Page
{
    /// <summary>
    /// Setup from session runs only on the first request, while the rule chain after this block
    /// runs on every request, including postbacks from the buttons and lists.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
            {
                clsGeneralInfo clsini = new clsGeneralInfo();

                clsini.FillReportTypeDDL(ddlReportType);
                clsini.FillFinYearListDDl(ddlYear);

                //if Year Already Exist
                if (Session["FinYear"] != null)
                    {
                        // These first-load rules read ddlTaxonomy before it is set from session
                        // further down, so they see the list's initial selection rather than the
                        // stored taxonomy; the every-request chain below reruns them with the
                        // stored value.
                        ddlYear.SelectedValue = Session["FinYear"].ToString();

                        // Each check ties one year value to one taxonomy code, and the year values
                        // mix forms with and without a hyphen, so each comparison must match the
                        // list's values exactly.
                        if ((ddlYear.SelectedValue == "20142015") && (ddlTaxonomy.SelectedItem.Value == "CA"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = false;
                        }
                        if (( ddlYear.SelectedValue != "20142015") && (ddlTaxonomy.SelectedItem.Value == "CA"))
                        {
                            ddltypeoftax.Enabled = true;
                        }

                        // For CI, every year except 20142015 first resets to index 0 and locks,
                        // and later year-specific CI rules then move it to index 1. For example,
                        // 2017-2018 with CI ends at index 1, disabled.
                        if ((ddlYear.SelectedValue != "20142015") && (ddlTaxonomy.SelectedItem.Value == "CI"))
                        {
                            ddltypeoftax.SelectedIndex = 0;
                            ddltypeoftax.Enabled = false;
                        }
                        if ((ddlYear.SelectedValue == "20142015") && (ddlTaxonomy.SelectedItem.Value == "CI"))
                        {
                            ddltypeoftax.Enabled = true;
                        }

                        // 2015-2016 through 2017-2018 lock both codes at index 1.
                        if ((ddlYear.SelectedValue == "2015-2016") && (ddlTaxonomy.SelectedItem.Value == "CA"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = false;
                        }

                        if ((ddlYear.SelectedValue == "2015-2016") && (ddlTaxonomy.SelectedItem.Value == "CI"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = false;
                        }
                        if ((ddlYear.SelectedValue == "20162017") && (ddlTaxonomy.SelectedItem.Value == "CA"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = false;
                        }
                        if ((ddlYear.SelectedValue == "20162017") && (ddlTaxonomy.SelectedItem.Value == "CI"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = false;
                        }
                        if ((ddlYear.SelectedValue == "2017-2018") && (ddlTaxonomy.SelectedItem.Value == "CA"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = false;
                        }
                        if ((ddlYear.SelectedValue == "2017-2018") && (ddlTaxonomy.SelectedItem.Value == "CI"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = false;
                        }
                        // Here 20182019 selects index 1 but leaves the list enabled; the
                        // every-request chain below then disables it for both codes, so after
                        // first load it ends locked.
                        if ((ddlYear.SelectedValue == "20182019") && (ddlTaxonomy.SelectedItem.Value == "CA"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = true;
                        }
                        if ((ddlYear.SelectedValue == "20182019") && (ddlTaxonomy.SelectedItem.Value == "CI"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = true;
                        }



                        // From 20202021 on only CI has a rule, so with CA the list keeps the
                        // enabled state set by the CA check above and its current selection.
                        if ((ddlYear.SelectedValue == "20202021") && (ddlTaxonomy.SelectedItem.Value == "CI"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = false;
                        }
                        if ((ddlYear.SelectedValue == "2021-2022") && (ddlTaxonomy.SelectedItem.Value == "CI"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = false;
                        }
                        if ((ddlYear.SelectedValue == "20222023") && (ddlTaxonomy.SelectedItem.Value == "CI"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = false;
                        }
                        if ((ddlYear.SelectedValue == "2023-2024") && (ddlTaxonomy.SelectedItem.Value == "CI"))
                        {
                            ddltypeoftax.SelectedIndex = 1;
                            ddltypeoftax.Enabled = false;
                        }


                        //Set Taxonomy Type
                        if (Session["TaxonomyType"] != null)
                        {
                            // This runs after the year rules, so a stored taxonomy type replaces
                            // their selection but not their Enabled setting, and the chain below
                            // can still change the selection again. The stored value is the item
                            // text written by btnSave_Click; New maps to value 2 and anything else
                            // to 1.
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

                //Set Consolidated
                if (Session["IsConsolidated"] == null)
                    Session["IsConsolidated"] = "0";
                //IsConsolidation Type
                ddlReportType.SelectedValue = Session["IsConsolidated"].ToString();

                //Set Taxonomy BY Default CI
                if (Session["Taxonomy"] == null)
                    Session["Taxonomy"] = "CI";
                // The CI default written just above means a first-time user sees CI selected and
                // the report type list left enabled.
                ddlTaxonomy.SelectedValue = Session["Taxonomy"].ToString();

                //On Page apga Default CA for CFS
                if (ddlTaxonomy.SelectedItem.Value == "CA")
                {
                    // CA forces the second report type item and locks the list, overriding the
                    // stored IsConsolidated selection made above.
                    ddlReportType.SelectedIndex = 1;
                    ddlReportType.Enabled = false;
                }
                else
                    ddlReportType.Enabled = true;


            }

        // This if/else enables the list for every case except 20142015 with CA, so each rule below
        // starts from an enabled list; the next check repeats the same locked case.
        if ((ddlYear.SelectedValue == "20142015") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        else
        {
            ddltypeoftax.Enabled = true;
        }

            if ((ddlYear.SelectedValue == "20142015") && (ddlTaxonomy.SelectedItem.Value == "CA"))
            {
                 ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }
            // For CA with any other year the list stays enabled unless a year rule further down
            // locks it. A CA year with no rule, such as 2019-2020, leaves the user free to choose.
            if ((ddlYear.SelectedValue != "20142015") && (ddlTaxonomy.SelectedItem.Value == "CA"))
            {
                 ddltypeoftax.Enabled = true;
            }

            // CI resets to index 0 and locks for every year except 20142015, and the year rules
            // below then move most listed years to index 1. For example, 2023-2024 with CI is
            // first set to index 0, then to index 1, and ends disabled.
            if ((ddlYear.SelectedValue != "20142015") && (ddlTaxonomy.SelectedItem.Value == "CI"))
            {
                 ddltypeoftax.SelectedIndex = 0;
                ddltypeoftax.Enabled = false;
            }
            if ((ddlYear.SelectedValue == "20142015") && (ddlTaxonomy.SelectedItem.Value == "CI"))
            {
                 ddltypeoftax.Enabled = true;
            }


            //2015

            if ((ddlYear.SelectedValue == "2015-2016") && (ddlTaxonomy.SelectedItem.Value == "CA"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }

            if ((ddlYear.SelectedValue == "2015-2016") && (ddlTaxonomy.SelectedItem.Value == "CI"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }
            if ((ddlYear.SelectedValue == "20162017") && (ddlTaxonomy.SelectedItem.Value == "CA"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }
            if ((ddlYear.SelectedValue == "20162017") && (ddlTaxonomy.SelectedItem.Value == "CI"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }
            if ((ddlYear.SelectedValue == "2017-2018") && (ddlTaxonomy.SelectedItem.Value == "CA"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }
            if ((ddlYear.SelectedValue == "2017-2018") && (ddlTaxonomy.SelectedItem.Value == "CI"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }
            // Unlike the first-load copy, this check locks 20182019 for both codes.
            if ((ddlYear.SelectedValue == "20182019") && (ddlTaxonomy.SelectedItem.Value == "CA"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }
            if ((ddlYear.SelectedValue == "20182019") && (ddlTaxonomy.SelectedItem.Value == "CI"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }

            // 2019-2020 has a CI rule in this chain but not in the first-load chain above, so on
            // first load it is this rule that sets index 1 after the CI reset to 0.
            if ((ddlYear.SelectedValue == "2019-2020") && (ddlTaxonomy.SelectedItem.Value == "CI"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }

            //2020

            if ((ddlYear.SelectedValue == "20202021") && (ddlTaxonomy.SelectedItem.Value == "CI"))
            {
                // Years from 20202021 through 2023-2024 apply only to CI, and each ends at index
                // 1, disabled.
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }
            if ((ddlYear.SelectedValue == "2021-2022") && (ddlTaxonomy.SelectedItem.Value == "CI"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }
            if ((ddlYear.SelectedValue == "20222023") && (ddlTaxonomy.SelectedItem.Value == "CI"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }
            if ((ddlYear.SelectedValue == "2023-2024") && (ddlTaxonomy.SelectedItem.Value == "CI"))
            {
                ddltypeoftax.SelectedIndex = 1;
                ddltypeoftax.Enabled = false;
            }



            }

    protected void btnSave_Click(object sender, EventArgs e)
    {
         clsGeneralInfo clsini = new clsGeneralInfo();

        //Set Financial & Taxonomy details
        string strFinYear = ddlYear.SelectedItem.Value;

        //if Year not Exist
        if (Session["FinYear"] == null)
        {
            // A license session is rebuilt only when no year was stored or the chosen year differs
            // from it, so saving with the same year skips the call. A missing compID in session
            // throws here, before anything is saved.
            clsini.GenerateLicenseSession(Session["compID"].ToString(), strFinYear);
        }
        else
        {
            //If Year is changed
            if (Session["FinYear"].ToString() != strFinYear)
            {
                clsini.GenerateLicenseSession(Session["compID"].ToString(), strFinYear);
            }
        }

        // This is written after the comparison above, which needs the previous year still in
        // session.
        Session["FinYear"] = strFinYear;

        Session["IsConsolidated"] = ddlReportType.SelectedItem.Value;
        Session["Taxonomy"] = ddlTaxonomy.SelectedItem.Value; ;
        // Stores the item text, not its value, because Page_Load compares this text with New on
        // the next first load.
        Session["TaxonomyType"] = ddltypeoftax.SelectedItem.Text;

        //Add Record
        clsLastInformation clsInfo = new clsLastInformation();
        // Convert.ToInt32 turns a missing UserID into 0, and the report type value must be numeric
        // or this throws.
        clsInfo.SaveRecord(Convert.ToInt32(Session["UserID"]), ddlYear.SelectedItem.Value, Convert.ToInt32(ddlReportType.SelectedItem.Value), Session["Taxonomy"].ToString());

        // Writes a script instead of redirecting, so that main.htm opens in the parent frame
        // rather than inside this page.
        Response.Write("<script>window.open('main.htm?','_parent');</script>");
    }

    /// <summary>
    /// Page_Load has already run its chain with the same posted values, so this mostly repeats that
    /// result. However, the report type lock on a postback is applied only here, because Page_Load
    /// applies it only on first load.
    /// </summary>
    protected void ddlTaxonomy_TextChanged(object sender, EventArgs e)
    {

        //On Page apga Default CA for CFS
        if (ddlTaxonomy.SelectedItem.Value == "CA")
        {
            // Choosing CA forces report type index 1 and locks it; switching back to CI unlocks it
            // but keeps the forced selection.
            ddlReportType.SelectedIndex = 1;
            ddlReportType.Enabled = false;
        }
        else
            ddlReportType.Enabled = true;



        // No reset to enabled comes before these checks, so a case that matches no rule keeps
        // whatever Enabled state Page_Load's chain left.
        if ((ddlYear.SelectedValue == "20142015") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue != "20142015") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.Enabled = true;
        }
        if ((ddlYear.SelectedValue != "20142015") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 0;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "20142015") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.Enabled = true;
        }


        //2015


        if ((ddlYear.SelectedValue == "2015-2016") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "2015-2016") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "20162017") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "20162017") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "2017-2018") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "2017-2018") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "20182019") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "20182019") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        // 2019-2020 with CI ends at index 1, locked, after the earlier CI reset to 0.
        if ((ddlYear.SelectedValue == "2019-2020") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "2019-2020") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }


        //2020

        if ((ddlYear.SelectedValue == "20202021") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            // From 20202021 onward only CI locks the list, and CA keeps the enabled state set by
            // the CA check above.
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "2021-2022") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "20222023") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "2023-2024") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }


    }
    /// <summary>
    /// Applies the same rule chain as ddlTaxonomy_TextChanged, without the report type lock, when
    /// the year changes.
    /// </summary>
    protected void ddlYear_SelectedIndexChanged(object sender, EventArgs e)
    {

        if ((ddlYear.SelectedValue == "20142015") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue != "20142015") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.Enabled = true;
        }
        // For example, moving to 2015-2016 with CI first sets index 0 here, then the 2015-2016
        // rule below sets index 1, and the list ends disabled.
        if ((ddlYear.SelectedValue != "20142015") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 0;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "20142015") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.Enabled = true;
        }


        //2015


        if ((ddlYear.SelectedValue == "2015-2016") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "2015-2016") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "20162017") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "20162017") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "2017-2018") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "2017-2018") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }

        if ((ddlYear.SelectedValue == "20182019") && (ddlTaxonomy.SelectedItem.Value == "CA"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "20182019") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        // 2019-2020 with CA has no rule, so after the CA check above the list stays enabled and
        // the user can pick either type.
        if ((ddlYear.SelectedValue == "2019-2020") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }


        //2020

        if ((ddlYear.SelectedValue == "20202021") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        if ((ddlYear.SelectedValue == "2021-2022") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }

        if ((ddlYear.SelectedValue == "20222023") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }
        // Years after 2023-2024 match no rule and keep the CI reset to index 0 or the CA enable
        // from above.
        if ((ddlYear.SelectedValue == "2023-2024") && (ddlTaxonomy.SelectedItem.Value == "CI"))
        {
            ddltypeoftax.SelectedIndex = 1;
            ddltypeoftax.Enabled = false;
        }


    }
}
