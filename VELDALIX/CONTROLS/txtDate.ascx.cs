/*
 * Wraps a text box with an image and a calendar extender as a date field, and switches the
 * calendar on at every load. SelectedDate converts between the box's slash-separated text and a
 * DateTime, while Text, Enabled and Width pass straight through to the text box.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;

public class Controls_txtDate : System.Web.UI.UserControl
{
    protected TextBox TextBox1;
    protected Image Image1;
    protected CalendarExtender chooserSpan;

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
            // An empty box, or text with fewer than three slash-separated parts, gives
            // DateTime.MinValue; parts after the third are dropped, so "a/b/c/d" is parsed as
            // "a/b/c".
            if (TextBox1.Text == "") return DateTime.MinValue;
            string[] dateParts = TextBox1.Text.Split('/');
            if (dateParts.Length > 2)
            {
                string sDate = dateParts[0] + "/" + dateParts[1] + "/" + dateParts[2];
                // Parsing uses the current culture; text such as "aa/bb/cc" gives MinValue.
                DateTime DtEntered;
                DateTime.TryParse(sDate, out DtEntered);
                return DtEntered;
            }
            else
                return DateTime.MinValue;
        }
        set
        {
            // Writes a two-digit day, the culture's abbreviated month name and a four-digit year
            // with literal slashes, which the getter splits back into three parts.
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
