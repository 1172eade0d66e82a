/// <summary>
/// Builds the subject, HTML body and SMS text for a password-reset notice. The body and SMS both
/// carry the company ID, user name and reset password, and the body separates lines with
/// &lt;br/&gt; tags.
/// </summary>
public class MailFormat
{
	public MailFormat()
	{
	}
	public static string getForgetPasswordMailBody(string CompanyID, string userName, string psw)
	{
		return "Your Login Information is <br/> Company ID  : " + CompanyID + "<br/> User Name  : " + userName + "<br/> Reset Password  : " + psw;
	}

	public static string getForgetPasswordMailSubject()
	{
		return "New Password";
	}

	public static string getForgetPasswordSMSText(string CompanyID, string userName, string psw)
	{
		return "Your Login Information: Company ID: " + CompanyID + " User Name: " + userName + " Reset Password: " + psw + " .";
	}
}
