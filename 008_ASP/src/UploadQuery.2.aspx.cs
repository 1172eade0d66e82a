/*
 * Takes an uploaded script file, saves it in the ScriptFiles folder under a name with a
 * date-format prefix and only safe characters, then reads its whole text back and passes it to
 * answer.Execute_query. The page reports success, or the exception message as info.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLayer;
using System.Text.RegularExpressions;

public partial class Admin_UploadQuery : System.Web.UI.Page
{
    protected void btnExecute_Click(object sender, EventArgs e)
    {
        try
        {
            string scriptFile = "";

            if (upDataFile.HasFile)
            {
                //set latest file name..and replace with file name white spaces with ''(empty)

                string regExpr = "[^a-zA-Z0-9._]";
                string setFile = DateTime.Now.ToString("yymmddss") + Regex.Replace(upDataFile.FileName, @"\s+", "");
                // Whitespace is removed first, then every character other than letters, digits,
                // dot and underscore, so "my file (1).sql" becomes "myfile(1).sql" and then
                // "myfile1.sql" after the prefix.
                scriptFile = Regex.Replace(setFile, regExpr, "");

                upDataFile.SaveAs(Server.MapPath("ScriptFiles") + "//" + scriptFile);
            }

            string sSql = File.ReadAllText(Server.MapPath("~/Admin/ScriptFiles") + "//" + scriptFile + "");
            answer.Execute_query(sSql);
            showMsg("Execute successfully");
        }
        catch (Exception ex)
        {
            showMsg(ex.Message ,MsgType.Info);
        }
    }
}
