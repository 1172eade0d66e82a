/*
 * Carries a single mobile number as a plain, unvalidated, settable string.
 */
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;

public class MobileNumber
{
	public MobileNumber()
	{
	}
    public string sMobileNumber { get; set; }
}
