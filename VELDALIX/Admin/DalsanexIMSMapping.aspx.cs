/*
 * Pushes the companies listed by spISExistEmailMobile with Action "Mapped" to IMS through a web
 * service. Page_Load rebinds gridMapping on every request, postbacks included, so btnMapping_Click
 * walks freshly bound rows. For each row whose lblCompanyID has a record in tblexbaceimsmapped, it
 * calls IMSMapping and then rebinds the grid. IMSMapping either creates a new IMS company or
 * updates the email and mobile of an existing one, depending on iscompanynew. On success it
 * records the result in tblcompany and tblDalsanexIMSMapped.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Admin_DalsanexIMSMapping : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();

    protected void Page_Load(object sender, EventArgs e)
    {
        gridbind();
    }

    private void gridbind()
    {
        DataSet Ds;
        Hashtable hst = new Hashtable();
        hst.Clear();
        hst.Add("Action", "Mapped");
        Ds = objMain.GetDataSet("spISExistEmailMobile", CommandType.StoredProcedure, hst);

        gridMapping.DataSource = Ds;
        gridMapping.DataBind();
        // The mapping button is shown only when there are rows to process.
        if (Ds.Tables[0].Rows.Count > 0)
        {
            btnMapping.Visible = true;
        }
        else
        {
            btnMapping.Visible = false;
        }
    }
    protected void btnMapping_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < gridMapping.Rows.Count; i++)
        {
            GridViewRow row = gridMapping.Rows[i];
            Label lblID = (Label)row.FindControl("lblCompanyID");

            // The id is counted first so that IMSMapping runs only for companies that already have
            // a mapping record.
            DataSet ds = objMain.GetDataSet("select count(*) from tblexbaceimsmapped where  exbacecompanyid='" + lblID.Text.Replace("'", "''") + "'");
            if (Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0)
            {
                IMSMapping(lblID.Text);
            }
        }
        // Rebinding shows the list as it stands after the updates.
        gridbind();
    }
    private void IMSMapping(string dalsanexID)
    {
        // Any exception, whether from a conversion, the service call or a query, ends the method
        // quietly, so btnMapping_Click carries on with the next row.
        try
        {
            clsDBOperation dbop = new clsDBOperation();

            IMSSaasIntegrationService.IMSDalsanexIntegrationWebService imsws = new IMSSaasIntegrationService.IMSDalsanexIntegrationWebService();
            string dalsanexCompanyID = dalsanexID;
            string sqlCompanyID = dalsanexCompanyID.Replace("'", "''");

            DataSet dsIMSMapping = dbop.GetDataSet("select ucompid, exbacecompanyid,imscompanyid,imspersonid,Password,isemailverified,ismobileverified,isimsmapped,iscompanynew from tblexbaceimsmapped where  exbacecompanyid='" + sqlCompanyID + "'");
            // Only the first mapping row for the id is used.
            if (dsIMSMapping != null && dsIMSMapping.Tables[0].Rows.Count > 0)
            {
                DataSet dsDalsanexData = new DataSet();
                Hashtable hst = new Hashtable();
                hst.Clear();
                hst.Add("Action", "GetDetail");
                hst.Add("uCompID", dsIMSMapping.Tables[0].Rows[0]["ucompid"]);
                dsDalsanexData = dbop.GetDataSet("spISExistEmailMobile", CommandType.StoredProcedure, hst);
                // An iscompanynew of 1 creates a company in IMS and 0 updates an existing one. Any
                // other value does nothing.
                if (dsDalsanexData != null && Convert.ToInt32(dsIMSMapping.Tables[0].Rows[0]["iscompanynew"].ToString()) == 1)
                {
                    int cmpId = 0;
                    // The address joins office number, building number and building name with no
                    // separator, so "12", "B" and "Park View" give "12BPark View". An empty string
                    // is passed between first and last name.
                    cmpId = imsws.CreateNewCompany(dsDalsanexData.Tables[0].Rows[0]["scompanyname"].ToString(),
                        dsDalsanexData.Tables[0].Rows[0]["sOfficeNO"].ToString() + dsDalsanexData.Tables[0].Rows[0]["SBuildingNo"].ToString() + dsDalsanexData.Tables[0].Rows[0]["SBuildingName"].ToString(),
                        dsDalsanexData.Tables[0].Rows[0]["SArea"].ToString(), dsDalsanexData.Tables[0].Rows[0]["nCityID"].ToString(),
                        dsDalsanexData.Tables[0].Rows[0]["SPIN"].ToString(), dsDalsanexData.Tables[0].Rows[0]["stdcode"].ToString(), dsDalsanexData.Tables[0].Rows[0]["PhoneNo"].ToString(), dsDalsanexData.Tables[0].Rows[0]["email"].ToString(),
                        dsDalsanexData.Tables[0].Rows[0]["MobileNO"].ToString(), dsDalsanexData.Tables[0].Rows[0]["sUserFirstName"].ToString(), "",
                        dsDalsanexData.Tables[0].Rows[0]["sUserLastname"].ToString(), dsIMSMapping.Tables[0].Rows[0]["Password"].ToString(), dalsanexCompanyID
                        );

                    // A positive id from the service counts as success. IsImsIntegrated is then
                    // set to 1, and the verified and mapped flags are saved together with the
                    // returned IMSCompanyID.
                    if (cmpId > 0)
                    {
                        dbop.GetDataSet("update tblcompany set IsImsIntegrated=1 where ucompid='" + dsIMSMapping.Tables[0].Rows[0]["ucompid"].ToString().Replace("'", "''") + "'"
                            , CommandType.Text);
                        dbop.GetDataSet("update tblDalsanexIMSMapped set ISEmailVerified=1,ISMobileVerified=1,IsIMSMapped=1,IMSCompanyID=" + cmpId + " where DalsanexCompanyID='" + sqlCompanyID + "'",
                            CommandType.Text);
                    }
                }
                else if (dsDalsanexData != null && Convert.ToInt32(dsIMSMapping.Tables[0].Rows[0]["iscompanynew"].ToString()) == 0)
                {
                    int cmpId = 0;

                    // The stored IMS company and person ids identify the record that gets the
                    // current email and mobile number.
                    cmpId = imsws.UpdateEmailIdandMobileNoForMultipleCompany(Convert.ToInt64(dsIMSMapping.Tables[0].Rows[0]["imscompanyid"].ToString())
                    , dsDalsanexData.Tables[0].Rows[0]["email"].ToString(), dsDalsanexData.Tables[0].Rows[0]["MobileNO"].ToString()
                    , dsIMSMapping.Tables[0].Rows[0]["Password"].ToString(), Convert.ToInt64(dsIMSMapping.Tables[0].Rows[0]["imspersonid"].ToString()), dalsanexCompanyID);

                    if (cmpId > 0)
                    {
                        // IsImsIntegrated is set to 2 here, which tells this path apart from the 1
                        // set for a new company. The mapping update is also limited to the stored
                        // IMSCompanyID.
                        dbop.GetDataSet("update tblcompany set IsImsIntegrated=2 where ucompid='" + dsIMSMapping.Tables[0].Rows[0]["ucompid"].ToString().Replace("'", "''") + "'", CommandType.Text);
                        dbop.GetDataSet("update tblDalsanexIMSMapped set ISEmailVerified=1,ISMobileVerified=1,IsIMSMapped=1 where DalsanexCompanyID='" + sqlCompanyID + "' and IMSCompanyID=" +
                            Convert.ToInt64(dsIMSMapping.Tables[0].Rows[0]["imscompanyid"].ToString()), CommandType.Text);
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }
}
