/*
 * Creates or edits one auditor record, chosen by the encoded Action and ID query string values. On
 * an Edit first request the form is filled from the stored record. On save, the form fields and
 * the session user and company are written onto an entity, which goes to BllAuditor.Save with the
 * decoded action before the user returns to the list page.
 */
#region Namespaces

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

#endregion


public partial class Forms_AuditorMasterDetail : System.Web.UI.Page
{
    #region "Variables"

    private Decode objDecode = new Decode();
    private BLLAuditorMaster BllAuditor = new BLLAuditorMaster();

    #endregion

    #region "Events"
    #region "Page_Load"

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (!IsPostBack)
            {
                if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit")
                {
                    FillData();
                    btnSave.Text = "Update";
                }
            }
        }
    }
    #endregion
    #endregion

    #region "UserDefinedMethods"

    #region FillData

    private void FillData()
    {
        DbLayer.tblAuditorMaster objAudddetailsBE = new DbLayer.tblAuditorMaster();
        // ID is read with ToString, so an Edit URL without ID throws here; the decoded text must
        // also parse as an integer.
        objAudddetailsBE = BllAuditor.SelectMaster(Convert.ToInt32(objDecode.QueryStringDecode(Request.QueryString["ID"].ToString())));
        txtMembershipNo.Text = objAudddetailsBE.MembershipNo;
        txtAuditorName.Text = objAudddetailsBE.AuditorName;
        txtAuditFirm.Text = objAudddetailsBE.NameOfAuditFirm;
        txtPAN.Text = objAudddetailsBE.PAN;
        txtAddressAuditor.Text = objAudddetailsBE.AddressAuditor;
        txtFirmsRegistrationNumberOfAuditFirm.Text = objAudddetailsBE.FirmsRegistrationNumber;
    }

    #endregion

    #region SaveData
    private void SaveData()
    {

        DbLayer.tblAuditorMaster objAuddDetailsBE = new DbLayer.tblAuditorMaster();
        // For Edit the stored record is loaded first, so fields the form does not show keep their
        // values; Insert starts from an empty entity.
        if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit")
        {
            objAuddDetailsBE = BllAuditor.SelectMaster(Convert.ToInt32(objDecode.QueryStringDecode(Request.QueryString["ID"].ToString())));

        }
        objAuddDetailsBE.nUserId = Convert.ToInt32(Session["UserId"]);
        // Session CompID must hold text in Guid format; the Guid constructor throws otherwise.
        objAuddDetailsBE.uCompId = new Guid(Session["CompID"].ToString());
        objAuddDetailsBE.MembershipNo = txtMembershipNo.Text;
        objAuddDetailsBE.AuditorName = txtAuditorName.Text;
        objAuddDetailsBE.NameOfAuditFirm = txtAuditFirm.Text;
        objAuddDetailsBE.PAN = txtPAN.Text;
        objAuddDetailsBE.AddressAuditor = txtAddressAuditor.Text;
        objAuddDetailsBE.FirmsRegistrationNumber = txtFirmsRegistrationNumberOfAuditFirm.Text;
        BllAuditor.Save(objAuddDetailsBE, objDecode.QueryStringDecode(Request.QueryString["Action"].ToString()));
        // Action is passed on still encoded, so the list page's QueryStringDecode yields Insert or
        // Edit and shows the matching banner.
        Response.Redirect("AuditorMaster.aspx?Action=" + Request.QueryString["Action"].ToString());
    }
    #endregion
    #endregion

    #region "Button Events"
    #region "CANCEL"
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("AuditorMaster.aspx");
    }
    #endregion

    #region "SAVE"
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // The check counts characters, not digits: "12345" is refused and "AB1234" is accepted.
        if (txtMembershipNo.Text.Length < 6)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Membership No. should be of atleast 6 digits !');", true);
            return;
        }
        SaveData();
    }
    #endregion
    #region "Button Reset"

    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloading the full URL, query string included, discards typed input; in Edit mode
        // Page_Load then refills the form from the store.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    #endregion
    #endregion


}
