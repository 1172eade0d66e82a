/*
 * Handles data access for user records through one LINQ to SQL DataContext: inserting and updating
 * users with their group memberships, deleting users, loading one for a form, and checking whether
 * users exist. Every method uses the same DataContext field, so entities it has loaded and changes
 * not yet submitted carry across calls on one instance. The Save overloads that take group names
 * first commit the user row. They then turn each group name, within the company, into a group id
 * and submit one link row per group. Values move between the form object and tblUser through
 * clsPropertiesFunction.
 */
using System;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DbLayer;

namespace BLayer
{
    public class clsFrmNewUser
    {
        /// <summary>
        /// Shared by every method, so its change tracking spans calls on this instance.
        /// </summary>
        private DataClasses1DataContext DCDC = new DataClasses1DataContext();
        private clsPropertiesFunction clsPropFunc = new clsPropertiesFunction();

        //Save OR Insert
        public void Save(clsCPfrmNewUser Prop)
        {
            DCDC.tblUsers.InsertOnSubmit(clsPropFunc.getPropUserform(Prop));
            DCDC.SubmitChanges();
        }
        //Select user
        public string SelectUser(int Id)
        {
            tblUser o = DCDC.tblUsers.SingleOrDefault(e => e.nUserId == Id);
            return o.sLoginId;
        }

        //Save OR Insert
        public void Save(clsCPfrmNewUser Prop, ArrayList GroupName, System.Guid CompId)
        {
            DCDC.tblUsers.InsertOnSubmit(clsPropFunc.getPropUserform(Prop));
            // The user is committed first so that GetUId, which reads the highest nUserId in the
            // company, finds the new row.
            DCDC.SubmitChanges();
            for (int i = 0; i < GroupName.Count; i++)
            {
                // Group names are matched only within CompId; SingleOrDefault throws if two groups
                // in that company share a name.
                tblGroup selGroup = DCDC.tblGroups.SingleOrDefault(e => e.uCompID == CompId && e.sGroupName == GroupName[i].ToString());
                int getId = 0;
                getId = selGroup.nGroupId;
                tblUserGroup userGroup = new tblUserGroup();
                userGroup.nGroupId = getId;
                // Takes the company's highest user id; for example, with ids 3, 7 and 12 after the
                // insert, every link row gets 12.
                userGroup.nUserId = GetUId(CompId);
                DCDC.tblUserGroups.InsertOnSubmit(userGroup);
                DCDC.SubmitChanges();

            }
        }
        public int GetUId(System.Guid CompId)
        {
            return DCDC.tblUsers.Where(User=>User.uCompID==CompId).Select(User => new { User.nUserId }).Max(e => e.nUserId);

        }

        //update
        public void Save(clsCPfrmNewUser Prop, ArrayList GroupName, string Id, System.Guid CompId)
        {
            // An update replaces memberships: all of the user's link rows are deleted and
            // committed, so groups missing from GroupName are dropped.
            DCDC.tblUserGroups.DeleteAllOnSubmit(DCDC.tblUserGroups.Where(e => e.nUserId == Convert.ToInt32(Id)));
            DCDC.SubmitChanges();
            tblUser user = DCDC.tblUsers.SingleOrDefault(e => e.nUserId == Convert.ToInt32(Id));
            // Passed the tracked entity, so the next SubmitChanges writes whatever this call
            // changed on it.
            user = clsPropFunc.getPropUserform(Prop, user);
            DCDC.SubmitChanges();
            for (int i = 0; i < GroupName.Count; i++)
            {
                tblGroup selGroup = DCDC.tblGroups.SingleOrDefault(e => e.uCompID == CompId && e.sGroupName == GroupName[i].ToString());
                int getId = 0;
                getId = selGroup.nGroupId;
                tblUserGroup userGroup = new tblUserGroup();
                userGroup.nGroupId = getId;
                // Unlike the insert overload, the id comes from the loaded user rather than from
                // GetUId.
                userGroup.nUserId = user.nUserId;
                DCDC.tblUserGroups.InsertOnSubmit(userGroup);
                DCDC.SubmitChanges();

            }

        }
        //Delete
        public void Delete(string Id)
        {
            var user = DCDC.tblUsers.SingleOrDefault(e => e.nUserId == Convert.ToInt32(Id));
            // An id with no matching row does nothing.
            if (user != null)
            {
                DCDC.tblUsers.DeleteOnSubmit(user);
                DCDC.SubmitChanges();
            }
        }
        // Delete More
        public void DeleteMore(string[] ID)
        {
            for (int i = 0; i < ID.Length; i++)
            {
                DbLayer.tblUser user = DCDC.tblUsers.SingleOrDefault(e => e.nUserId == Convert.ToInt32(ID[i]));
                DCDC.tblUsers.DeleteOnSubmit(user);
                // Each delete is submitted on its own, so deletes done before a later failure stay
                // committed.
                DCDC.SubmitChanges();
            }
        }
        //Fill Form
        public clsCPfrmNewUser fillForm(string Id, string CompID)
        {
            // The row must match both the id and the company, with the strings converted to int
            // and Guid.
            return clsPropFunc.setPropUserform(DCDC.tblUsers.SingleOrDefault(e => e.nUserId == Convert.ToInt32(Id) && e.uCompID == new Guid(CompID)));
        }
        //Check For Empty
        public bool IsEmpty()
        {
            // Counts users across all companies, not just one.
            if (DCDC.tblUsers.Count() > 0)
            {
                return false;
            }
            return true;
        }

        // User Exist
        public bool IsUserExist(string Username, string CompId)
        {

            var UserExist = from tbl in DCDC.tblUsers.Where(e => e.sLoginId == Username && e.uCompID == new Guid(CompId)) select tbl;
            if (UserExist.Count() > 0)
            {
                return true;
            }
            return false;

        }



        //check For availability
        public bool CheckAvailability(string User, string CompID)
        {
           
            // Same test as IsUserExist, done with Any.
            return DCDC.tblUsers.Any(e => e.sLoginId == User && e.uCompID == new Guid(CompID));
            
        }
        //fill Users Except Admin
        public IEnumerable<tblUser> fillUsers(string CID)
        {
            // Leaves out the "Administrator" login and any user whose UserType is set; ToList runs
            // the query at once.
            return DCDC.tblUsers.Where(e => e.uCompID == new Guid(CID)
                && (e.sLoginId != "Administrator" && e.UserType == null)).ToList();
        }
        //Check For Administrator

        public Boolean CheckAdministrator(string id)
        {
            // Matches when either the login name or UserType equals "Administrator".
            var lblUserLevel = (from e in DCDC.tblUsers
                                where e.nUserId == Convert.ToInt32(id) &&
                                      (e.sLoginId == "Administrator" ||
                                      e.UserType == "Administrator")
                                select e).Count();
            if (lblUserLevel > 0)
            {
                return true;
            }

            return false;

        }




}
}
