/*
 * Wraps a date text box: Text_Date returns the typed text reparsed as a date, and each load clears
 * a 01/01/1900 value and enables one required check only when the query string has a RecordId.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class controls_txtdatereq : System.Web.UI.UserControl
{
	private string mobjTextText;
	public string Text_Date
	{
		get 
		{
            // Empty text skips parsing and returns the last value assigned, or null if none was;
            // text that is not a date makes DateTime.Parse throw.
            if (txtttext.Text != "")
			mobjTextText = Convert.ToString(DateTime.Parse((txtttext.Text.ToString())));
			return mobjTextText;
		}
		set
		{
			mobjTextText= value;
			txtttext.Text = value;
		}
	}
    protected void Page_Load(object sender, EventArgs e)
    {
        if (txtttext.Text == "01/01/1900")
            txtttext.Text = "";
        if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["RecordId"])))
            RequiredFieldValidator2.Enabled = true;
        else
            RequiredFieldValidator2.Enabled = false;
    }
}
