/*
 * Maps data in both directions between the form property objects (the clsCP... and ClsCp... types)
 * and the table entities of the data context. Which way a method maps is shown by its parameter
 * and return types, since prefixes like get and set are used both ways. For sign-up,
 * getPropCompanyform creates the company Guid, and that same tblCompany must then be passed to the
 * address, login and contact-detail builders so every row shares one uCompID. Overloads that take
 * an existing entity change it and return it, so one mapping serves both insert and update. The
 * data context is only used to look up item, user and group ids by name, and nothing here submits
 * changes.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Data;
using System.Web;
using System.Reflection;
using DbLayer;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows;
using System.Net.Mail;

namespace BLayer
{
    /// <summary>
    /// Stateless mapper apart from the data context, so one instance can be reused across calls on
    /// the same request.
    /// </summary>
    class clsPropertiesFunction
    {
        /// <summary>
        /// Used only for the lookups in getPropContactDetails, fillUserGroup and fillGroupUser;
        /// each instance opens its own context.
        /// </summary>
        DataClasses1DataContext DCDC;
        public clsPropertiesFunction()
        {
            DCDC = new DataClasses1DataContext();
        }

        /*--------------------------------Login User Form-----------------------------------*/

        public tblUser getPropUserform(clsCPfrmNewUser clsProp)
        {
            // Delegates to the overload below so that creating a user and updating one copy the
            // same fields.
            tblUser LOGIN = new tblUser();
            return getPropUserform(clsProp, LOGIN);
        }

        public tblUser getPropUserform(clsCPfrmNewUser clsProp, tblUser LOGIN)
        {

            // new Guid(string) throws FormatException when sCompanyId is not a Guid string and
            // ArgumentNullException when it is null. Only these five fields are copied, so the
            // security question, answer and user type on an existing entity are left as they were.
            LOGIN.uCompID = new Guid(clsProp.sCompanyId);
            LOGIN.sLoginId = clsProp.sLoginId;
            LOGIN.sUserFirstName = clsProp.sUserFirstName;
            LOGIN.sUserLastName = clsProp.sUserLastName;
            LOGIN.sPassword = clsProp.sPassword;
            return LOGIN;
        }

        public clsCPfrmNewUser setPropUserform(tblUser LOGIN)
        {
            clsCPfrmNewUser clsProp = new clsCPfrmNewUser();
            // Converting the Guid with Convert.ToString gives the form that new Guid at the top of
            // the previous method parses back, so the round trip keeps the same company.
            clsProp.sCompanyId = Convert.ToString(LOGIN.uCompID);
            clsProp.sLoginId = LOGIN.sLoginId;
            clsProp.sUserFirstName = LOGIN.sUserFirstName;
            clsProp.sUserLastName = LOGIN.sUserLastName;
            clsProp.sPassword = LOGIN.sPassword;
            // Convert.ToInt16 turns a null into 0 and throws OverflowException for values above
            // 32767; the same holds for the user type below.
            clsProp.nScrQestionId = Convert.ToInt16(LOGIN.nScrQestionId);
            clsProp.sScrAnswer = LOGIN.sScrAnswer;
            clsProp.nUserTypeId = Convert.ToInt16(LOGIN.nUserTypeId);
            return clsProp;
        }

        /*------------------Company New Company Form-----------------------------*/

        public tblCompany getPropCompanyform(clsCPfrmNewCompany clsProp)
        {
            tblCompany COMPANY = new tblCompany();
            // A fresh Guid on every call: calling this twice for one sign-up produces two
            // unrelated companies, so callers keep the returned object and pass it on.
            COMPANY.uCompID = System.Guid.NewGuid();
            COMPANY.sCompanyId = clsProp.sCompanyId;
            COMPANY.sCompanyName = clsProp.sCompanyName;
            return COMPANY;
        }

        public tblCompanyAddress getPropCompanyAddressform(clsCPfrmNewCompany clsProp, tblCompany COMPANY)
        {
            tblCompanyAddress COMPANYADD = new tblCompanyAddress();
            // The link to the company is only this copied Guid, so the company built above must be
            // the one passed in.
            COMPANYADD.uCompID = COMPANY.uCompID;
            COMPANYADD.sBuildingName = clsProp.sBuildingName;
            COMPANYADD.sBuildingNo = clsProp.sBuildingNo;
            COMPANYADD.sOfficeNo = clsProp.sOfficeNo;
            COMPANYADD.sPIN = clsProp.sPIN;
            COMPANYADD.nCityID = clsProp.nCityID;
            COMPANYADD.nStateID = clsProp.nStateID;
            COMPANYADD.nCountryID = clsProp.nCountryID;
            return COMPANYADD;
        }

        /// <summary>
        /// Same mapping as the new-company overload, chosen by the sign-up form type; it also makes
        /// a new Guid on each call.
        /// </summary>
        public tblCompany getPropCompanyform(clsCPfrmSignUp clsProp)
        {
            tblCompany COMPANY = new tblCompany();
            COMPANY.uCompID = System.Guid.NewGuid();
            COMPANY.sCompanyId = clsProp.sCompanyId;
            COMPANY.sCompanyName = clsProp.sCompanyName;
            return COMPANY;
        }

        public tblCompanyAddress getPropCompanyAddressform(clsCPfrmSignUp clsProp, tblCompany COMPANY)
        {
            tblCompanyAddress COMPANYADD = new tblCompanyAddress();
            COMPANYADD.uCompID = COMPANY.uCompID;
            COMPANYADD.sBuildingName = clsProp.sBuildingName;
            COMPANYADD.sBuildingNo = clsProp.sBuildingNo;
            COMPANYADD.sOfficeNo = clsProp.sOfficeNo;
            COMPANYADD.sPIN = clsProp.sPIN;
            // The sign-up form also carries area, FID, MID, company type and country code, which
            // the new-company overload does not set.
            COMPANYADD.sArea = clsProp.sArea;
            COMPANYADD.nCityID = clsProp.nCityID;
            COMPANYADD.nStateID = clsProp.nStateID;
            COMPANYADD.nCountryID = clsProp.nCountryID;

            // A null FID or MID is stored as an empty string, so the address row never holds null
            // for these two fields.
            COMPANYADD.Fid = (clsProp.FID == null) ? "" : clsProp.FID;
            COMPANYADD.Mid = (clsProp.MID == null) ? "" : clsProp.MID;
            COMPANYADD.CompanyType = clsProp.CompanyType;
            COMPANYADD.nCountryCode = clsProp.CountryCode;
            return COMPANYADD;
        }

        public tblUser getPropLoginForm(clsCPfrmSignUp clsProp, tblCompany COMPANY)
        {
            tblUser LOGIN = new tblUser();
            LOGIN.uCompID = COMPANY.uCompID;
            LOGIN.sLoginId = clsProp.sLoginId;
            LOGIN.sUserFirstName = clsProp.sUserFirstName;
            LOGIN.sUserLastName = clsProp.sUserLastName;
            LOGIN.sPassword = clsProp.sPassword;
            LOGIN.nScrQestionId = clsProp.nScrQestionId;
            LOGIN.sScrAnswer = clsProp.sScrAnswer;
            // The user type id is always set to 1 here, whatever the form holds, while the
            // separate UserType field is copied from the form two lines below.
            LOGIN.nUserTypeId = 1;
            LOGIN.sUserTitle = clsProp.Title;
            LOGIN.UserType = clsProp.UserType;
            return LOGIN;
        }

        public tblContactDetail getPropContactDetails(tblCompany COMPANY, string ItemName, string sValue)
        {
            tblContactDetail CONTACTDATAIL;
            CONTACTDATAIL = new tblContactDetail();
            CONTACTDATAIL.uCompID = COMPANY.uCompID;
            // The lookup runs against the database at once. SingleOrDefault gives the default id
            // when no item has this name and throws InvalidOperationException when two or more
            // items share it.
            CONTACTDATAIL.nItemID = DCDC.tblItemMasters.Where(tbl => tbl.sItemName == ItemName).Select(tbl => tbl.nItemID).SingleOrDefault();
            CONTACTDATAIL.sItemValue = sValue;
            return CONTACTDATAIL;
        }

        public tblAdvertise getPropAdvertise(clsCPfrmHomePageSettings clsProp)
        {
            tblAdvertise Advertisement = new tblAdvertise();
            // Copies all three values as they are, so null form fields become nulls on the new
            // row; compare the update overload below.
            Advertisement.uCompID = new Guid(clsProp.sCompanyId);
            Advertisement.sCompanyName = clsProp.sCompnayName;
            Advertisement.sLogoName = clsProp.sCompanyLogo;
            Advertisement.sCompanyMess = clsProp.sCompanyDesc;
            return Advertisement;
        }

        public tblAdvertise getPropAdvertise(clsCPfrmHomePageSettings clsProp, tblAdvertise Advertisement)
        {
            // The company Guid is always replaced, but the other three fields only when the form
            // value is non-null, so a partial form keeps stored values. An empty string still
            // overwrites.
            Advertisement.uCompID = new Guid(clsProp.sCompanyId);
            if (clsProp.sCompnayName != null)
            {
                Advertisement.sCompanyName = clsProp.sCompnayName;
            }
            if (clsProp.sCompanyLogo != null)
            {
                Advertisement.sLogoName = clsProp.sCompanyLogo;
            }
            if (clsProp.sCompanyDesc != null)
            {
                Advertisement.sCompanyMess = clsProp.sCompanyDesc;
            }
            return Advertisement;
        }

        public tblGroup getPropGroup(clsCPfrmGroupPermission clsProp)
        {
            tblGroup GROUP = new tblGroup();
            // Throws the same Guid parsing exceptions as the user mapping when sCompanyId is
            // missing or malformed.
            GROUP.uCompID = new Guid(clsProp.sCompanyId);
            GROUP.sGroupName = clsProp.sGroupName;
            GROUP.sGroupDesc = clsProp.sGroupDesc;
            return GROUP;
        }

        public tblUserGroup fillUserGroup(int GroupId, string User, Guid CompID)
        {
            tblUserGroup USERGROUP = new tblUserGroup();
            // Matches on both login id and company, so equal login ids in different companies stay
            // apart. FirstOrDefault gives the default id when no user matches, without throwing.
            USERGROUP.nUserId = DCDC.tblUsers.Where(e => e.sLoginId == User && e.uCompID == CompID).Select(tbl => tbl.nUserId).FirstOrDefault();
            USERGROUP.nGroupId = GroupId;
            return USERGROUP;
        }

        public tblUserGroup fillGroupUser(int nUserId, string Group, Guid CompID)
        {
            tblUserGroup USERGROUP = new tblUserGroup();
            USERGROUP.nUserId = nUserId;
            // Mirrors fillUserGroup: the group name is resolved within the company, and a missing
            // group gives the default id instead of an exception.
            USERGROUP.nGroupId = DCDC.tblGroups.Where(e => e.sGroupName == Group && e.uCompID == CompID).Select(tbl => tbl.nGroupId).FirstOrDefault();
            return USERGROUP;
        }

        public tblGroupSettingPermission fillSettingPermission(int GroupId, int PermissionId, bool Allow, bool Deny)
        {
            tblGroupSettingPermission GROUPSETTIGPERMIISION = new tblGroupSettingPermission();
            GROUPSETTIGPERMIISION.nGroupId = GroupId;
            GROUPSETTIGPERMIISION.nPermissionId = PermissionId;
            GROUPSETTIGPERMIISION.bAllow = Allow;
            GROUPSETTIGPERMIISION.bDenied = Deny;
            return GROUPSETTIGPERMIISION;
        }

        /// <summary>
        /// Told apart from the previous overload only by the extra leading ClientId, so argument
        /// order matters: the first int is the client, the second the group.
        /// </summary>
        public tblGroupClientPermission fillSettingPermission(int ClientId, int GroupId, int PermissionId, bool Allow, bool Deny)
        {
            tblGroupClientPermission GROUPCLIENTPERMIISION = new tblGroupClientPermission();
            GROUPCLIENTPERMIISION.nClientId = ClientId;
            GROUPCLIENTPERMIISION.nGroupId = GroupId;
            GROUPCLIENTPERMIISION.nPermissionId = PermissionId;
            // Allow is stored in bRead and Deny in bWrite, unlike the setting permission above
            // where they go to bAllow and bDenied.
            GROUPCLIENTPERMIISION.bRead = Allow;
            GROUPCLIENTPERMIISION.bWrite = Deny;
            return GROUPCLIENTPERMIISION;
        }

        public clsCPfrmGroupPermission setPropGroupform(tblGroup GROUP)
        {
            clsCPfrmGroupPermission clsProp = new clsCPfrmGroupPermission();
            clsProp.sCompanyId = Convert.ToString(GROUP.uCompID);
            clsProp.sGroupName = GROUP.sGroupName;
            clsProp.sGroupDesc = GROUP.sGroupDesc;
            return clsProp;
        }

        /// <summary>
        /// Fills the entity passed in and returns it; dInsertDate is reset to the current time on
        /// every call, including when an existing row is updated.
        /// </summary>
        public tblClientMaster getPropClientMaster(clsCPfrmClientMaster clsCM, tblClientMaster tbCM)
        {
            tbCM.uCompID = clsCM.uCompID;
            tbCM.sClientCode = clsCM.sClientCode;
            tbCM.sCIN = clsCM.sCIN;
            tbCM.sCompanyName = clsCM.sCompanyName;
            tbCM.sAddress1 = clsCM.sAddress1;
            tbCM.sAddress2 = clsCM.sAddress2;
            tbCM.nCountryId = clsCM.nCountryId;
            tbCM.nStateId = clsCM.nStateId;
            tbCM.sCityName = clsCM.sCityName;
            tbCM.nDistrictId = clsCM.nDistrictId;
            tbCM.sPinCode = clsCM.sPinCode;
            tbCM.sEmailId = clsCM.sEmailId;
            tbCM.sPermanentAccountNo = clsCM.sPermanentAccountNo;
            tbCM.nTaxonomyId = clsCM.nTaxonomyId;
            // Each Convert.ToInt16 here throws OverflowException if the form value is outside the
            // Int16 range.
            tbCM.nCompanyType = Convert.ToInt16(clsCM.nCompanyType);
            tbCM.uInsertBy = clsCM.uInsertBy;
            tbCM.dInsertDate = DateTime.Now;
            tbCM.nStatus = clsCM.nStatus;
            tbCM.nTypeofCompany = Convert.ToInt16(clsCM.nTypeofCompany);
            tbCM.nHavingShareCapital = Convert.ToInt16(clsCM.nHavingShareCapital);
            tbCM.nClassofCompany = Convert.ToInt16(clsCM.nClassofCompany);
            tbCM.dDateofIncorporation = clsCM.dDateofIncorporation;
            tbCM.nPropercase = Convert.ToInt16(clsCM.nPropercase);
            return tbCM;

        }

        public clsCPfrmClientMaster setPropClientMaster(tblClientMaster tbCM)
        {
            clsCPfrmClientMaster clsCM = new clsCPfrmClientMaster();
            // A null entity yields an empty form object with default values rather than null, so
            // callers need no null check of their own.
            if (tbCM != null)
            {
                clsCM.uCompID = tbCM.uCompID;
                clsCM.sClientCode = tbCM.sClientCode;
                clsCM.sCIN = tbCM.sCIN;
                clsCM.sCompanyName = tbCM.sCompanyName;
                clsCM.sAddress1 = tbCM.sAddress1;
                clsCM.sAddress2 = tbCM.sAddress2;
                clsCM.nCountryId = Convert.ToInt16(tbCM.nCountryId);
                clsCM.nStateId = Convert.ToInt16(tbCM.nStateId);
                clsCM.sCityName = tbCM.sCityName;
                clsCM.nDistrictId = Convert.ToInt16(tbCM.nDistrictId);
                clsCM.sPinCode = tbCM.sPinCode;
                clsCM.sEmailId = tbCM.sEmailId;
                clsCM.sPermanentAccountNo = tbCM.sPermanentAccountNo;
                clsCM.nCompanyType = tbCM.nCompanyType;
                clsCM.nTaxonomyId = tbCM.nTaxonomyId;

                clsCM.uInsertBy = tbCM.uInsertBy;
                clsCM.dInsertDate = tbCM.dInsertDate;
                clsCM.nStatus = tbCM.nStatus;
                clsCM.nTypeofCompany = Convert.ToInt16(tbCM.nTypeofCompany);

                clsCM.nHavingShareCapital = Convert.ToInt16(tbCM.nHavingShareCapital);
                clsCM.nClassofCompany = Convert.ToInt16(tbCM.nClassofCompany);
                // Convert.ToDateTime turns a null date into DateTime.MinValue instead of throwing.
                clsCM.dDateofIncorporation = Convert.ToDateTime(tbCM.dDateofIncorporation);
                clsCM.nPropercase = Convert.ToInt32(tbCM.nPropercase);
            }
            return clsCM;
        }

        public tblMailConfig getPropMailConfig(clsCpFrmMailConfig clsCM, tblMailConfig tbCM)
        {
            // With a null form object the entity is returned unchanged.
            if (clsCM != null)
            {
                tbCM.uCompID = clsCM.uCompID;
                tbCM.sDispalyName = clsCM.sDispalyName;
                tbCM.sEmailAddress = clsCM.sEmailAddress;
                tbCM.sMailServer = clsCM.sMailServer;
                tbCM.nOutPort = clsCM.nOutPort;
                tbCM.sUserName = clsCM.sUserName;
                tbCM.sPassword = clsCM.sPassword;
                tbCM.nSSLEnable = clsCM.nSSLEnable;
            }

            return tbCM;
        }

        /// <summary>
        /// Reverse direction of the overload above, picked by the single entity parameter; a null
        /// entity gives an empty form object.
        /// </summary>
        public clsCpFrmMailConfig getPropMailConfig(tblMailConfig tbCM)
        {
            clsCpFrmMailConfig clsCM = new clsCpFrmMailConfig();
            if (tbCM != null)
            {
                clsCM.nId = tbCM.nId;
                clsCM.uCompID = tbCM.uCompID;
                clsCM.sDispalyName = tbCM.sDispalyName;
                clsCM.sEmailAddress = tbCM.sEmailAddress;
                clsCM.sMailServer = tbCM.sMailServer;
                // .Value throws InvalidOperationException if the stored port is null; the SSL flag
                // below behaves the same.
                clsCM.nOutPort = tbCM.nOutPort.Value;
                clsCM.sUserName = tbCM.sUserName;
                clsCM.sPassword = tbCM.sPassword;
                clsCM.nSSLEnable = tbCM.nSSLEnable.Value;
            }
            return clsCM;
        }

        #region Taxonomay Module
        /// <summary>
        /// Expects a non-null entity: unlike the assign methods further down, there is no null
        /// check, so a null argument throws NullReferenceException.
        /// </summary>
        public ClsCpFrmTaxonomayMaster GetPropTaxonomyMst(tblTaxonomyMaster TbTm)
        {
            ClsCpFrmTaxonomayMaster ClsTm = new ClsCpFrmTaxonomayMaster();
            ClsTm.nTaxonomyID = TbTm.nTaxonomyID;
            ClsTm.sTaxonomyShortName = TbTm.sTaxonomyShortName;
            ClsTm.sTaxonomyFullName = TbTm.sTaxonomyFullName;
            ClsTm.nStatus = TbTm.nStatus;
            return ClsTm;
        }

        public tblTaxonomyMaster SetPropTaxonomyMst(ClsCpFrmTaxonomayMaster ClsTm, tblTaxonomyMaster TblTm)
        {
            // The id is not copied, so the key of the passed entity is kept; the insert date is
            // stamped with the current time on each call.
            TblTm.sTaxonomyShortName = ClsTm.sTaxonomyShortName;
            TblTm.sTaxonomyFullName = ClsTm.sTaxonomyFullName;
            TblTm.dInsertDate = DateTime.Now;
            TblTm.nStatus = ClsTm.nStatus;
            return TblTm;
        }

        public ClsCpFrmFeatureMst GetPropTaxonomyFeature(tblTaxonomyFeatureMaster TbTm)
        {
            ClsCpFrmFeatureMst ClsTm = new ClsCpFrmFeatureMst();
            ClsTm.nFeaturesID = TbTm.nFeaturesID;
            ClsTm.sFeaturesFullName = TbTm.sFeaturesFullName;
            ClsTm.nStatus = TbTm.nStatus;
            // .Value throws InvalidOperationException when the feature has no taxonomy id; the
            // plan mapping below does the same.
            ClsTm.nTaxonomyID = TbTm.nTaxonomyID.Value;
            return ClsTm;
        }

        public tblTaxonomyFeatureMaster SetPropTaxonomyFeature(ClsCpFrmFeatureMst ClsTm, tblTaxonomyFeatureMaster TblTm)
        {
            // Id is left untouched and insert date set to now, following the same pattern as
            // SetPropTaxonomyMst.
            TblTm.sFeaturesFullName = ClsTm.sFeaturesFullName;
            TblTm.nTaxonomyID = ClsTm.nTaxonomyID;
            TblTm.dInsertDate = DateTime.Now;
            TblTm.nStatus = ClsTm.nStatus;
            return TblTm;
        }

        public ClsCpFrmPlanMst GetPropTaxonomyPlan(tblTaxonomyPlanMaster TbTm)
        {
            ClsCpFrmPlanMst ClsTm = new ClsCpFrmPlanMst();
            ClsTm.nPlanID = TbTm.nPlanID;
            ClsTm.sPlanFullName = TbTm.sPlanFullName;
            ClsTm.nStatus = TbTm.nStatus;
            // A plan row without a taxonomy id cannot be shown through this mapping, because
            // .Value throws for null.
            ClsTm.nTaxonomyID = TbTm.nTaxonomyID.Value;
            return ClsTm;
        }

        public tblTaxonomyPlanMaster SetPropTaxonomyPlan(ClsCpFrmPlanMst ClsTm, tblTaxonomyPlanMaster TblTm)
        {
            TblTm.sPlanFullName = ClsTm.sPlanFullName;
            TblTm.nTaxonomyID = ClsTm.nTaxonomyID;
            TblTm.dInsertDate = DateTime.Now;
            TblTm.nStatus = ClsTm.nStatus;
            return TblTm;
        }

        /// <summary>
        /// Guards against a null entity and returns an empty object in that case, so callers can
        /// pass the result of a lookup that found nothing.
        /// </summary>
        public ClsCpFrmAssignFeature GetPropTaxonomyAssignFeature(tblTaxonomyPlanDetailMaster TbTm)
        {

            ClsCpFrmAssignFeature ClsTm = new ClsCpFrmAssignFeature();
            if (TbTm != null)
            {
                ClsTm.nId = TbTm.nId;
                ClsTm.nFeaturesID = TbTm.nFeaturesID;
                ClsTm.nPlanID = TbTm.nPlanID;
                ClsTm.sPlanName = TbTm.sPlanName;
                ClsTm.sPlanValue = TbTm.sPlanValue;
            }
            return ClsTm;
        }

        public tblTaxonomyPlanDetailMaster SetPropTaxonomyAssignFeature(ClsCpFrmAssignFeature ClsTm, tblTaxonomyPlanDetailMaster TblTm)
        {
            // No insert date is set here, unlike the other taxonomy setters, so the entity keeps
            // whatever date it already has.
            TblTm.nFeaturesID = ClsTm.nFeaturesID;
            TblTm.nPlanID = ClsTm.nPlanID;
            TblTm.sPlanName = ClsTm.sPlanName;
            TblTm.sPlanValue = ClsTm.sPlanValue;
            return TblTm;
        }
        public ClsCpFrmAssignCompany GetPropTaxonomyAssignCompany(tblTaxonomyPlantoCompany TbTm)
        {
            ClsCpFrmAssignCompany ClsTm = new ClsCpFrmAssignCompany();
            if (TbTm != null)
            {
                ClsTm.nId = TbTm.nId;
                ClsTm.nTaxonomyID = TbTm.nTaxonomyID;
                ClsTm.nPlanID = TbTm.nPlanID;
                ClsTm.nStatus = TbTm.nStatus;
                // Although the entity is null-checked, a row with a null uCompID still throws
                // InvalidOperationException here.
                ClsTm.uCompID = TbTm.uCompID.Value;
            }
            return ClsTm;
        }

        public tblTaxonomyPlantoCompany SetPropTaxonomyAssignComany(ClsCpFrmAssignCompany ClsTm, tblTaxonomyPlantoCompany TblTm)
        {

            // Changes and returns the passed entity; the id is kept and the insert date becomes
            // the current time.
            TblTm.nTaxonomyID = ClsTm.nTaxonomyID;
            TblTm.nPlanID = ClsTm.nPlanID;
            TblTm.nStatus = ClsTm.nStatus;
            TblTm.dInsertDate = DateTime.Now;
            TblTm.uCompID = ClsTm.uCompID;
            return TblTm;
        }

        #endregion
    }
}
