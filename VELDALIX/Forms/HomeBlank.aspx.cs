/*
 * Loads the event list by calling the spEvents stored procedure with Action GetEvents and binds
 * its first result table to dlEvents. Any failure is shown to the user as a browser alert.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;

public partial class HomeBlank : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
       
        
        // Runs on every request, postbacks included, because there is no IsPostBack check.
        GetEvents();
       
    }

    #region ========================= Methods =============================
    /// <summary>
    /// Get/Fill the Event Details:
    /// </summary>
    private void GetEvents()
    {
        DataSet lds_Events = new DataSet();
        clsDBOperation lobj_dbOpn = new clsDBOperation();
        Hashtable lhsh_tb = new Hashtable();
        try
        {
            lhsh_tb.Add("Action", "GetEvents");
            lds_Events  = lobj_dbOpn.GetDataSet("spEvents", CommandType.StoredProcedure, lhsh_tb);
            // Binds only when the first table has rows; with zero rows the control field is set to
            // null instead.
            if (lds_Events.Tables[0].Rows.Count > 0)
            {
                dlEvents.DataSource = lds_Events.Tables[0];
                dlEvents.DataBind();
            }
            else
            {
                dlEvents = null;
            }
               
        }
        catch (Exception ex)
        {
            // Errors whose message contains Thread are ignored silently; any other error becomes
            // an alert.
            if (ex.Message.Contains("Thread"))
            {
            }
            else
            {
                string strErrmsg = "Error : " + ex.Message;
                // Single quotes are stripped and line breaks become spaces so the message fits
                // inside the quoted alert text; history.back() then returns the browser to the
                // previous page.
                Response.Write("<script language=\"javascript\" type=\"text/javascript\">window.alert('" + strErrmsg.Replace("'", "").Replace("\r", " ").Replace("\n", " ").Replace("Object reference not set to an instance of an object.", strErrmsg + "") + "');history.back();</script>");
            }
        }
    }
    #endregion
}
