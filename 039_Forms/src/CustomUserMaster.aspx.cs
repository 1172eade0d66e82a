/*
 * Lists the form master rows not marked removed in a grid and lets the user change each row's
 * status through a dropdown. On Apply, each grid row's dropdown value is compared with the status
 * kept in DataKeys from the last bind, and only differing rows are updated through the shared data
 * context. The grid is then rebound. Reset rebinds without saving.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.OleDb;

public partial class Forms_CustomUserMaster : System.Web.UI.Page
{  

    #region Variable Declaration
    Data.utility utilityObj = new Data.utility();
    StringBuilder strb;
    ExecuteQuery objDll = new ExecuteQuery();
    DataClassesDataContext objdata = new DataClassesDataContext();

    Int32 intResult;
    Int32 intCurrentRow;
    int ExecFlg;
    DataSet objDS = new DataSet();
    DataSet dsTab;

    #endregion

    #region My Events


    // Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps the user's dropdown choices across postbacks, so
        // Apply can read them.
        if (!IsPostBack)
        {
            BindGridView1();
        }
    }


    #region Events

    protected void btnApply_Click(object sender, EventArgs e)
    {
        string Message = null;

        try
        {
          
            dsTab = new DataSet();

        
                foreach (GridViewRow dgItem in grdeGalvevia.Rows)
                {
                    DropDownList DropStatus = new DropDownList();
                    DropStatus = (DropDownList)dgItem.FindControl("ddlStatus");

                    // DataKeys hold the status as it was when bound, so the comparison below finds
                    // only rows the user changed.
                    string FormStatus = Convert.ToString(this.grdeGalvevia.DataKeys[dgItem.RowIndex].Values["Status"]);

                    int FormId = int.Parse(this.grdeGalvevia.DataKeys[dgItem.RowIndex].Values["FormId"].ToString());

                    // For example, a row bound as "Open" with "Closed" picked is updated, while a
                    // row whose dropdown still matches is skipped without a query.
                    if (DropStatus.SelectedValue != FormStatus)
                    {
                        try
                        {

                            // The query matches both FormId and the old Status, so a row whose
                            // status changed since the grid was bound yields null and is skipped
                            // by the catch, which discards any pending change and tells the user.
                            var result = (from p in objdata.Form80_Master_Tbls
                                          where p.FormId == FormId
                                          where p.Status == FormStatus
                                          select p).SingleOrDefault();
                            result.Status = DropStatus.SelectedValue;

                            // Each changed row is submitted on its own, so earlier rows stay saved
                            // if a later one fails.
                            objdata.SubmitChanges();
                        }
                        catch (Exception)
                        {
                            // A new context drops the failed tracked change, so later rows and the
                            // final SubmitChanges do not retry it.
                            objdata = new DataClassesDataContext();
                            ClientScript.RegisterStartupScript(GetType(), "applyError", "alert('Some status changes could not be saved.');", true);
                        }
                    }
                }

          


            // Message stays null, which differs from an empty string, so the grid is rebound after
            // every completed loop.
            if (Message != "")
            {
                objdata.SubmitChanges();
                this.ExecFlg = 1;

                BindGridView1();
            }

        }

        catch (Exception)
        { }
    }



    protected void btnReset_Click(object sender, EventArgs e)
    {
        BindGridView1();
    }


    #endregion

    #region 

    public void BindGridView1()
    {

        // Rows with IsRemoved "N" are the only ones shown, and FormId and Status are the fields
        // Apply reads back from DataKeys.
        var GetData = from p in objdata.Form80_Master_Tbls
                      where p.IsRemoved == "N"
                      select new
                      {
                          p.FormId,
                          p.FormName,
                          p.Status
                      };

        grdeGalvevia.DataSource = GetData;
        grdeGalvevia.DataBind();


    }


    #endregion

    #endregion


}
