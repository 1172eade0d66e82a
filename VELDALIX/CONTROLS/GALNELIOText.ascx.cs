/*
 * Renders one form text box whose client-side behaviour follows a data type chosen by the host
 * page: a filter extender limits typed characters, an onblur script checks number, percentage or
 * date format, and numeric text is normalised on the server. Most properties either store flags in
 * private fields or pass straight through to the inner text box, validator, callout and hyperlink.
 * Page_Load then reads those flags in a fixed order: type-specific setup first, then the footnote
 * icon, then the editable, locked, red-border and calculation states, which can strip the onblur
 * script added earlier. Width and the 17-character limit are applied last, so properties must be
 * set before load to take effect.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using AjaxControlToolkit;

public class CONTROLS_GALNELIOText : System.Web.UI.UserControl
{
    protected TextBox GALNELIOText;
    protected FilteredTextBoxExtender flt;
    protected RequiredFieldValidator ReqValue;
    protected ValidatorCalloutExtender Validatorcalloutextender1;
    protected Image Image1;
    protected Image imgFootnote;
    protected HyperLink hyp1;
    protected CalendarExtender chooserSpan;

    public bool FootNoteTextExist
    {
        get
        {
            return _FootNoteTextExist;
        }
        set
        {
            _FootNoteTextExist = value;
        }
    }

    public string FootNoteOnclick
    {
        get
        {
            return _FootNoteOnclick;
        }
        set
        {
            _FootNoteOnclick = value;
        }
    }

    public bool IsCalcultionField
    {
        get
        {
            return _IsCalcultionField;
        }
        set
        {
            _IsCalcultionField = value;
        }
    }

    public bool FootNote
    {
        get
        {
            return _FootNote;
        }
        set
        {
            _FootNote = value;
        }
    }

    /// <summary>
    /// Stores the extra script with a leading " ," so Page_Load can append it to the built onblur
    /// expression as one more comma-joined statement; for example "calc()" becomes " ,calc()". Null
    /// or empty clears it, and the plain text branch never appends it.
    /// </summary>
    public string OnBlur
    {
        get
        {
            return _onblur;
        }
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
        get
        {
            return this.Validatorcalloutextender1.PopupPosition;
        }
        set
        {
            this.Validatorcalloutextender1.PopupPosition = value;
        }
    }

    public GALNELIOValidationDataType Type
    {
        get
        {
            return inType;
        }
        set
        {
            inType = value;
        }
    }

    /// <summary>
    /// The getter reports only the callout's state, while the setter switches the required
    /// validator and its callout together so they cannot disagree.
    /// </summary>
    public bool Required
    {
        get
        {
            return Validatorcalloutextender1.Enabled;
        }
        set
        {
            this.Validatorcalloutextender1.Enabled = value;
            this.ReqValue.Enabled = value;
        }
    }

    public string Skin
    {
        get
        {
            return this.GALNELIOText.SkinID;
        }
        set
        {
            this.GALNELIOText.SkinID = value;
        }
    }

    public string Text
    {
        get
        {
            return GALNELIOText.Text;
        }
        set
        {
            GALNELIOText.Text = value;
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

    /// <summary>
    /// Kept in a field rather than on the text box, so it reaches the text box only at the end of
    /// Page_Load.
    /// </summary>
    public Unit Width
    {
        get
        {
            return _Width;
        }
        set
        {
            _Width = value;
        }
    }

    /// <summary>
    /// For types other than AlphaType and DateType that are not calculation fields, Page_Load
    /// overwrites this with 17 on every load.
    /// </summary>
    public int MaxLength
    {
        get
        {
            return GALNELIOText.MaxLength;
        }
        set
        {
            GALNELIOText.MaxLength = value;
        }
    }

    /// <summary>
    /// -1 means no value was given, so Page_Load uses 2 decimals for the decimal types and 4 for
    /// Percentage; the integer, date and text types ignore it.
    /// </summary>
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

    /// <summary>
    /// Setting either true or false also removes the image's onclick attribute.
    /// </summary>
    public bool ReadOnly
    {
        get
        {
            return GALNELIOText.ReadOnly;
        }
        set
        {
            GALNELIOText.ReadOnly = value;
            Image1.Attributes.Remove("onclick");
        }
    }

    public string ToolTip
    {
        get
        {
            return GALNELIOText.ToolTip;
        }
        set
        {
            GALNELIOText.ToolTip = value;
        }
    }

    public string URL1
    {
        get
        {
            return hyp1.NavigateUrl;
        }
        set
        {
            hyp1.NavigateUrl = value;
        }
    }

    public bool displayButton
    {
        get
        {
            return hyp1.Visible;
        }
        set
        {
            hyp1.Visible = value;
        }
    }

    public string ValidationGroup
    {
        get
        {
            return ReqValue.ValidationGroup;
        }
        set
        {
            ReqValue.ValidationGroup = value;
        }
    }

    string _onblur = string.Empty;
    string _FootNoteOnclick = string.Empty;
    int _decimal = -1;
    GALNELIOValidationDataType inType;
    private Unit _Width;
    private bool _FootNote;
    private bool _Locked;
    private bool _RedBorder;
    private bool _IsCalcultionField;
    private bool _FootNoteTextExist;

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
        get
        {
            return _Locked;
        }
        set
        {
            _Locked = value;
        }
    }

    public bool RedBorder
    {
        get
        {
            return _RedBorder;
        }
        set
        {
            _RedBorder = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Off by default, so only the DateType branch below turns the calendar on.
        chooserSpan.Enabled = false;
        if (Type == GALNELIOValidationDataType.NumberType)
        {
            flt.Enabled = true;
            GALNELIOText.CssClass = "txtStyle";

            // The onblur script resets the background, then calls the format check with the box's
            // client id; the integer types pass '0' as the decimal count.
            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF',CheckValidNumberFormat('" + GALNELIOText.ClientID + "','14','0')" + _onblur);
            flt.ValidChars = "0123456789";
            // Runs on every load, postbacks included, so later event handlers see the normalised
            // text, or an empty string when it did not parse.
            GALNELIOText.Text = ConvertNumber(GALNELIOText.Text);
        }
        else if (Type == GALNELIOValidationDataType.NegativeNumber)
        {
            flt.Enabled = true;
            GALNELIOText.CssClass = "txtStyle";

            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF',CheckValidNumberFormat('" + GALNELIOText.ClientID + "','14','0')" + _onblur);
            flt.ValidChars = "0123456789-";
            GALNELIOText.Text = ConvertNumber(GALNELIOText.Text);
        }
        else if (Type == GALNELIOValidationDataType.DecimalType || Type == GALNELIOValidationDataType.PositiveNumber)
        {
            flt.Enabled = true;
            GALNELIOText.CssClass = "txtStyle";
            int dcmlLength = Decimal;
            // With Decimal left at -1 the check receives '2'; with Decimal set to 3 it receives
            // '3'.
            if (dcmlLength == -1) dcmlLength = 2;
            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF', CheckValidNumberFormat('" + GALNELIOText.ClientID + "','14','" + dcmlLength + "')" + _onblur);
            flt.ValidChars = "0123456789.";
            GALNELIOText.Text = ConvertNumber(GALNELIOText.Text);
        }
        else if (Type == GALNELIOValidationDataType.NegativeDecimal || Type == GALNELIOValidationDataType.SignedDecimal)
        {
            flt.Enabled = true;
            GALNELIOText.CssClass = "txtStyle";
            int dcmlLength = Decimal;
            if (dcmlLength == -1) dcmlLength = 2;
            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF',CheckValidNumberFormat('" + GALNELIOText.ClientID + "','14','" + dcmlLength + "')" + _onblur);
            flt.ValidChars = "0123456789.-";
            GALNELIOText.Text = ConvertNumber(GALNELIOText.Text);
        }
        else if (Type == GALNELIOValidationDataType.DateType)
        {
            // Dates get no character filter; the image and the calendar extender provide a picker,
            // and the onblur script checks the date instead.
            flt.Enabled = false;
            Image1.Visible = true;
            GALNELIOText.CssClass = "txtStyle";
            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF',CheckValidDate('" + GALNELIOText.ClientID + "')" + _onblur);
            chooserSpan.Enabled = true;
        }
        else if (Type == GALNELIOValidationDataType.Percentage)
        {
            flt.Enabled = true;
            GALNELIOText.CssClass = "txtStyle";
            int dcmlLength = Decimal;
            // Percentages default to 4 decimals rather than 2, and the check receives '3' where
            // the number types pass '14'.
            if (dcmlLength == -1) dcmlLength = 4;
            GALNELIOText.Attributes.Add("onblur", "javascript:this.style.backgroundColor = '#FFFFFF', CheckValidPercentageFormat('" + GALNELIOText.ClientID + "','3','" + dcmlLength + "')" + _onblur);
            flt.ValidChars = "0123456789.";
            GALNELIOText.Text = ConvertNumber(GALNELIOText.Text);
        }
        else
        {
            // Any other type, such as AlphaType, gets only the focus-out script, without the
            // OnBlur extra.
            GALNELIOText.Attributes.Add("onblur", "javascript:fnTxtFocusOut('" + GALNELIOText.ClientID + "')");
        }

        // The icon image depends on whether footnote text exists, and its click runs the script
        // supplied through FootNoteOnclick.
        if (_FootNote)
        {
            imgFootnote.Visible = true;

            if (Convert.ToBoolean(FootNoteTextExist))
            { imgFootnote.ImageUrl = "../Images/tooltip1.png"; }
            else
            {   imgFootnote.ImageUrl = "../Images/tooltip.png"; }

            imgFootnote.Attributes.Add("onClick", _FootNoteOnclick);
        }
        else
        {
            imgFootnote.Visible = false;
        }


        // These branches are exclusive: an editable, non-calculation box only gets the focus
        // script, and otherwise Locked takes priority over RedBorder. The last branch is reached
        // only by a disabled or read-only box that is neither locked nor red-bordered, and it
        // strips the blur and click scripts.
        if (this.GALNELIOText.Enabled == true && this.GALNELIOText.ReadOnly == false && _IsCalcultionField == false)
        {
            GALNELIOText.Attributes.Add("onfocus", "javascript:fnTxtFocus('" + GALNELIOText.ClientID + "')");
        }
        else if (_Locked == true)
        {
            if (Type == GALNELIOValidationDataType.AlphaType)
            {
                GALNELIOText.CssClass = "formtextfieldsReadonly";
            }
            else
            {
                GALNELIOText.CssClass = "formfieldsReadonly";
            }

            // Removing onblur here undoes the format check added by the type setup above.
            GALNELIOText.Attributes.Remove("onblur");
        }
        else if (_RedBorder == true)
        {
            GALNELIOText.CssClass = "formfieldsReadonlyPreChild";
            GALNELIOText.Attributes.Remove("onblur");
        }
        else if (_IsCalcultionField == false)
        {
            GALNELIOText.Attributes.Remove("onblur");
            imgFootnote.Attributes.Remove("onClick");
            Image1.Attributes.Remove("onClick");
        }

        // Runs after the chain above, so a calculation field always ends up with read-only styling
        // and no onblur, and keyboard, paste and cut input are blocked on the client while server
        // code can still set the text.
        if (_IsCalcultionField == true)
        {
            GALNELIOText.Attributes.Remove("onblur");
            if (Type == GALNELIOValidationDataType.AlphaType)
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
        else
        {
            // Applied on every load, so any MaxLength set by the page is replaced with 17 for the
            // number, decimal and percentage types.
            if (Type != GALNELIOValidationDataType.AlphaType && Type != GALNELIOValidationDataType.DateType)
            {
                GALNELIOText.MaxLength = 17;
            }
        }
        // Applies the stored Width; if it was never set, this is an empty Unit.
        GALNELIOText.Width = Width;
    }
}
