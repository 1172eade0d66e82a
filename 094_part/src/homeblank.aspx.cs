/*
 * Runs on every request: it asks the spAdminEvent stored procedure for rows, passing only an
 * Action value of ShowMessage, and binds the result to the dlEvents data list.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public class HomeBlank : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected DataList dlEvents;
    protected HtmlForm form1;

    /// <summary>
    /// Populates the event list with the current messages
    /// </summary>
    private void ShowMessage()
    {
        clsDBOperation vDBOperation = new clsDBOperation();
        System.Collections.Hashtable vHashProcedureParameter = new System.Collections.Hashtable();
        DataSet vDataSet;
        
        vHashProcedureParameter.Clear();
        vHashProcedureParameter.Add("Action", "ShowMessage");
        vDataSet = vDBOperation.GetDataSet("spAdminEvent", CommandType.StoredProcedure, vHashProcedureParameter);

        // No DataMember is set, so the DataList binds to the first table in the returned DataSet.
        dlEvents.DataSource = vDataSet;
        dlEvents.DataBind();

    }

    protected System.Web.Profile.DefaultProfile Profile
    {
        // This is an explicit cast, so it throws if the context's profile is not a DefaultProfile.
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // There is no IsPostBack check, so the list is queried and rebound on postbacks as well as
        // on the first load.
        ShowMessage();
  
    }
}
