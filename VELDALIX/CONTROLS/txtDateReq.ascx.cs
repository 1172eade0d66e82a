/*
 * Provides the same date field as the plain date control, with a required-field validator and a
 * callout extender whose popup position the host page can set. SelectedDate splits the
 * slash-separated text into a DateTime and writes one back in day/month-name/year form; the
 * calendar extender is enabled on every load. Text, Enabled and Width pass straight through to the
 * inner text box.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;

public class Controls_txtDateReq : System.Web.UI.UserControl
{
    protected TextBox TextBox1;
    protected RequiredFieldValidator RqDate;
    protected ValidatorCalloutExtender ValidatorCalloutExtender1;
    protected Image Image1;
    protected CalendarExtender chooserSpan;

    public ValidatorCalloutPosition PopupPosition
    {
        get
        {
            return this.ValidatorCalloutExtender1.PopupPosition;
        }
        set
        {
            this.ValidatorCalloutExtender1.PopupPosition = value;
        }
    }

    public string Text
    {
        get
        {
            return TextBox1.Text;
        }
        set
        {
            TextBox1.Text = value;
        }
    }

    public bool Enabled
    {
        get
        {
            return TextBox1.Enabled;
        }
        set
        {
            TextBox1.Enabled = value;
        }
    }

    public DateTime SelectedDate
    {
        get
        {
            // An empty box gives DateTime.MinValue, so callers must test for MinValue when they
            // need to know whether a date was entered.
            if (TextBox1.Text == "") return DateTime.MinValue;
            string[] dateParts = TextBox1.Text.Split('/');
            // Only the first three slash-separated parts are kept; text with fewer than three
            // parts gives MinValue.
            if (dateParts.Length > 2)
            {
                string sDate = dateParts[0] + "/" + dateParts[1] + "/" + dateParts[2];
                // Parsing follows the current culture and gives MinValue when the three parts do
                // not form a valid date.
                DateTime DtEntered;
                DateTime.TryParse(sDate, out DtEntered);
                return DtEntered;
            }
            else
                return DateTime.MinValue;
        }
        set
        {
            // The month is written as a culture-dependent abbreviated name between literal
            // slashes, so the text splits back into three parts for the getter.
            TextBox1.Text = value.ToString("dd'/'MMM'/'yyyy");
        }
    }

    public Unit Width
    {
        get
        {
            return TextBox1.Width;
        }
        set
        {
            TextBox1.Width = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        chooserSpan.Enabled = true;
    }
}
