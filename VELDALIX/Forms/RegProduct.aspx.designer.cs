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

public partial class Forms_RegProduct {

    /// <summary>
    /// Label1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label1;

    /// <summary>
    /// lblAvailable control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblAvailable;

    /// <summary>
    /// txtID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtID;

    /// <summary>
    /// rfvId control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvId;

    /// <summary>
    /// ValidatorCalloutExtender control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;

    /// <summary>
    /// btnGetSysId control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnGetSysId;

    /// <summary>
    /// txtSysId control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtSysId;

    /// <summary>
    /// RequiredFieldValidator1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

    /// <summary>
    /// ValidatorCalloutExtender1 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;

    /// <summary>
    /// txtLicKey control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtLicKey;

    /// <summary>
    /// RequiredFieldValidator2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

    /// <summary>
    /// ValidatorCalloutExtender2 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;

    /// <summary>
    /// btnSave control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnSave;

    /// <summary>
    /// btnCancel control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnCancel;

    /// <summary>
    /// Table1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlTable Table1;

    /// <summary>
    /// hfId control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hfId;

    /// <summary>
    /// UpdatePanel1 control.
    /// </summary>
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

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
