public partial class Forms_frmSYnew300700_RemunerationToDirectors {
    
    /// <summary>
    /// imgPrint control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton imgPrint;
    
    /// <summary>
    /// Table1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlTable Table1;
    
    /// <summary>
    /// ddl control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddl;
    
    /// <summary>
    /// BackLink control.
    /// </summary>
    protected global::System.Web.UI.WebControls.LinkButton BackLink;
    
    /// <summary>
    /// DinLabel control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal DinLabel;
    
    /// <summary>
    /// DirectorIdentificationNumberOfDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList DirectorIdentificationNumberOfDirector;
    
    /// <summary>
    /// RequiredFieldValidator1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    
    /// <summary>
    /// ValidatorCalloutExtender control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    
    /// <summary>
    /// ltNameofDir control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltNameofDir;
    
    /// <summary>
    /// NameofDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox NameofDirector;
    
    /// <summary>
    /// ltPan control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltPan;
    
    /// <summary>
    /// txtPAN control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtPAN;
    
    /// <summary>
    /// ltDOB control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltDOB;
    
    /// <summary>
    /// DateOfBirthOfDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox DateOfBirthOfDirector;
    
    /// <summary>
    /// ltDesignation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltDesignation;
    
    /// <summary>
    /// DesignationOfDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox DesignationOfDirector;
    
    /// <summary>
    /// ltQulification control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltQulification;
    
    /// <summary>
    /// QualificationofDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox QualificationofDirector;
    
    /// <summary>
    /// ltShares control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltShares;
    
    /// <summary>
    /// SharesHeldByKeyManagerialPersonnelOrDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox SharesHeldByKeyManagerialPersonnelOrDirector;
    
    /// <summary>
    /// ImgShares control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImgShares;
    
    /// <summary>
    /// FilteredTextBoxExtender10 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender10;
    
    /// <summary>
    /// RequiredFieldValidator2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    
    /// <summary>
    /// ValidatorCalloutExtender11 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender11;
    
    /// <summary>
    /// ltSalary control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltSalary;
    
    /// <summary>
    /// SalaryKeyManagerialPersonnelOrDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox SalaryKeyManagerialPersonnelOrDirector;
    
    /// <summary>
    /// ImageButton1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    
    /// <summary>
    /// RegularExpressionValidator3 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
    
    /// <summary>
    /// ValidatorCalloutExtender9 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender9;
    
    /// <summary>
    /// filetr control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender filetr;
    
    /// <summary>
    /// ltPrequistes control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltPrequistes;
    
    /// <summary>
    /// PerquisitesKeyManagerialPersonnelOrDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox PerquisitesKeyManagerialPersonnelOrDirector;
    
    /// <summary>
    /// ImageButton4 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton4;
    
    /// <summary>
    /// RegularExpressionValidator4 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
    
    /// <summary>
    /// ValidatorCalloutExtender3 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
    
    /// <summary>
    /// FilteredTextBoxExtender3 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender3;
    
    /// <summary>
    /// ltProfitsInLieuOfSalary control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltProfitsInLieuOfSalary;
    
    /// <summary>
    /// ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector;
    
    /// <summary>
    /// ImageButton2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton2;
    
    /// <summary>
    /// RegularExpressionValidator1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
    
    /// <summary>
    /// ValidatorCalloutExtender1 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
    
    /// <summary>
    /// FilteredTextBoxExtender1 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender1;
    
    /// <summary>
    /// ltGrossSalary control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltGrossSalary;
    
    /// <summary>
    /// GrosssalaryToKeyManagerialPersonnelOrDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox GrosssalaryToKeyManagerialPersonnelOrDirector;
    
    /// <summary>
    /// ImageButton3 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton3;
    
    /// <summary>
    /// RequiredFieldValidator3 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    
    /// <summary>
    /// ValidatorCalloutExtender2 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
    
    /// <summary>
    /// RegularExpressionValidator2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
    
    /// <summary>
    /// ValidatorCalloutExtender12 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender12;
    
    /// <summary>
    /// FilteredTextBoxExtender2 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender2;
    
    /// <summary>
    /// ltSittingFees control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltSittingFees;
    
    /// <summary>
    /// SittingFeesKeyManagerialPersonnelOrDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox SittingFeesKeyManagerialPersonnelOrDirector;
    
    /// <summary>
    /// ImageButton6 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton6;
    
