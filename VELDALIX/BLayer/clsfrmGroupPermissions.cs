/*
 * Stores a company's user groups and their permissions through one LINQ to SQL data context per
 * instance. Save and Update take user names from a list and permission choices from three web form
 * repeaters. Each row is turned into a table entity by the property helper and submitted at once.
 * GroupExist, CheckOtherGroupExist and GetGroupId find a group by its name within a company, while
 * Delete, getGroup and fillForm use the numeric id. The two CheckMessage overloads write fixed
 * rights notices into a page control.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
/// <summary>
/// Summary description for clsfrmGroupPermissions
/// </summary>
/// 
namespace BLayer
{
    using DbLayer;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    /// <summary>
    /// Summary description for clsfrmGroupPermissions
    /// </summary>

    public partial class clsfrmGroupPermissions
    {
        /// <summary>
        /// Every method here uses this one context, so entities read through getGroup stay tracked
        /// and a later SubmitChanges writes any changes made to them.
        /// </summary>
        private DataClasses1DataContext DCDC = new DataClasses1DataContext();
        private clsPropertiesFunction clsPropFunc = new clsPropertiesFunction();


        /// <summary>
        /// The group is inserted and submitted first so that GetGroupId can read its generated id
        /// back by name and company. Each later row is submitted on its own, so an exception part
        /// way through leaves the group and the rows before it stored.
        /// </summary>
        public void Save(clsCPfrmGroupPermission Prop, ArrayList UserName, Repeater rptSettingPermission, Repeater rptCompanyClient, Repeater rptDescription)
        {
            DCDC.tblGroups.InsertOnSubmit(clsPropFunc.getPropGroup(Prop));
            DCDC.SubmitChanges();
            int nGroupId = GetGroupId(Prop);
            Guid CompId = new Guid(Prop.sCompanyId);
            for (int n = 0; n < UserName.Count; n++)
            {
                DCDC.tblUserGroups.InsertOnSubmit(clsPropFunc.fillUserGroup(nGroupId, UserName[n].ToString(), CompId));
                DCDC.SubmitChanges();
            }

            // Each settings row carries its permission id in lblPermission and becomes one group
            // setting row with its allow and deny flags. Convert.ToInt32 throws when the label
            // text is not a number.
            for (int i = 0; i < rptSettingPermission.Items.Count; i++)
            {
                Label lblPermission = (Label)rptSettingPermission.Items[i].FindControl("lblPermission");
                CheckBox chkAllow = (CheckBox)rptSettingPermission.Items[i].FindControl("chkAllow");
                CheckBox chkDeny = (CheckBox)rptSettingPermission.Items[i].FindControl("chkDeny");
                DCDC.tblGroupSettingPermissions.InsertOnSubmit(clsPropFunc.fillSettingPermission(nGroupId, Convert.ToInt32(lblPermission.Text), chkAllow.Checked, chkDeny.Checked));
                DCDC.SubmitChanges();
            }

            // bCheck records that the row with client id "0" was ticked. That row stores the
            // description permissions once and then ends the loop, so clients listed after it get
            // no rows. For clients 5, 0 and 7 with 5 and 0 ticked, rows are written for 5 and 0,
            // and 7 is skipped.
            bool bCheck = false;
            for (int n = 0; n < rptCompanyClient.Items.Count; n++)
            {
                CheckBox chkCheckClient = (CheckBox)rptCompanyClient.Items[n].FindControl("chkCheckClient");
                Label lblClientID = (Label)rptCompanyClient.Items[n].FindControl("lblClientID");
                if (lblClientID.Text == "0" && chkCheckClient.Checked == true)
                {
                    bCheck = true;
                }
                if (bCheck == true || chkCheckClient.Checked == true)
                {
                    // Each ticked client gets one row per description row, holding the client id,
                    // the group id, the description id from lblID, and the read and edit flags.
                    for (int r = 0; r < rptDescription.Items.Count; r++)
                    {
                        Label lblID = (Label)rptDescription.Items[r].FindControl("lblID");
                        CheckBox chkRead = (CheckBox)rptDescription.Items[r].FindControl("chkRead");
                        CheckBox chkEdit = (CheckBox)rptDescription.Items[r].FindControl("chkEdit");
                        DCDC.tblGroupClientPermissions.InsertOnSubmit(clsPropFunc.fillSettingPermission(Convert.ToInt32(lblClientID.Text), nGroupId, Convert.ToInt32(lblID.Text), chkRead.Checked, chkEdit.Checked));
                        DCDC.SubmitChanges();
                    }
                    if (bCheck == true)
                    {
                        break;
                    }
                }


            }
        }

        /// <summary>
        /// Id is compared with the group name, not the numeric id, and matches are counted within
        /// the company. new Guid throws FormatException when CompId is not a GUID string.
        /// </summary>
        public bool GroupExist(string Id, string CompId)
        {
            var res = (from e in DCDC.tblGroups
                       where e.sGroupName == Id && e.uCompID == new Guid(CompId)
                       select e).Count();
            if (res > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Reads the current name of OldGroupId in the company. Returns true only when NewGroupId
        /// differs from that name and another group in the company already uses NewGroupId.
        /// Renaming "Sales" to "Sales" gives false; renaming it to "Admin" while "Admin" exists
        /// gives true.
        /// </summary>
        public bool CheckOtherGroupExist(string NewGroupId, string CompId, string OldGroupId)
        {
            var res = (from tbl in DCDC.tblGroups
                       where tbl.nGroupId == Convert.ToInt32(OldGroupId)
                       && tbl.uCompID == new Guid(CompId)
                       select tbl.sGroupName).SingleOrDefault().ToString();

            if (NewGroupId != res)
            {
                var res1 = (from e in DCDC.tblGroups
                            where e.sGroupName == NewGroupId && e.uCompID == new Guid(CompId)
                            select e).Count();

                if (res1 > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            if (NewGroupId == res)
            {
                return false;
            }


            return false;

        }

        /// <summary>
        /// Returns a deferred query, so the database is read only when the caller enumerates the
        /// result through this instance's context.
        /// </summary>
        public IEnumerable<tblGroup> fillGroup(string CID)
        {
            var res = from e in DCDC.tblGroups
                      where e.uCompID == new Guid(CID)
                      select e;
            return res;
        }

        /// <summary>
        /// Returns true both when the row is removed and when no group has that id, and false only
        /// when SubmitChanges throws. Convert.ToInt32 runs outside the try, so a non-numeric ID
        /// throws to the caller.
        /// </summary>
        public bool Delete(string ID)
        {

            var comp = (from e in DCDC.tblGroups
                        where e.nGroupId == Convert.ToInt32(ID)
                        select e).SingleOrDefault();
            if (comp != null)
            {
                try
                {
                    DCDC.tblGroups.DeleteOnSubmit(comp);
                    DCDC.SubmitChanges();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Looks the group up by id and company and passes the row, or null when nothing matches,
        /// to the property helper.
        /// </summary>
        public clsCPfrmGroupPermission fillForm(string Id, string CompID)
        {

            return clsPropFunc.setPropGroupform((from e in DCDC.tblGroups
                                                 where e.nGroupId == Convert.ToInt32(Id) && e.uCompID == new Guid(CompID)
                                                 select e).SingleOrDefault());
        }

        /// <summary>
        /// Returns the id of the group with this name in the company, or 0 when none matches.
        /// SingleOrDefault throws if two groups share the name, so names must be unique per
        /// company.
        /// </summary>
        public int GetGroupId(clsCPfrmGroupPermission Prop)
        {
            int Check = 0;
            var res = (from e in DCDC.tblGroups
                       where e.sGroupName == Prop.sGroupName && e.uCompID == new Guid(Prop.sCompanyId.ToString())
                       select e).SingleOrDefault();
            if (res != null)
            {
                Check = res.nGroupId;
            }
            return Check;
        }

        public void Update(clsCPfrmGroupPermission Prop, ArrayList UserName, Repeater rptSettingPermission, Repeater rptCompanyClient, Repeater rptDescription, string GId)
        {

            // The id is looked up by the new name; when the name is being changed that gives 0,
            // so GId is used instead.
            int nGroupId = GetGroupId(Prop);
            if (nGroupId == 0)
            {
                nGroupId = Convert.ToInt32(GId);
            }

            // ExecuteCommand turns {0} to {3} into command parameters and runs the statement at
            // once, outside the context's change tracking.
            string URL = "UPDATE tblGroups SET sGroupDesc={0} , sGroupName={1} WHERE nGroupId={2} AND uCompID={3}";
            DCDC.ExecuteCommand(URL, Prop.sGroupDesc, Prop.sGroupName, nGroupId, Prop.sCompanyId);

            Guid CompId = new Guid(Prop.sCompanyId);

            // nGroupId is 0 here only when the name lookup found nothing and GId itself converts
            // to 0. Otherwise the group's users and permissions are replaced.
            if (nGroupId != 0)
            {
                // Each child table is cleared for the group before its rows are inserted again, so
                // the stored set mirrors the form instead of adding to earlier rows.
                string deleteStatement = "Delete from tblUserGroups where nGroupId=" + nGroupId;
                DCDC.ExecuteCommand(deleteStatement);
                for (int n = 0; n < UserName.Count; n++)
                {
                    DCDC.tblUserGroups.InsertOnSubmit(clsPropFunc.fillUserGroup(nGroupId, UserName[n].ToString(), CompId));
                    DCDC.SubmitChanges();
                }

                deleteStatement = "DELETE FROM tblGroupSettingPermission WHERE nGroupId=" + nGroupId;
                DCDC.ExecuteCommand(deleteStatement);

                for (int i = 0; i < rptSettingPermission.Items.Count; i++)
                {
                    Label lblPermission = (Label)rptSettingPermission.Items[i].FindControl("lblPermission");
                    CheckBox chkAllow = (CheckBox)rptSettingPermission.Items[i].FindControl("chkAllow");
                    CheckBox chkDeny = (CheckBox)rptSettingPermission.Items[i].FindControl("chkDeny");
                    DCDC.tblGroupSettingPermissions.InsertOnSubmit(clsPropFunc.fillSettingPermission(nGroupId, Convert.ToInt32(lblPermission.Text), chkAllow.Checked, chkDeny.Checked));
                    DCDC.SubmitChanges();
                }


                // Follows the same client rule as Save: a ticked client id "0" stores its rows and
                // stops the loop.
                bool bCheck = false;
                deleteStatement = "Delete from tblGroupClientPermission where nGroupId=" + nGroupId;
                DCDC.ExecuteCommand(deleteStatement);
                for (int n = 0; n < rptCompanyClient.Items.Count; n++)
                {
                    CheckBox chkCheckClient = (CheckBox)rptCompanyClient.Items[n].FindControl("chkCheckClient");
                    Label lblClientID = (Label)rptCompanyClient.Items[n].FindControl("lblClientID");
                    if (lblClientID.Text == "0" && chkCheckClient.Checked == true)
                    {
                        bCheck = true;
                    }
                    if (bCheck == true || chkCheckClient.Checked == true)
                    {
                        for (int r = 0; r < rptDescription.Items.Count; r++)
                        {
                            Label lblID = (Label)rptDescription.Items[r].FindControl("lblID");
                            CheckBox chkRead = (CheckBox)rptDescription.Items[r].FindControl("chkRead");
                            CheckBox chkEdit = (CheckBox)rptDescription.Items[r].FindControl("chkEdit");
                            DCDC.tblGroupClientPermissions.InsertOnSubmit(clsPropFunc.fillSettingPermission(Convert.ToInt32(lblClientID.Text), nGroupId, Convert.ToInt32(lblID.Text), chkRead.Checked, chkEdit.Checked));
                            DCDC.SubmitChanges();
                        }
                        if (bCheck == true)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {


                // Fallback path: only name, description and company are changed; users and
                // permissions are left as they were.
                tblGroup oGroup = getGroup(Convert.ToInt32(GId));
                // oGroup is tracked by the shared context, so setting its fields and calling
                // SubmitChanges writes an update for that row.
                oGroup.nGroupId = Convert.ToInt32(GId);
                oGroup.sGroupName = Prop.sGroupName;
                oGroup.sGroupDesc = Prop.sGroupDesc;
                oGroup.uCompID = new Guid(Prop.sCompanyId);
                DCDC.SubmitChanges();
            }

        }

        /// <summary>
        /// Matches on id alone, without the company, and returns null when no group has that id.
        /// </summary>
        public tblGroup getGroup(int GId)
        {
            return (from e in DCDC.tblGroups
                    where e.nGroupId == GId
                    select e).SingleOrDefault();
        }

        /// <summary>
        /// Counts every row in tblClientPermissions, with no filter by group or client.
        /// </summary>
        public int CountClientPermission()
        {
            return (from e in DCDC.tblClientPermissions
                    select e).Count();
        }

        /// <summary>
        /// Inserts the prepared row and submits it immediately.
        /// </summary>
        public void SaveGroupComapny(tblGroupClientPermission CP)
        {
            DCDC.tblGroupClientPermissions.InsertOnSubmit(CP);
            DCDC.SubmitChanges();
        }
        /// <summary>
        /// Matches only rows with client id 0, which are the rows Save and Update write when client
        /// "0" is ticked. Returns null when none exists, and throws when more than one matches.
        /// </summary>
        public tblGroupClientPermission GetClientPermission(int GrpId, int Id)
        {
            tblGroupClientPermission res = (from e in DCDC.tblGroupClientPermissions
                                            where e.nGroupId == GrpId && e.nPermissionId == Id && e.nClientId == 0
                                            select e).SingleOrDefault();

            return res;
        }
        /// <summary>
        /// Returns 1 for the user whose login id is "Administrator", otherwise the ID passed in; an
        /// unknown UserID throws because user is null.
        /// </summary>
        public int CheckAdmin(int UserID, int ID)
        {
            int Result = ID;
            tblUser user = (from e in DCDC.tblUsers
                           where e.nUserId == UserID
                           select e).SingleOrDefault();

            if (user.sLoginId == "Administrator")
            {
                Result = 1;
            }
            return Result;

        }

        /// <summary>
        /// Matching is case-sensitive. "Error" and "AlreadyExists" leave the label text unchanged,
        /// and any other value is shown as the message itself.
        /// </summary>
        public void CheckMessage(Label ltMessage, string Action)
        {


            switch (Action)
            {
                case "Insert":
                    ltMessage.Text = "No Rights for New Insertion !";
                    break;
                case "Edit":
                    ltMessage.Text = "No Rights for Modification !";
                    break;
                case "Delete":
                    ltMessage.Text = "No Rights for Deletion !";
                    break;
                case "NoRights":
                    ltMessage.Text = "You do not have access rights for this page !";
                    break;
                case "Thanks":
                    ltMessage.Text = "Thank you for connecting with us !";
                    break;
                case "Permission":
                    ltMessage.Text = "Q";
                    break;
                case "Error":
                    break;
                case "AlreadyExists":
                    break;
                default:
                    ltMessage.Text = Action;
                    break;

            }
        }

        /// <summary>
        /// Action is lowercased first, so "Edit" and "EDIT" match the same case, and a null Action
        /// throws NullReferenceException. Several texts end in &lt;br/&gt; markup, which a Literal
        /// in its default mode passes through to the page.
        /// </summary>
        public void CheckMessage(Literal ltMessage, string Action)
        {
            switch (Action.ToLower())
            {
                case "insert":
                    ltMessage.Text = "No Rights for New Insertion !";
                    break;
                case "edit":
                    ltMessage.Text = "No Rights for Modification !";
                    break;
                case "delete":
                    ltMessage.Text = "No Rights for Deletion !";
                    break;
                case "norights":
                    ltMessage.Text = "You do not have access rights for this page !";
                    break;
                case "thanks":
                    ltMessage.Text = "Thank you for connecting with us !";
                    break;
                case "accesspermission":
                    ltMessage.Text = "Access to the Application folder is denied.<br/>";
                    break;
                case "notinsaas":
                    ltMessage.Text = "You do not have access rights for this page in SAAS <br/>";
                    break;
                case "registration":
                    ltMessage.Text = "This features are not available in this edition. If you wish to use this feature then you will have to Migrate/Register your license version.<br/>";
                    break;
                case "companyuse":
                    ltMessage.Text = "Report has been generated , company cannot be deleted  <br/>";
                    break;
                case "error":
                    break;
                case "alreadyexists":
                    break;
                default:
                    ltMessage.Text = Action;
                    break;

            }
        }
    }
}
