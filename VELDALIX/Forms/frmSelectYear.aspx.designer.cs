using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using AjaxControlToolkit;

public partial class Forms_frmSelectYear {

    /// <summary>
    /// Label1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label1;

    /// <summary>
    /// ddlTaxonomy control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddlTaxonomy;

    /// <summary>
    /// RequiredFieldValidator2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

    /// <summary>
    /// ValidatorCalloutExtender2 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;

    /// <summary>
    /// ddlYear control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddlYear;

    /// <summary>
    /// RequiredFieldValidator control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator;

    /// <summary>
    /// ValidatorCalloutExtender4 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;

    /// <summary>
    /// ddlReportType control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddlReportType;

    /// <summary>
    /// RequiredFieldValidator1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

    /// <summary>
    /// ValidatorCalloutExtender1 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;

    /// <summary>
    /// ddltypeoftax control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddltypeoftax;

    /// <summary>
    /// btnSave control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnSave;

    /// <summary>
    /// Profile property.
    /// </summary>
    protected new DefaultProfile Profile {
        get {
            return ((DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    protected new global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}