    /// <summary>
    /// RegularExpressionValidator6 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator6;
    
    /// <summary>
    /// ValidatorCalloutExtender5 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender5;
    
    /// <summary>
    /// FilteredTextBoxExtender5 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender5;
    
    /// <summary>
    /// ltStock control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltStock;
    
    /// <summary>
    /// StockOptionKeyManagerialPersonnelOrDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox StockOptionKeyManagerialPersonnelOrDirector;
    
    /// <summary>
    /// ImageButton7 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton7;
    
    /// <summary>
    /// RegularExpressionValidator7 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator7;
    
    /// <summary>
    /// ValidatorCalloutExtender6 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender6;
    
    /// <summary>
    /// FilteredTextBoxExtender6 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender6;
    
    /// <summary>
    /// ltSweatEquity control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltSweatEquity;
    
    /// <summary>
    /// SweatEquityKeyManagerialPersonnelOrDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox SweatEquityKeyManagerialPersonnelOrDirector;
    
    /// <summary>
    /// ImageButton8 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton8;
    
    /// <summary>
    /// RegularExpressionValidator8 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator8;
    
    /// <summary>
    /// ValidatorCalloutExtender7 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender7;
    
    /// <summary>
    /// FilteredTextBoxExtender7 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender7;
    
    /// <summary>
    /// ltCommission control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltCommission;
    
    /// <summary>
    /// CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector;
    
    /// <summary>
    /// ImageButton5 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton5;
    
    /// <summary>
    /// RegularExpressionValidator5 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator5;
    
    /// <summary>
    /// ValidatorCalloutExtender4 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
    
    /// <summary>
    /// FilteredTextBoxExtender4 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender4;
    
    /// <summary>
    /// Literal1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal Literal1;
    
    /// <summary>
    /// OtherCommissionKeyManagerialPersonnelOrDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox OtherCommissionKeyManagerialPersonnelOrDirector;
    
    /// <summary>
    /// ImageButton12 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton12;
    
    /// <summary>
    /// RegularExpressionValidator12 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator12;
    
    /// <summary>
    /// ValidatorCalloutExtender14 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender14;
    
    /// <summary>
    /// FilteredTextBoxExtender12 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender12;
    
    /// <summary>
    /// ltOtherCompensation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltOtherCompensation;
    
    /// <summary>
    /// OtherCompensationKeyManagerialPersonnelOrDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox OtherCompensationKeyManagerialPersonnelOrDirector;
    
    /// <summary>
    /// ImageButton9 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton9;
    
    /// <summary>
    /// RegularExpressionValidator9 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator9;
    
    /// <summary>
    /// ValidatorCalloutExtender8 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender8;
    
    /// <summary>
    /// FilteredTextBoxExtender8 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender8;
    
    /// <summary>
    /// ltDirRem control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltDirRem;
    
    /// <summary>
    /// KeyManagerialPersonnelOrDirectorRemuneration control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox KeyManagerialPersonnelOrDirectorRemuneration;
    
    /// <summary>
    /// ImageButton10 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton10;
    
    /// <summary>
    /// RegularExpressionValidator10 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator10;
    
    /// <summary>
    /// ValidatorCalloutExtender10 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender10;
    
    /// <summary>
    /// FilteredTextBoxExtender9 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender9;
    
    /// <summary>
    /// ltceiling control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltceiling;
    
    /// <summary>
    /// CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration;
    
    /// <summary>
    /// ImageButton11 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton11;
    
    /// <summary>
    /// RegularExpressionValidator11 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator11;
    
    /// <summary>
    /// ValidatorCalloutExtender13 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender13;
    
    /// <summary>
    /// FilteredTextBoxExtender11 control.
    /// </summary>
    protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender11;
    
    /// <summary>
    /// btnSave control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnSave;
    
    /// <summary>
    /// btnReset control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnReset;
    
    /// <summary>
    /// btnDelete control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnDelete;
    
    /// <summary>
    /// btnCancel control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnCancel;
    
    /// <summary>
    /// ContentPanel control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel ContentPanel;
    
    /// <summary>
    /// hfMasterInfo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hfMasterInfo;
    
    /// <summary>
    /// FormIdField control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField FormIdField;
    
    /// <summary>
    /// UpdatePanel1 control.
    /// </summary>
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
}
