/*
 * A user control that wraps the text box TxtGALNELIO and sets up its validation on each page load.
 * Page_Load calls SetProperty, which reads the public properties, so they must be set before the
 * control loads. SetProperty copies the initial Text, applies the length limit, and turns the
 * required validator RV1 and its marker image on or off. It then builds a regular-expression
 * validator and a range validator for the chosen data kind, and attaches a key-up script to the
 * text box. The regex validator is always added, but the range validator is added only when both
 * bounds end up set.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public enum GALNELIOValidationDataType {
    Text = 0, Number = 1, Date = 8
}

public partial class CONTROLS_GALNELIOText : System.Web.UI.UserControl {
    public string Text { get; set; }
    /// <summary>
    /// Null leaves the text box's MaxLength unchanged.
    /// </summary>
    public Int32? Length { get; set; }

    public string ValidationGroup { get; set; }

    public bool Required { get; set; }
    public GALNELIOValidationDataType Type { get; set; }
    public DateTime? Mindate { get; set; }
    public Int32? MinValue { get; set; }
    public DateTime? Maxdate { get; set; }
    public Int32? MaxValue { get; set; }
    /// <summary>
    /// When set, Number validation accepts decimals with at most this many digits after the point,
    /// and the range check compares values as Double.
    /// </summary>
    public Int32? Decimal { get; set; }

    public bool ReadOnly { get; set; }

    public bool FootNote { get; set; }

    private void SetProperty() {
        // Copied only on the first load, so a value the user typed is not overwritten on postback.
        if (!IsPostBack) { TxtGALNELIO.Text = Text; }
        if (Length != null) { TxtGALNELIO.MaxLength = Length.Value; }

        // When Required is false, RV1 is disabled and the marker is hidden, so switching Required
        // off on a later load also takes effect.
        if (Required) {
            ImgRequired.Visible = true;
            RV1.Enabled = true;
            RV1.ErrorMessage = "Text required";
            RV1.SetFocusOnError = true;
            RV1.ValidationGroup = ValidationGroup;
        }
        else { ImgRequired.Visible = false; RV1.Enabled = false; }


        // New validators are created and added to Controls on every load, because dynamically
        // added controls are not kept across postbacks.
        RegularExpressionValidator RegExValid = new RegularExpressionValidator();
        RegExValid.SetFocusOnError = true;
        RegExValid.ControlToValidate = TxtGALNELIO.ID;
        RegExValid.ValidationGroup = ValidationGroup;
        RangeValidator RangeValid = new RangeValidator();
        RangeValid.SetFocusOnError = true;
        RangeValid.ControlToValidate = TxtGALNELIO.ID;
        RangeValid.ValidationGroup = ValidationGroup;
        
        if (Type == GALNELIOValidationDataType.Text) {
            TxtGALNELIO.Attributes.Add("onKeyUp", "return isTXT(event,this);");
            RegExValid.ErrorMessage = "ข้อความไม่ถูกต้อง";
            RegExValid.ValidationExpression = "^[a-zA-Z\\'\\s-]+$";

            if (Mindate != null) { RangeValid.MinimumValue = Mindate.Value.ToShortDateString(); }
            // MinValue is assigned after Mindate, so when both are set the number wins; MaxValue
            // likewise overrides Maxdate.
            if (MinValue != null) { RangeValid.MinimumValue = MinValue.Value.ToString(); }
            if (Maxdate != null) { RangeValid.MaximumValue = Maxdate.Value.ToShortDateString(); }
            if (MaxValue != null) { RangeValid.MaximumValue = MaxValue.Value.ToString(); }
        }
        else if (Type == GALNELIOValidationDataType.Number) {
            TxtGALNELIO.Attributes.Add("onKeyUp", "return isNum(event,this);");
            RegExValid.ErrorMessage = "ตัวเลขไม่ถูกต้อง";
            RangeValid.Type = Decimal != null ? ValidationDataType.Double : ValidationDataType.Integer;

            // Without Decimal, only whole numbers starting with 1-9 match, so "120" passes but "0"
            // and "012" fail. With Decimal = 2, the pattern allows up to ten integer digits and up
            // to two fractional digits, so "12.34" passes but "12.345" fails.
            RegExValid.ValidationExpression = "^[1-9][0-9]*$";
            //decimal case
            if (Decimal != null) { RegExValid.ValidationExpression = "^[0-9]{0,10}(\\.[0-9]{0," + Decimal.Value + "}){0,1}$"; }

            if (Mindate != null) { RangeValid.MinimumValue = Mindate.Value.ToShortDateString(); }
            if (MinValue != null) { RangeValid.MinimumValue = MinValue.Value.ToString(); }
            if (Maxdate != null) { RangeValid.MaximumValue = Maxdate.Value.ToShortDateString(); }
            if (MaxValue != null) { RangeValid.MaximumValue = MaxValue.Value.ToString(); }
        }
        else if (Type == GALNELIOValidationDataType.Date) {
            TxtGALNELIO.Attributes.Add("onKeyUp", "isDate(event,this)");
            RegExValid.ErrorMessage = "ตัวเลขไม่ถูกต้อง";

            RegExValid.ValidationExpression = "^(0[1-9]|[12][0-9]|30|31)*\\/(0[1-9]|1[012])\\/\\d{4}$";
            RangeValid.Type = ValidationDataType.Date;
            // These defaults span the whole DateTime range, so the Date kind always passes the
            // both-bounds check below; Mindate or Maxdate narrow the range.
            RangeValid.MinimumValue = DateTime.MinValue.ToShortDateString();
            RangeValid.MaximumValue = DateTime.MaxValue.ToShortDateString();

            if (Mindate != null) { RangeValid.MinimumValue = Mindate.Value.ToShortDateString(); }
            if (MinValue != null) { RangeValid.MinimumValue = MinValue.Value.ToString(); }
            if (Maxdate != null) { RangeValid.MaximumValue = Maxdate.Value.ToShortDateString(); }
            if (MaxValue != null) { RangeValid.MaximumValue = MaxValue.Value.ToString(); }
        }

        Controls.Add(RegExValid);
        // The range is checked only when both ends are set; the Date kind always sets both.
        RangeValid.ErrorMessage = RegExValid.ErrorMessage;
        if (RangeValid.MinimumValue != "" && RangeValid.MaximumValue != "") { Controls.Add(RangeValid); }
    }
    /// <summary>
    /// Runs on every request, including postbacks, so the validators are rebuilt each time.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        SetProperty();
    }
}
