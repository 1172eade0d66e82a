/*
 * A required date text box: PopupPosition exposes where the validator callout appears,
 * SelectedDate converts between the text and a DateTime, and each load enables the date chooser.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;

public partial class Controls_txtDateReq : System.Web.UI.UserControl
{
    
    public ValidatorCalloutPosition PopupPosition
    {
        // Passes straight through to the validator callout, so it takes effect whenever it is set.
        get { return ValidatorCalloutExtender1.PopupPosition; }
        set { ValidatorCalloutExtender1.PopupPosition = value; }
    }

    public string Text
    {
        get
        {
            return this.TextBox1.Text;
        }
        set
        {
            this.TextBox1.Text = value;
        }
    }

    public bool Enabled
    {
        get
        {
            return this.TextBox1.Enabled;
        }
        set
        {
            this.TextBox1.Enabled = value;
        }
    }

    public DateTime SelectedDate
    {
        get
        {
            // Empty text, or text with fewer than three slash-separated parts such as "abc", gives
            // DateTime.MinValue; only the first three parts are rejoined for parsing.
            if (TextBox1.Text == "")
                return DateTime.MinValue;
            else
            {
                string[] date = TextBox1.Text.Split('/');

                if (date.Length > 2)
                {
                    string setdate = date[0] + "/" + date[1] + "/" + date[2];
                    // Parsing follows the current culture and gives MinValue when the rejoined text
                    // is not a date; the required validator does not stop this getter from being
                    // read.
                    DateTime outDate;
                    DateTime.TryParse(setdate, out outDate);
                    return outDate;
                }
                else
                    return DateTime.MinValue;
            }


        }
        set
        {
            // Writes the day, the abbreviated month name and a four-digit year with literal
            // slashes, the form the getter splits back into three parts; the month name follows
            // the current culture.
            this.TextBox1.Text = value.ToString("dd'/'MMM'/'yyyy");

        }
    }

    public Unit Width
    {
        get
        {
            return this.TextBox1.Width;
        }
        set
        {
            this.TextBox1.Width = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        chooserSpan.Enabled = true;
    }
}
