using System.Web.UI.WebControls;
using AjaxControlToolkit;

/// <summary>
/// The text box control of ~/CONTROLS/KDKText.ascx (the first commit has its markup only, as a compiled class): the
/// controls of its markup (042_part's Forms_Default, out of the build, declares fields of it).
/// </summary>
public class CONTROLS_KDKText : System.Web.UI.UserControl
{
    protected TextBox KDKText;
    protected FilteredTextBoxExtender flt;
    protected RequiredFieldValidator ReqValue;
    protected ValidatorCalloutExtender Validatorcalloutextender1;
    protected Image Image1;
    protected Image imgFootnote;
    protected HyperLink hyp1;
    protected CalendarExtender chooserSpan;
}
