/*
 * Wraps a text box used for date entry: it converts the text to a DateTime and writes a DateTime
 * back as text, and it enables the date chooser on every load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Controls_txtDate : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        chooserSpan.Enabled = true;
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
            // Empty text, or text with fewer than three slash-separated parts, gives
            // DateTime.MinValue; for example, "abc" splits into one part.
            if (TextBox1.Text == "")
                return DateTime.MinValue;
            else
            {
                string[] date = TextBox1.Text.Split('/');

                if (date.Length > 2)
                {
                    string setdate = date[0] + "/" + date[1] + "/" + date[2];
                    // Only the first three slash-separated parts are rejoined, so anything after a
                    // third slash is dropped; parsing uses the current culture and gives MinValue
                    // on text it cannot read.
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
                // Writes a two-digit day, the abbreviated month name and a four-digit year, joined
                // by literal slashes because a quoted '/' is not replaced by the culture's date
                // separator. The month name follows the current culture, and the getter can read
                // this form back.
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
}
