/*
 * Imports uploaded Excel files into database tables chosen from a grid. The page first checks the
 * session and client selection, then fills the grid from clsExcel on first load. On import, the
 * uploaded workbook is saved under the attachments folder. Each checked row's source and
 * destination table names go to clsExcel.ImportExcelFromDataTable, and the row's icon then shows
 * whether that import succeeded.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using DbLayer;
using AjaxControlToolkit;
using AjaxControlToolkit.HTMLEditor;
using AjaxControlToolkit.HTMLEditor.ToolbarButton;
using System.Runtime.CompilerServices;
using System.Web.Configuration;
using System.Data.Sql;
using System.IO;

public partial class Forms_frmImportExcel : System.Web.UI.Page
{
    BLLCustomUserMaster BLLCustom = new BLLCustomUserMaster();
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
    /// <summary>
    /// The same instance fills the grid and performs each import.
    /// </summary>
    clsExcelImport clsExcel = new clsExcelImport();
    protected void Page_Load(object sender, EventArgs e)
    {
       
        System.DateTime.Now.ToString("ddMMyyyyhhmmssfff");
        // Any one of these four keys being missing sends the parent frame back to the default page
        // with the session-false action.
        if ((Session["CompID"] == null) || (Session["IsConsolidated"] == null) || (Session["UserId"] == null) || (Session["FinYear"] == null))
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // Binding only on the first load keeps the posted checkbox states, which the import
        // handler reads on postback.
        if (!IsPostBack)
        {
            grdeGalvevia.DataSource = clsExcel.BindGird();
            grdeGalvevia.DataBind();
        }

    }
   

    protected void btnImport_Click(object sender, EventArgs e)
    {
        string path = "";
        string MyExtension = "";
       
        
        if (FileUpload1.FileName.Length != 0)
        {

            string appPath = Server.MapPath("~");
            // Only .xls, .xlsx and .xlsm files are saved. Any other file leaves path empty, so
            // nothing is imported.
            if (Path.GetExtension(FileUpload1.PostedFile.FileName).ToLower().Equals(".xls", StringComparison.OrdinalIgnoreCase) || Path.GetExtension(FileUpload1.PostedFile.FileName).ToLower().Equals(".xlsx", StringComparison.OrdinalIgnoreCase) || Path.GetExtension(FileUpload1.PostedFile.FileName).ToLower().Equals(".xlsm", StringComparison.OrdinalIgnoreCase))
            {
                if (!System.IO.Directory.Exists(appPath + "/attachments"))
                {
                    System.IO.Directory.CreateDirectory(appPath + "/attachments");

                }
                MyExtension = Path.GetExtension(FileUpload1.PostedFile.FileName).ToLower();
                // The file name is built from the current time down to milliseconds, with the
                // extension kept so the importer can pick the matching format.
                path = appPath + @"\attachments\" + DateTime.Now.ToString("ddMMyyyyhhmmssfff") + MyExtension;
                // Deleting any same-named file first lets SaveAs write the new upload in its
                // place.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }


                FileUpload1.PostedFile.SaveAs(path);

            }
        }


        if (path != "" && MyExtension != "")
        {
            // Each row's icon is hidden first, so only checked rows show a result.
            for (int intCounter = 0; intCounter < grdeGalvevia.Rows.Count; intCounter++)
            {
                ((Image)grdeGalvevia.Rows[intCounter].FindControl("imgShow")).Visible = false;
                if (((CheckBox)grdeGalvevia.Rows[intCounter].FindControl("chkOne")).Checked)
                {
                    grdeGalvevia.Columns[4].Visible = true;
                    ((Image)grdeGalvevia.Rows[intCounter].FindControl("imgShow")).Visible = true;
                    string FromTableName = ((HiddenField)grdeGalvevia.Rows[intCounter].FindControl("hfFromTableName")).Value;
                    string ToTableName = ((HiddenField)grdeGalvevia.Rows[intCounter].FindControl("hfToTableName")).Value;
                    // The single overwrite checkbox applies to every checked row.
                    bool Rest = clsExcel.ImportExcelFromDataTable(path, MyExtension, FromTableName, ToTableName, chkOverwrite.Checked);
                    // A false result only marks that row, and the loop goes on to the next row.
                    if (Rest)
                    {
                        ((Image)grdeGalvevia.Rows[intCounter].FindControl("imgShow")).ImageUrl = "~/Images/Sign-Select-icon.png";
                      
                    }
                    else
                    {
                        ((Image)grdeGalvevia.Rows[intCounter].FindControl("imgShow")).ImageUrl = "~/Images/delete.png";
                      
                    }
                }
            }
        }
    }
  

    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
    }
    
}
