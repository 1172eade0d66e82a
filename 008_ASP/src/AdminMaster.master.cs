/*
 * Fills the admin master page's header and footer labels with the signed-in user's first name, the
 * version, and the current date, time and year, and marks one navigation item as active. Page_Load
 * runs LoadUserDetails only on the first request, not on postbacks. LoadUserDetails maps the
 * numeric page code from clsAdminPath.URLName to a menu item. When the code matches no case,
 * ShowCurrentPage falls back to matching the lowercased raw request URL against known page file
 * names. Each path adds class "active" to at most one list item, and a visitor who is not signed
 * in gets the form hidden.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class Admin_AdminMaster : System.Web.UI.MasterPage
{
    /// <summary>
    /// Runs only on the initial GET, so on postbacks the labels and the menu state are not
    /// recomputed here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadUserDetails();
        }
    }
    #region "Private Methods"
    private void LoadUserDetails()
    {
        // AdminUser is read only when IsLogin is true, so a session that is not signed in never
        // touches it and the label is left blank.
        lblUser.Text = clsSession.IsLogin == true ? clsSession.AdminUser.sFName : string.Empty;
        lblVersion.Text = "Version : " + clsVersion.VersionNumber();
        // Date and time are read from clsDateTime.CurrentDateTime separately: "dd MMM, yyyy" gives
        // a two-digit day, a short month name and a four-digit year, and "HH:mm:ss" is 24-hour
        // time.
        lblDate.Text = clsDateTime.CurrentDateTime.Date.ToString("dd MMM, yyyy");
        lblTime.Text = clsDateTime.CurrentDateTime.ToString("HH:mm:ss");
        // The version number is shown twice, once with the "Version : " prefix and once bare.
        lblpageVersion.Text = clsVersion.VersionNumber();
        lblYear.Text = clsDateTime.CurrentDateTime.Year.ToString();

        // Hiding form1 suppresses rendering of the form and its child controls for a visitor who
        // is not signed in; the labels above are still set first.
        if (clsSession.IsLogin == false)
        {
            form1.Visible = false;
        }

        // URLName is compared against AUrlName values cast to int. Partner and dealer variants of
        // the create, list, view and edit pages share one menu item, so several case groups end in
        // the same Attributes.Add call.
        switch (clsAdminPath.URLName)
        {
            case (int)clsAdminPath.AUrlName.PARTNERCREATENEWQUOTE:
            case (int)clsAdminPath.AUrlName.DEALERCREATENEWQUOTE:
                liOpportunity.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.PARTNERQUOTES:
            case (int)clsAdminPath.AUrlName.DEALERQUOTES:
                liOpportunity.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.PARTNERVIEWQUOTE:
            case (int)clsAdminPath.AUrlName.PARTNEREDITQUOTE:
            case (int)clsAdminPath.AUrlName.DEALERVIEWQUOTE:
            case (int)clsAdminPath.AUrlName.DEALERUPDATEQUOTE:
                liOpportunity.Attributes.Add("class", "active");
                break;

            case (int)clsAdminPath.AUrlName.PARTNERNEWORDER:
            case (int)clsAdminPath.AUrlName.DEALERNEWORDER:
                liSalesOrder.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.PARTNERORDERS:
            case (int)clsAdminPath.AUrlName.DEALERORDERS:
                liSalesOrder.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.PARTNERVIEWORDER:
            case (int)clsAdminPath.AUrlName.PARTNEREDITORDER:
            case (int)clsAdminPath.AUrlName.DEALERVIEWORDER:
            case (int)clsAdminPath.AUrlName.DEALERUPDATEORDER:
                liSalesOrder.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.PARTNERCREATENEWLEAD:
            case (int)clsAdminPath.AUrlName.DEALERCREATENEWLEAD:
                liLeads.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.PARTNERLEADS:
            case (int)clsAdminPath.AUrlName.DEALERLEADS:
                liLeads.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.PARTNERVIEWLEAD:
            case (int)clsAdminPath.AUrlName.DEALERVIEWLEAD:
            case (int)clsAdminPath.AUrlName.PARTNEREDITLEAD:
            case (int)clsAdminPath.AUrlName.DEALERUPDATELEAD:
                liLeads.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.DEALERNEWCONTACT:
            case (int)clsAdminPath.AUrlName.PARTNERNEWCONTACT:
                liContacts.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.PARTNERCONTACTS:
            case (int)clsAdminPath.AUrlName.DEALERCONTACTS:
                liContacts.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.PARTNERVIEWCONTACT:
            case (int)clsAdminPath.AUrlName.DEALERVIEWCONTACT:
            case (int)clsAdminPath.AUrlName.PARTNEREDITCONTACT:
            case (int)clsAdminPath.AUrlName.DEALERUPDATECONTACT:
                liContacts.Attributes.Add("class", "active");
                break;
            // Dashboard, package, product, price, query and report pages each light their own
            // entry, and some entries cover several page codes.
            case (int)clsAdminPath.AUrlName.LICENCEDASHBOARD:
                liLicence.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.PARTNERDASHBOARD:
                liPartner.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.COMPANYDASHBOARD:
                liCompany.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.COMPANYSAASDASHBOARD:
                liCompanySaas.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.NEWPACKAGE:
            case (int)clsAdminPath.AUrlName.PACKAGES:
            case (int)clsAdminPath.AUrlName.EDITPACKAGE:
                liPackages.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.NEWPRODUCT:
            case (int)clsAdminPath.AUrlName.PRODUCTS:
            case (int)clsAdminPath.AUrlName.EDITPRODUCT:
            case (int)clsAdminPath.AUrlName.PRODUCTBRIDGE:
                liPricing.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.PRICE:
                liPrice.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.SQLQUERY:
            case (int)clsAdminPath.AUrlName.UPLOADQUERY:
                liSQLQuery.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.REPORTSBASE:
            case (int)clsAdminPath.AUrlName.ADMINSALESORDERREPORT:
                liSalesOrderReports.Attributes.Add("class", "active");
                break;
            case (int)clsAdminPath.AUrlName.ADMINOPENORDERREPORT:
                liOpenOrderReport.Attributes.Add("class", "active");
                break;
            // Any other code, including pages with no AUrlName entry, falls back to matching on
            // the URL.
            default:
                ShowCurrentPage();
                break;
        }
    }

    /// <summary>
    /// Reads HttpContext.Current rather than the master's own Request. It returns without changes
    /// when there is no context, no request or an empty raw URL.
    /// </summary>
    private void ShowCurrentPage()
    {
        if (HttpContext.Current != null && HttpContext.Current.Request != null &&
            string.IsNullOrEmpty(HttpContext.Current.Request.RawUrl) == false)
        {
            string strValue = HttpContext.Current.Request.RawUrl;
            // Lowercasing makes the match case-insensitive: /Admin/Products.aspx?id=3 becomes
            // /admin/products.aspx?id=3, which contains /products.aspx and activates liPricing.
            strValue = strValue.ToLower();

            // The checks run in order and the first Contains hit wins, so at most one item is
            // marked; a URL matching none leaves every item inactive.
            if (strValue.Contains("/partnerdashboard.aspx"))
            {
                liPartner.Attributes.Add("class", "active");
            }
            else if (strValue.Contains("/licenceddasboard.aspx"))
            {
                liLicence.Attributes.Add("class", "active");
            }
            else if (strValue.Contains("/companydashboard.aspx"))
            {
                liCompany.Attributes.Add("class", "active");
            }
            else if (strValue.Contains("/saascompany.aspx"))
            {
                liCompanySaas.Attributes.Add("class", "active");
            }
            else if (strValue.Contains("/newpackage.aspx") || strValue.Contains("/packages.aspx") || strValue.Contains("/editpackage.aspx"))
            {
                liPackages.Attributes.Add("class", "active");
            }
            else if (strValue.Contains("/newproduct.aspx") || strValue.Contains("/products.aspx") || strValue.Contains("/editproduct.aspx") || strValue.Contains("/productbridge.aspx"))
            {
                liPricing.Attributes.Add("class", "active");
            }
            else if (strValue.Contains("/price.aspx"))
            {
                liPrice.Attributes.Add("class", "active");
            }
            else if (strValue.Contains("/sqlquery.aspx") || strValue.Contains("/uploadquery.aspx"))
            {
                liSQLQuery.Attributes.Add("class", "active");
            }
            else if (strValue.Contains("/adminopenorder.aspx"))
            {
                liOpenOrderReport.Attributes.Add("class", "active");
            }
            else if (strValue.Contains("/adminsalesorder.aspx"))
            {
                liSalesOrderReports.Attributes.Add("class", "active");
            }
            else if (strValue.Contains("/reportsbase.aspx"))
            {
                // The sales order report and the reports base page both highlight
                // liSalesOrderReports, matching the REPORTSBASE and ADMINSALESORDERREPORT case in
                // LoadUserDetails.
                liSalesOrderReports.Attributes.Add("class", "active");
            }
        }
    }
    #endregion
}
