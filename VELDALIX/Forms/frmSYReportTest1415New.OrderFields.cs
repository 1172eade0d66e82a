/*
 * Maps a numeric form code string to a comma-separated text of extra field names for that form.
 * The text is meant to be appended to an existing field list. The method reads no page state and
 * depends only on its argument, so it can be called at any point in the page's life cycle.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using iTextSharp;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Data.Sql;
using System.Data.SqlClient;
using iTextSharp.text.xml;
using PDFXMLImport;
using AjaxControlToolkit;

public partial class Forms_frmSYReportTest1415New : System.Web.UI.Page
{
    /// <summary>
    /// Checks the codes in order with exact, case-sensitive string equality and returns the text
    /// for the first match. A null or unrecognized code matches no branch and reaches the final
    /// empty return.
    /// </summary>
    protected string getOrderFields(string FormName)
    {
        // Every non-empty result starts with a comma so a caller can concatenate it directly after
        // a preceding field; for example, "Amount" + getOrderFields("201601") gives
        // "Amount,NameOfRelatedParty".
        if (FormName == "200302")
        {
            return ",WhetherBondsOrDebentures,NatureOfBondOrDebenture,HolderOfBondOrDebenture";
        }
        else if (FormName == "201601")
        {
            return ",NameOfRelatedParty";
        }
        else if (FormName == "200401")
        {
            // Codes 200401 and 200501 both end with
            // NameOfBodyCorporateInWhomInvestmentHasBeenMade; only their first two names differ,
            // one naming noncurrent and the other current investments.
            return ",TypeOfNoncurrentInvestments,ClassOfNoncurrentInvestments,NameOfBodyCorporateInWhomInvestmentHasBeenMade";
        }
        else if (FormName == "200501")
        {
            return ",TypeOfCurrentInvestments,ClassOfCurrentInvestments,NameOfBodyCorporateInWhomInvestmentHasBeenMade";
        }
        else if (FormName == "200608")
        {
            return ",NameOfBank";
        }
        else if (FormName == "200609")
        {
            return ",NameOfForeignBank";
        }
        else if (FormName == "200701")
        {
            return ",NameSupplierBeingMicroSmallMediumEnterprises";
        }
        else if (FormName == "200703")
        {
            return ",NatureOfInvestmentPurchasedOrSoldDuringPeriod,TypeOfInvestment";
        }
        else if (FormName == "201303")
        {
            // An explicit empty return gives the same result as the fallback, so appending it
            // leaves the caller's field text unchanged.
            return "";
        }
        else if (FormName == "201304")
        {
            return "";
        }
        else if (FormName == "202001")
        {
            return ",DescriptionOfDiscontinuedOperations,NatureOfInitialDisclosureEventInCaseOfDiscontinuedOperations";
        }
        else if (FormName == "202301")
        {
            return ",NameOfAmalgamatingCompany";
        }
        else if (FormName == "202401")
        {
            return ",NameOfAssociate";
        }
        else if (FormName == "202501")
        {
            return ",NameOfJointlyControlledEntity,FormOfJointVenture";
        }
        else if (FormName == "202601")
        {
            return ",NameOfSubsidiaryConsolidated";
        }
        else if (FormName == "202801")
        {
            return ",NameOfSubsidiary";
        }
        else if (FormName == "300401")
        {
            return ",DescriptionOfEmployeeSharebasedPaymentArrangement";
        }
        else if (FormName == "300403")
        {
            return "";
        }
        else if (FormName == "300701")
        {
            return "";
        }
        else if (FormName == "400101")
        {
            return "";
        }
        else if (FormName == "400202")
        {
            return "";
        }
        else if (FormName == "400301")
        {
            return "";
        }
        else if (FormName == "400302")
        {
            return "";
        }
        else if (FormName == "400401")
        {
            return "";
        }
        else if (FormName == "400402")
        {
            return "";
        }
        else if (FormName == "400403")
        {
            return "";
        }
        else if (FormName == "400404")
        {
            return "";
        }
        else if (FormName == "400405")
        {
            return "";
        }
        else if (FormName == "400406")
        {
            // Among the 400xxx codes listed here, only 400406 adds a field; every other one yields
            // an empty string.
            return ",ShareholdersName";
        }
        else if (FormName == "400407")
        {
            return "";
        }
        else if (FormName == "400408")
        {
            return "";
        }
        else if (FormName == "400409")
        {
            return "";
        }
        else if (FormName == "400410")
        {
            return "";
        }
        else if (FormName == "400411")
        {
            return "";
        }
        else if (FormName == "400412")
        {
            return "";
        }
        else if (FormName == "400413")
        {
            return "";
        }
        else if (FormName == "400414")
        {
            return "";
        }
        else if (FormName == "400415")
        {
            return "";
        }
        else if (FormName == "400416")
        {
            return "";
        }
        else if (FormName == "400417")
        {
            return "";
        }

        // Reached for any code not listed above, including null. Every path returns a string
        // literal, so callers never receive null.
        return "";
    }
}
