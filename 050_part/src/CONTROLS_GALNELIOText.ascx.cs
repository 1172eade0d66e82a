/*
 * Configures a single text-entry field at page load according to its data type. The field wraps an
 * inner TextBox with a character filter (flt), a required-value validator and its callout, a date
 * chooser and a footnote image. Page_Load picks one branch by Type to set the CSS class, the
 * allowed characters, the client-side onblur script and a normalized numeric text. It then applies
 * the footnote, the editable, locked or calculation state, and finally the width. Type, Decimal,
 * OnBlur, FootNote, FootNoteTextExist, FootNoteOnclick, Locked, RedBorder, IsCalcultionField and
 * Width are only stored here and take effect when Page_Load reads them, so they must be set before
 * it runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;

public partial class CONTROLS_GALNELIOText : System.Web.UI.UserControl
{
    private string _onblur = string.Empty;
    private string _FootNoteOnclick = string.Empty;
    private GALNELIOValidationDataType inType;
    private Unit _Width;
    private bool _FootNote;
    private bool _Locked;
    private bool _RedBorder;
    /// <summary>
    /// -1 means no decimal count was given; Page_Load then uses 2 for numeric and amount types and
    /// 4 for percentages.
    /// </summary>
    private int _decimal=-1;
    private bool _IsCalcultionField;
    private bool _FootNoteTextExist;

    
    public bool FootNoteTextExist
    {
        get { return _FootNoteTextExist; }
        set { _FootNoteTextExist = value; }
    }

    public string FootNoteOnclick 
    {
        get { return _FootNoteOnclick; }
        set {_FootNoteOnclick= value;}
    }

    public bool IsCalcultionField
    {
        get { return _IsCalcultionField; }
        set { _IsCalcultionField = value; }
    }

    public bool FootNote
    {
        get { return _FootNote; }
        set { _FootNote = value; }
    }

    public string OnBlur
    {
        get { return _onblur; }
        // Stores the script with a leading " ," so Page_Load can append it after its own generated
        // call. For example, "doX()" becomes " ,doX()", giving
        // "...CheckValidNumberFormat('id','14','2') ,doX()". Null or empty clears it, and the
        // fallback branch for other types never appends it.
        set
        {
            if (!string.IsNullOrEmpty(value))
            {
                _onblur = " ," + value;
            }
            else
            {
                _onblur = "";
            }

        }
    }
    public ValidatorCalloutPosition PopupPosition
    {
        get { return Validatorcalloutextender1.PopupPosition; }
        set { Validatorcalloutextender1.PopupPosition = value; }
    }

    public GALNELIOValidationDataType Type
    {
        get { return inType; }
        set { inType = value; }
    }

    public bool Required
    {
        get { return Validatorcalloutextender1.Enabled; }
        // Switches the callout and ReqValue together so that the message and the check stay in
        // step.
        set
        {
            Validatorcalloutextender1.Enabled = value;
            ReqValue.Enabled = value;
        }
    }

    public string Skin
    {
        get { return this.GALNELIOText.SkinID; }
        set { this.GALNELIOText.SkinID = value; }
    }

    public string Text
    {
        get
        {
            return this.GALNELIOText.Text;
        }
        set
        {
            this.GALNELIOText.Text = value;
        }
    }

    public bool Enabled
    {
        get
        {
            return this.GALNELIOText.Enabled;
        }
        set
        {
            this.GALNELIOText.Enabled = value;
        }
    }

    public Unit Width
    {
        get
        {
            return _Width;
        }
        // Only stored; the inner TextBox receives it at the end of Page_Load.
        set
        {
            _Width = value;
        }
    }
    public int MaxLength
    {
        get
        {
            return this.GALNELIOText.MaxLength;
        }
        // For non-calculation fields that are neither Label nor Date, Page_Load overwrites this
        // with 17, so a value set here only holds for those other cases.
        set
        {
            this.GALNELIOText.MaxLength = value;
        }
    }

    public int Decimal
    {
        get
        {
            return _decimal;
        }
        set
        {
            _decimal = value;
        }
    }

    public bool ReadOnly
    {
        get { return this.GALNELIOText.ReadOnly; }
        // Also drops any onclick handler on Image1 when the read-only state is set.
        set
        {
            this.GALNELIOText.ReadOnly = value;
            Image1.Attributes.Remove("onclick");
        }
    }
    public string ToolTip
    {
        get { return this.GALNELIOText.ToolTip; }
        set { this.GALNELIOText.ToolTip = value; }
    }

    public string URL1
    {
        get { return this.hyp1.NavigateUrl; }
        set { this.hyp1.NavigateUrl = value; }
    }

    public bool displayButton
    {
        get { return this.hyp1.Visible; }
        set { this.hyp1.Visible = value; }
    }

    public string ValidationGroup
    {
        get { return ReqValue.ValidationGroup; }
        set { ReqValue.ValidationGroup = value; }
    }

    private string ConvertNumber(string value)
    {
        try
        {
            return string.Format("{0:0.#####}", Convert.ToDouble(value));
        }
        catch
        {
            return "";
        }
    }

    public bool Locked
    {
        get { return _Locked; }
        set { _Locked = value; }
    }

    public bool RedBorder
    {
        get { return _RedBorder; }
        set { _RedBorder = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The chooser starts disabled on every load, and only the Date branch turns it back on.
        chooserSpan.Enabled = false;
        if (Type == GALNELIOValidationDataType.GALNELIORefNo)
        {
            flt.Enabled = true;
            GALNELIOText.CssClass = "txtStyle";
            // On blur the script resets the background to white, runs the client-side number check
            // and then any OnBlur script.
            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF'"
           + ",CheckValidNumberFormat('" + GALNELIOText.ClientID + "','14','0')" + _onblur);
            flt.ValidChars = "0123456789";
            GALNELIOText.Text = ConvertNumber(GALNELIOText.Text);
        }
        else if (Type == GALNELIOValidationDataType.GALNELIOFileNumber)
        {
            flt.Enabled = true;
            GALNELIOText.CssClass = "txtStyle";
            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF'"
           + ",CheckValidNumberFormat('" + GALNELIOText.ClientID + "','14','0')" + _onblur);
            flt.ValidChars = "0123456789-";
            // Text with a hyphen is left as typed, because ConvertNumber would fail to parse it
            // and blank it. For example, "12-34" stays as it is, while "0012" becomes "12".
            if (!GALNELIOText.Text.Contains("-"))
                GALNELIOText.Text = ConvertNumber(GALNELIOText.Text);
        }
        else if (Type == GALNELIOValidationDataType.GALNELIONumeric || Type == GALNELIOValidationDataType.GALNELIONumericWithZero)
        {
            flt.Enabled = true;
            GALNELIOText.CssClass = "txtStyle";
            // With Decimal left at -1, decim becomes 2, so the client check receives '2'.
            int decim = Decimal;
            if (decim == -1)
                decim = 2;

            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF'"+ ", CheckValidNumberFormat('" + GALNELIOText.ClientID + "','14','" + decim + "')" + _onblur);
            flt.ValidChars = "0123456789.";
            GALNELIOText.Text = ConvertNumber(GALNELIOText.Text);
        }
        else if (Type == GALNELIOValidationDataType.GALNELIOAmount || Type == GALNELIOValidationDataType.GALNELIOAmountWithZero)
        {
            flt.Enabled = true;
            GALNELIOText.CssClass = "txtStyle";
            int decim = Decimal;
            if (decim == -1)
                decim = 2;

            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF'"
            + ",CheckValidNumberFormat('" + GALNELIOText.ClientID + "','14','" + decim + "')" + _onblur);

            // Unlike the numeric branch, a minus sign is allowed here.
            flt.ValidChars = "0123456789.-";
            GALNELIOText.Text = ConvertNumber(GALNELIOText.Text);
        }
        else if (Type == GALNELIOValidationDataType.GALNELIODate)
        {
            flt.Enabled = false;
            Image1.Visible = true;
            GALNELIOText.CssClass = "txtStyle";
            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF'"
           + ",CheckValidDate('" + GALNELIOText.ClientID + "')" + _onblur);
            chooserSpan.Enabled = true;
        }
        else if (Type == GALNELIOValidationDataType.GALNELIOPercentage)
        {
            flt.Enabled = true;
            GALNELIOText.CssClass = "txtStyle";
            // Defaults to 4 decimals when Decimal is -1, and passes '3' where the number checks
            // pass '14'.
            int intPercentage = Decimal;
            if (intPercentage == -1)
                intPercentage = 4;

            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF'"
            + ", CheckValidPercentageFormat('" + GALNELIOText.ClientID + "','3','" + intPercentage + "')" + _onblur);
            flt.ValidChars = "0123456789.";
            GALNELIOText.Text = ConvertNumber(GALNELIOText.Text);
        }
        else
        {
            // Other types, Label included, get only the focus-out handler: no OnBlur script, no
            // change to the filter and no text normalization.
            GALNELIOText.Attributes.Add("onblur", "javascript:fnTxtFocusOut('" + GALNELIOText.ClientID + "')");
        }
      

        if (_FootNote)
        {
            imgFootnote.Visible = true;

            // The icon shows whether footnote text already exists: tooltip1.png when it does,
            // tooltip.png when it does not.
            if (Convert.ToBoolean(FootNoteTextExist))
            {
                imgFootnote.ImageUrl = "../Images/tooltip1.png";
               
            }
            else
            {
                imgFootnote.ImageUrl = "../Images/tooltip.png";
            }
            imgFootnote.Attributes.Add("onClick", _FootNoteOnclick);
        }
        else
        {
            imgFootnote.Visible = false;
        }

        // Only the first matching state applies. An editable non-calculation field gets the focus
        // handler; otherwise Locked wins over RedBorder, and a field that is none of these loses
        // its blur handler and both click handlers. An editable calculation field skips the first
        // branch and can fall into Locked or RedBorder, and the calculation block below then
        // replaces its CSS class.
        if (GALNELIOText.Enabled && !GALNELIOText.ReadOnly && !IsCalcultionField)
        {
            GALNELIOText.Attributes.Add("onfocus", "javascript:fnTxtFocus('" + GALNELIOText.ClientID + "')");

        }
        else if (Locked == true)
        {

            if (Type == GALNELIOValidationDataType.GALNELIOLabel)
            {
                GALNELIOText.CssClass = "formtextfieldsReadonly";
            }
            else
            {
                GALNELIOText.CssClass = "formfieldsReadonly";
            }
            GALNELIOText.Attributes.Remove("onblur");
        }
        else if (this.RedBorder == true)
        {
            GALNELIOText.CssClass = "formfieldsReadonlyPreChild";
            GALNELIOText.Attributes.Remove("onblur");
        }
        else if (IsCalcultionField == false)
        {
            GALNELIOText.Attributes.Remove("onblur");
            imgFootnote.Attributes.Remove("onClick");
            Image1.Attributes.Remove("onClick");
        }

        // A calculation field gets a read-only look, and the client blocks typing, paste and cut.
        // Removing onblur stops the type-specific blur checks from running on it.
        if (IsCalcultionField)
        {
            GALNELIOText.Attributes.Remove("onblur");
            if (Type == GALNELIOValidationDataType.GALNELIOLabel)
            {
                GALNELIOText.CssClass = "formtextfieldsReadonly";
            }
            else
            {
                GALNELIOText.CssClass = "formfieldsReadonly";
            }
            GALNELIOText.Attributes.Add("OnKeyDown", "return disableAllkey(event);");
            GALNELIOText.Attributes.Add("onpaste", "return false;");
            GALNELIOText.Attributes.Add("oncut", "return false;");
            GALNELIOText.Attributes.Remove("onblur");
        }
        else if (Type != GALNELIOValidationDataType.GALNELIOLabel && Type != GALNELIOValidationDataType.GALNELIODate)
        {
            // This replaces any MaxLength set through the property.
            GALNELIOText.MaxLength = 17;
        }
        // Runs on every load, so the inner TextBox width always follows the stored Width, which is
        // an empty Unit if it was never set.
        GALNELIOText.Width = this.Width;
    }
}
