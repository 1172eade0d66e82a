using System;
using System.Collections;
using System.Data;

namespace BLayer
{
    /// <summary>
    /// Rights of a user from the groups he belongs to. bNotRegistered is true when the licence has
    /// no user rights management (clsVersion.GetRegURM false): rights are then not managed and the
    /// pages apply their own registration checks. The Administrator login has every right.
    /// </summary>
    public partial class clsfrmGroupPermissions
    {
        private clsDBOperation objRights = new clsDBOperation();

        private bool IsAdministrator(int nUserId)
        {
            Hashtable hst = new Hashtable();
            hst.Add("nUserId", nUserId);
            return Convert.ToString(objRights.ExecuteScalar("SELECT sLoginId FROM tblUsers WHERE nUserId = @nUserId", CommandType.Text, hst)) == "Administrator";
        }

        /// <summary>1 when a group of the user allows the setting permission and none denies it, else 0.</summary>
        public int UserRights(int nUserId, string sPermission, bool bNotRegistered)
        {
            if (bNotRegistered || IsAdministrator(nUserId))
            {
                return 1;
            }
            Hashtable hst = new Hashtable();
            hst.Add("nUserId", nUserId);
            hst.Add("sPermission", sPermission);
            DataTable dt = objRights.GetDataTable("SELECT GS.bAllow, GS.bDenied FROM tblGroupSettingPermission GS INNER JOIN tblUserGroups UG ON UG.nGroupId = GS.nGroupId INNER JOIN tblSettingPermission SP ON SP.nPermissionId = GS.nPermissionId WHERE UG.nUserId = @nUserId AND SP.sPermission = @sPermission", CommandType.Text, hst);
            int nResult = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (Convert.ToBoolean(dr["bDenied"]))
                {
                    return 0;
                }
                if (Convert.ToBoolean(dr["bAllow"]))
                {
                    nResult = 1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Data rights on a client company: 1 write, 0 read only, -1 none, from the client
        /// permissions of the user's groups for that client or for all clients (client 0).
        /// </summary>
        public int CompanyRights(int nUserId, string sFormNumber, int nClientId, bool bNotRegistered, string sFinYear)
        {
            if (bNotRegistered || IsAdministrator(nUserId))
            {
                return 1;
            }
            Hashtable hst = new Hashtable();
            hst.Add("nUserId", nUserId);
            hst.Add("nClientId", nClientId);
            DataTable dt = objRights.GetDataTable("SELECT GC.bRead, GC.bWrite FROM tblGroupClientPermission GC INNER JOIN tblUserGroups UG ON UG.nGroupId = GC.nGroupId WHERE UG.nUserId = @nUserId AND (GC.nClientId = @nClientId OR GC.nClientId = 0)", CommandType.Text, hst);
            int nResult = -1;
            foreach (DataRow dr in dt.Rows)
            {
                if (Convert.ToBoolean(dr["bWrite"]))
                {
                    return 1;
                }
                if (Convert.ToBoolean(dr["bRead"]))
                {
                    nResult = 0;
                }
            }
            return nResult;
        }

        public int CompanyRightsCA(int nUserId, string sFormNumber, int nClientId, bool bNotRegistered, string sFinYear)
        {
            return CompanyRights(nUserId, sFormNumber, nClientId, bNotRegistered, sFinYear);
        }
    }
}
