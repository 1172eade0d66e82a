public partial class Forms_402300_DetailsOfDirectors
{
    protected global::System.Web.UI.WebControls.DropDownList DirectorIdentificationNumberOfDirector;
    protected global::System.Web.UI.WebControls.TextBox NameofDirector;
    protected global::System.Web.UI.WebControls.TextBox DateOfBirthOfDirector;
    protected global::System.Web.UI.WebControls.TextBox DesignationOfDirector;
    protected global::System.Web.UI.WebControls.TextBox QualificationofDirector;
    protected global::System.Web.UI.WebControls.TextBox SharesHeldByDirector;
    protected global::System.Web.UI.WebControls.TextBox TotalSalarytoDirector;
    protected global::System.Web.UI.WebControls.TextBox BasicPayDirector;
    protected global::System.Web.UI.WebControls.TextBox AllowancesDirector;
    protected global::System.Web.UI.WebControls.TextBox PerquisitesDirector;
    protected global::System.Web.UI.WebControls.TextBox CommissionDirector;
    protected global::System.Web.UI.WebControls.TextBox SittingFeesDirector;
    protected global::System.Web.UI.WebControls.TextBox StockCompensationDirector;
    protected global::System.Web.UI.WebControls.TextBox PostRetirementBenefitsDirector;
    protected global::System.Web.UI.WebControls.TextBox OtherCompensationDirector;
    protected global::System.Web.UI.WebControls.TextBox DirectorRemuneration;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnDelete;
}
