using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

public partial class UserInfo
{
    protected System.Web.UI.WebControls.Image Image1;
    protected Label lblCompanyName;
    protected TextBox txtcname;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected ValidatorCalloutExtender ValidatorCalloutExtender1;
    protected HtmlTableRow EVROTEC;
    protected TextBox txtMSN;
    protected RequiredFieldValidator RequiredFieldValidator12;
    protected ValidatorCalloutExtender ValidatorCalloutExtender13;
    protected TextBox txtuname;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected ValidatorCalloutExtender ValidatorCalloutExtender2;
    protected TextBox txtcnumber;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected ValidatorCalloutExtender ValidatorCalloutExtender3;
    protected TextBox txtEmail;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected ValidatorCalloutExtender ValidatorCalloutExtender4;
    protected RegularExpressionValidator RequiredFieldValidator5;
    protected ValidatorCalloutExtender ValidatorCalloutExtender5;
    protected TextBox txtLine1;
    protected TextBox txtArea;
    protected RequiredFieldValidator RequiredFieldValidator6;
    protected ValidatorCalloutExtender ValidatorCalloutExtender6;
    protected DropDownList ddlState;
    protected RequiredFieldValidator RequiredFieldValidator7;
    protected ValidatorCalloutExtender ValidatorCalloutExtender7;
    protected RequiredFieldValidator RequiredFieldValidator8;
    protected ValidatorCalloutExtender ValidatorCalloutExtender8;
    protected DropDownList ddlCity;
    protected RequiredFieldValidator RequiredFieldValidator9;
    protected ValidatorCalloutExtender ValidatorCalloutExtender9;
    protected TextBox txtPassword;
    protected RequiredFieldValidator RequiredFieldValidator10;
    protected ValidatorCalloutExtender ValidatorCalloutExtender10;
    protected TextBox txtConfirmPass;
    protected RequiredFieldValidator RequiredFieldValidator11;
    protected ValidatorCalloutExtender ValidatorCalloutExtender11;
    protected CompareValidator CompareValidator1;
    protected ValidatorCalloutExtender ValidatorCalloutExtender12;
    protected Button btnNext;
    protected UpdatePanel UpdatePanel1;

    protected override void FrameworkInitialize()
    {
        StyleSheetTheme = "skinfile";
        base.FrameworkInitialize();
        Title = "";
        MasterPageFile = "~/MasterPageI.master";
        EnableEventValidation = false;
        Theme = "skinfile";
        ViewStateEncryptionMode = ViewStateEncryptionMode.Always;
        AddContentTemplate("ContentPlaceHolder1", new LayoutTemplate(BuildContent));
    }

    private void BuildContent(Control container)
    {
        container.Controls.Add(new LiteralControl("\r\n    <div>\r\n        <script src=\"Jquery/j18.js\" type=\"text/javascript\"></script>\r\n        "));
        UpdatePanel1 = new UpdatePanel();
        UpdatePanel1.ContentTemplate = new LayoutTemplate(BuildForm);
        UpdatePanel1.ID = "UpdatePanel1";
        container.Controls.Add(UpdatePanel1);
        container.Controls.Add(new LiteralControl("\r\n    </div>\r\n"));
    }

