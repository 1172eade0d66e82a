using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using Fenbenia.Client;

public partial class Forms_frmDALSANEX : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request: it checks the session, then sets the heading from the Id query value;
    /// Ids other than BZA and ACE leave the heading unchanged.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // Writing the script does not stop the request, so the rest of Page_Load still runs after
        // it.
        if (Session["CompID"] == null)
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");

        if (Session["ClientId"] == null)
            Response.Redirect("frmSelectClientMaster.aspx");

        if (Request.QueryString["Id"].ToString() == "BZA")
        {
            ltTitle.Text = "Back-up fo A and BZ";
        }
        else if (Request.QueryString["Id"].ToString() == "ACE")
        {
            ltTitle.Text = "Back-up fo ACE";
        }
    }
    /// <summary>
    /// Maps the page Id to the backup name, BZA to "BZ_A" and ACE to "ACE"; any other Id does
    /// nothing.
    /// </summary>
    protected void btnexbackup_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["Id"].ToString() == "BZA")
        {
            Backup("BZ_A");
        }
        else if (Request.QueryString["Id"].ToString() == "ACE")
        {
            Backup("ACE");
        }
    }
    /// <summary>
    /// Updates the existing backup with output type 1 when an active record exists, otherwise
    /// creates one with output type 2, then records it in DALSANEX_Backup and redirects.
    /// </summary>
    protected void Backup(string filename)
    {
        clsCommon objCommon = new clsCommon();
        int nClientId = Convert.ToInt32(Session["ClientId"]);

        // Rows[0] below expects a ClientMaster row for the session's client.
        DataSet dsclient = objCommon.FillDropdown("ClientMaster", "*", $@"nClientId={nClientId}");

        string clientname = dsclient.Tables[0].Rows[0]["sClientName"].ToString();
        // With CompID 7 and client 12 this is "7$12$", then the current short date and "_".
        string backupname = Session["CompID"].ToString() + "$" + nClientId + "$" +
            DateTime.Now.ToShortDateString() + "_";

        // Sent to the stored procedure as its client code, for example "7$12".
        string prefix = Session["CompID"].ToString() + "$" + nClientId;
        // Only rows with bStatus = 1 for this company, client and file choose the update branch.
        using (DataSet ds = objCommon.FillDropdown($"DALSANEX_Backup", "*", $@"nClientId={nClientId} and (sFileName = '{filename}') and nCompId = '{Session["CompID"]}' and bStatus = 1"))

            if (ds.Tables[0].Rows.Count > 0)
            {
            // This branch stores the bare file name in sDocFile, while the new-record branch
            // stores it with the FinalProcess//BackUp// folder.
            string docPath = backupname + clientname + "_" + filename + ".XLSX";
            CreateExFile(prefix, docPath, 1);
            // Removes every row for this company, client and file, whatever its bStatus, so the
            // insert that follows leaves one current row.
            objCommon.Delete("DALSANEX_Backup",
                new string[] { "nCompId", "nClientId", "sFileName"},
                new string[] { "nCompId", "nClientId", "sFileName" },
                new string[] { "=", "=", "=" },
               Session["CompID"], nClientId.ToString(), filename);



            objCommon.Insert("DALSANEX_Backup",
               new string[] { "nCompId", "nClientId", "sFileName", "sDocFile", "bStatus", "dModifyDate" }, 
              new string[] { Session["CompID"].ToString(), nClientId.ToString() , filename, docPath, "1", DateTime.Now.ToShortDateString() }
                );

            // Passing false lets the request finish instead of ending it here.
            Response.Redirect("~/Forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("recordUpdated"), false);
            }    
            else
        {
            string path = "FinalProcess//BackUp//" + backupname + clientname + "_" + filename + ".XLSX";

            CreateExFile(prefix, path, 2);

            objCommon.Insert("DALSANEX_Backup",
               new string[] { "nCompId", "nClientId", "sFileName", "sDocFile", "bStatus", "dModifyDate" },
              new string[] { Session["CompID"].ToString(), nClientId.ToString(), filename, path, "1", DateTime.Now.ToShortDateString() }
                );

            Response.Redirect("~/Forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("recordSave"), false);
        }



    }

    /// <summary>
    /// Runs sp_EX_BA_CE to write the file, then sends it from FinalProcess//BackUp// by file name
    /// alone, so both Backup branches download from the same folder.
    /// </summary>
    protected void CreateExFile(string _sClientCode, string @_filePath, int nOutputType)
    {
        using (SqlConnection con = new SqlConnection(ConnectionTools.DevConnection))
        {
            con.Open();

            using (SqlCommand cmd = new SqlCommand("sp_EX_BA_CE"))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@_sClientCode", SqlDbType.VarChar).Value = _sClientCode;
                cmd.Parameters.Add("@_outputFilePath", SqlDbType.NVarChar).Value = _filePath;
                cmd.Parameters.Add("@nOutputType", SqlDbType.Int).Value = nOutputType;

                cmd.Connection = con;
                cmd.ExecuteNonQuery();
            }

        }
        clsDocOperation objclsDocOperation = new clsDocOperation();
        objclsDocOperation.DownloadTemplate("FinalProcess//BackUp//", System.IO.Path.GetFileName(_filePath), true);
    }


}
