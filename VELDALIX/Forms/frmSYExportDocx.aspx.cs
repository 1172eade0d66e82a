#region using
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
#endregion

public partial class Forms_frmSYExportDocx : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        string _ExType = Request.QueryString["Id"].ToString();

        if (_ExType == "PPL")
        {
            ltTitle.Text = "Export PDF file (Profit and Loss)";
        }
        else if (_ExType == "PBS")
        {
            ltTitle.Text = "Export PDF file (Balance Sheet)";
        }
        if (_ExType == "WPL")
        {
            ltTitle.Text = "Export Microsoft Word Document (Profit and Loss)";
        }
        else if (_ExType == "WBS")
        {
            ltTitle.Text = "Export Microsoft Word Document (Balance Sheet)";
        }
    }

    protected void btnWordExport_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
            return;
        if (Request.QueryString["Id"] != null)
        {
            Regex _IsOnlyChars = new Regex("^[a-zA-Z]*$");

            if (_IsOnlyChars.IsMatch(Request.QueryString["Id"]))
            {
                string _ExType = Request.QueryString["Id"].ToString();

                if (_ExType == "WPL" || _ExType == "WBS")
                {
                    _ExType = _ExType.Substring(1); //ExType value will be PL or BS

                    clsWordExport W = new clsWordExport();
                    string myStr = W.CreateDocxSyW(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), _ExType);
                    Button1.Enabled = true;
                    hfValue.Value = myStr;
                }
                else if (_ExType == "PPL" || _ExType == "PBS")
                {
                    _ExType = _ExType.Substring(1);
                    clsPDFExport P = new clsPDFExport();
                    string myStr = P.CreatePDFSY(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), _ExType);
                    Button1.Enabled = true;
                    hfValue.Value = myStr;
                    
                }
            }
            else
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights"));
            }
        }
    }

    protected void btnButton1_Click(object sender, EventArgs e)
    {
        clsDBOperation objclsDBOperation = new clsDBOperation();

        string[] key = hfValue.Value.Split('*');
        if (key.Count()==2)
        {
          objclsDBOperation.DownloadTemplate(key[0].ToString(), key[1].ToString());
        }
    }
}