    private void BuildForm(Control container)
    {
        Image1 = new System.Web.UI.WebControls.Image();
        Image1.ApplyStyleSheetSkin(this);
        Image1.ID = "Image1";
        Image1.ImageUrl = "images/eXB_giff.gif";
        Image1.Attributes["Style"] = "vertical-align: middle";
        container.Controls.Add(Image1);

        lblCompanyName = new Label();
        lblCompanyName.ApplyStyleSheetSkin(this);
        lblCompanyName.ID = "lblCompanyName";
        lblCompanyName.Text = "Company Name";
        container.Controls.Add(lblCompanyName);
        container.Controls.Add(new LiteralControl(" <span style=\"color: Red\">*</span>\r\n                        </td>\r\n                        <td>\r\n                            "));

        txtcname = CreateTextBox("txtcname", 100, "formfieldsProper");
        container.Controls.Add(txtcname);
        RequiredFieldValidator1 = CreateRequiredValidator("RequiredFieldValidator1", "txtcname", "Please Enter Company Name");
        container.Controls.Add(RequiredFieldValidator1);
        ValidatorCalloutExtender1 = CreateCallout("ValidatorCalloutExtender1", "RequiredFieldValidator1");
        container.Controls.Add(ValidatorCalloutExtender1);
        container.Controls.Add(new LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                    "));

        EVROTEC = new HtmlTableRow();
        EVROTEC.ID = "EVROTEC";
        EVROTEC.Visible = false;
        EVROTEC.Cells.Add(new HtmlTableCell("td"));
        HtmlTableCell membershipLabelCell = new HtmlTableCell("td");
        membershipLabelCell.Controls.Add(new LiteralControl("\r\n                            Membership number  <span style=\"color: Red\">*</span>\r\n                        "));
        EVROTEC.Cells.Add(membershipLabelCell);
        HtmlTableCell membershipInputCell = new HtmlTableCell("td");
        txtMSN = CreateTextBox("txtMSN", 100, "formfieldsProper");
        membershipInputCell.Controls.Add(txtMSN);
        RequiredFieldValidator12 = CreateRequiredValidator("RequiredFieldValidator12", "txtMSN", "Please Enter Member ship Number");
        membershipInputCell.Controls.Add(RequiredFieldValidator12);
        ValidatorCalloutExtender13 = CreateCallout("ValidatorCalloutExtender13", "RequiredFieldValidator12");
        membershipInputCell.Controls.Add(ValidatorCalloutExtender13);
        EVROTEC.Cells.Add(membershipInputCell);
        container.Controls.Add(EVROTEC);

        txtuname = CreateTextBox("txtuname", 75, "formfieldsProper");
        container.Controls.Add(txtuname);
        RequiredFieldValidator2 = CreateRequiredValidator("RequiredFieldValidator2", "txtuname", "Please Enter User Name");
        container.Controls.Add(RequiredFieldValidator2);
        ValidatorCalloutExtender2 = CreateCallout("ValidatorCalloutExtender2", "RequiredFieldValidator2");
        container.Controls.Add(ValidatorCalloutExtender2);

        txtcnumber = CreateTextBox("txtcnumber", 11, "formfields");
        container.Controls.Add(txtcnumber);
        RequiredFieldValidator3 = CreateRequiredValidator("RequiredFieldValidator3", "txtcnumber", "Please Enter Mobile/Phone No");
        container.Controls.Add(RequiredFieldValidator3);
        ValidatorCalloutExtender3 = CreateCallout("ValidatorCalloutExtender3", "RequiredFieldValidator3");
        container.Controls.Add(ValidatorCalloutExtender3);

        txtEmail = new TextBox();
        txtEmail.ApplyStyleSheetSkin(this);
        txtEmail.ID = "txtEmail";
        txtEmail.CssClass = "formfieldslower";
        txtEmail.MaxLength = 75;
        txtEmail.EnableTheming = false;
        txtEmail.Attributes["Style"] = "width: 95%;";
        container.Controls.Add(txtEmail);
        RequiredFieldValidator4 = CreateRequiredValidator("RequiredFieldValidator4", "txtEmail", "Please Enter Email");
        container.Controls.Add(RequiredFieldValidator4);
        ValidatorCalloutExtender4 = CreateCallout("ValidatorCalloutExtender4", "RequiredFieldValidator4");
        container.Controls.Add(ValidatorCalloutExtender4);

        RequiredFieldValidator5 = new RegularExpressionValidator();
        RequiredFieldValidator5.ApplyStyleSheetSkin(this);
        RequiredFieldValidator5.ID = "RequiredFieldValidator5";
        RequiredFieldValidator5.ErrorMessage = "Please Enter valid Mail Id !";
        RequiredFieldValidator5.SetFocusOnError = true;
        RequiredFieldValidator5.ControlToValidate = "txtEmail";
        RequiredFieldValidator5.ValidationGroup = "VG";
        RequiredFieldValidator5.ValidationExpression = "^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";
        RequiredFieldValidator5.Display = ValidatorDisplay.None;
        container.Controls.Add(RequiredFieldValidator5);
        ValidatorCalloutExtender5 = CreateCallout("ValidatorCalloutExtender5", "RequiredFieldValidator5");
        container.Controls.Add(ValidatorCalloutExtender5);

        txtLine1 = CreateTextBox("txtLine1", 75, "formfieldsProper");
        container.Controls.Add(txtLine1);

        txtArea = CreateTextBox("txtArea", 75, "formfieldsProper");
        container.Controls.Add(txtArea);
        RequiredFieldValidator6 = CreateRequiredValidator("RequiredFieldValidator6", "txtArea", "Please Enter Address Line 2");
        container.Controls.Add(RequiredFieldValidator6);
        ValidatorCalloutExtender6 = CreateCallout("ValidatorCalloutExtender6", "RequiredFieldValidator6");
        container.Controls.Add(ValidatorCalloutExtender6);

        ddlState = new DropDownList();
        ddlState.ApplyStyleSheetSkin(this);
        ddlState.ID = "ddlState";
        ddlState.CssClass = "_comboboxList";
        ddlState.AutoPostBack = true;
        ddlState.Attributes["Style"] = "width: 95%;";
        ddlState.SelectedIndexChanged += new EventHandler(ddlState_SelectedIndexChanged);
        container.Controls.Add(ddlState);
        RequiredFieldValidator7 = CreateRequiredValidator("RequiredFieldValidator7", "ddlState", "Please Select State");
        RequiredFieldValidator7.InitialValue = "0";
        container.Controls.Add(RequiredFieldValidator7);
        ValidatorCalloutExtender7 = CreateCallout("ValidatorCalloutExtender7", "RequiredFieldValidator7");
        container.Controls.Add(ValidatorCalloutExtender7);
        RequiredFieldValidator8 = CreateRequiredValidator("RequiredFieldValidator8", "ddlState", "Please Select State");
        RequiredFieldValidator8.InitialValue = "";
        container.Controls.Add(RequiredFieldValidator8);
        ValidatorCalloutExtender8 = CreateCallout("ValidatorCalloutExtender8", "RequiredFieldValidator8");
        container.Controls.Add(ValidatorCalloutExtender8);

        ddlCity = new DropDownList();
        ddlCity.ApplyStyleSheetSkin(this);
        ddlCity.ID = "ddlCity";
        ddlCity.CssClass = "_comboboxList";
        ddlCity.Attributes["Style"] = "width: 95%;";
        container.Controls.Add(ddlCity);
        RequiredFieldValidator9 = CreateRequiredValidator("RequiredFieldValidator9", "ddlCity", "Please Select City");
        RequiredFieldValidator9.InitialValue = "0";
        container.Controls.Add(RequiredFieldValidator9);
        ValidatorCalloutExtender9 = CreateCallout("ValidatorCalloutExtender9", "RequiredFieldValidator9");
        container.Controls.Add(ValidatorCalloutExtender9);

        txtPassword = CreateTextBox("txtPassword", 20, "formfields");
        txtPassword.TextMode = TextBoxMode.Password;
        container.Controls.Add(txtPassword);
        RequiredFieldValidator10 = CreateRequiredValidator("RequiredFieldValidator10", "txtPassword", "Please Enter Administrator Password");
        container.Controls.Add(RequiredFieldValidator10);
        ValidatorCalloutExtender10 = CreateCallout("ValidatorCalloutExtender10", "RequiredFieldValidator10");
        container.Controls.Add(ValidatorCalloutExtender10);

        txtConfirmPass = CreateTextBox("txtConfirmPass", 20, "formfields");
        txtConfirmPass.TextMode = TextBoxMode.Password;
        container.Controls.Add(txtConfirmPass);
        RequiredFieldValidator11 = CreateRequiredValidator("RequiredFieldValidator11", "txtConfirmPass", "Please Enter Confirm Password");
        container.Controls.Add(RequiredFieldValidator11);
        ValidatorCalloutExtender11 = CreateCallout("ValidatorCalloutExtender11", "RequiredFieldValidator11");
        container.Controls.Add(ValidatorCalloutExtender11);

        CompareValidator1 = new CompareValidator();
        CompareValidator1.ApplyStyleSheetSkin(this);
        CompareValidator1.ID = "CompareValidator1";
        CompareValidator1.Display = ValidatorDisplay.None;
        CompareValidator1.ErrorMessage = "Confirm password should be same as Administrator password !";
        CompareValidator1.ValidationGroup = "VG";
        CompareValidator1.ControlToValidate = "txtConfirmPass";
        CompareValidator1.ControlToCompare = "txtPassword";
        CompareValidator1.CssClass = "Light1";
        container.Controls.Add(CompareValidator1);
        ValidatorCalloutExtender12 = CreateCallout("ValidatorCalloutExtender12", "CompareValidator1");
        container.Controls.Add(ValidatorCalloutExtender12);

        btnNext = new Button();
        btnNext.SkinID = "BtnNew";
        btnNext.ApplyStyleSheetSkin(this);
        btnNext.ID = "btnNext";
        btnNext.Text = "Next";
        btnNext.ValidationGroup = "VG";
        btnNext.Click += new EventHandler(btnNext_Click);
        container.Controls.Add(btnNext);
    }

    private TextBox CreateTextBox(string id, int maxLength, string cssClass)
    {
        TextBox textBox = new TextBox();
        textBox.ApplyStyleSheetSkin(this);
        textBox.ID = id;
        textBox.MaxLength = maxLength;
        textBox.Attributes["class"] = cssClass;
        textBox.EnableTheming = false;
        textBox.Attributes["Style"] = "width: 95%;";
        return textBox;
    }

    private RequiredFieldValidator CreateRequiredValidator(string id, string controlToValidate, string errorMessage)
    {
        RequiredFieldValidator validator = new RequiredFieldValidator();
        validator.ApplyStyleSheetSkin(this);
        validator.ID = id;
        validator.ErrorMessage = errorMessage;
        validator.Display = ValidatorDisplay.None;
        validator.SetFocusOnError = true;
        validator.ControlToValidate = controlToValidate;
        validator.ValidationGroup = "VG";
        return validator;
    }

    private ValidatorCalloutExtender CreateCallout(string id, string targetControlId)
    {
        ValidatorCalloutExtender callout = new ValidatorCalloutExtender();
        callout.ApplyStyleSheetSkin(this);
        callout.ID = id;
        callout.TargetControlID = targetControlId;
        return callout;
    }

    private sealed class LayoutTemplate : ITemplate
    {
        private readonly Action<Control> build;

        public LayoutTemplate(Action<Control> build)
        {
            this.build = build;
        }

        public void InstantiateIn(Control container)
        {
            build(container);
        }
    }
}
