/*
 * Fills web list controls and repeater sources from spFillControl. Each public method names an
 * Action and its key-value pairs; GetList turns them into one procedure call. The method then
 * either returns the DataTable or hands it to Bind with the text and value columns to show. Bind
 * replaces the control's items, can put a "Select One" item with value 0 first, and can select an
 * item by its text. The short overloads pass a null group or user id, which reaches the procedure
 * as DBNull.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI.WebControls;

namespace BLayer
{
    /// <summary>
    /// Fills lists (drop-downs, list boxes, repeater sources) from the lookup tables through
    /// spFillControl.
    /// </summary>
    public class clsFillControl
    {
        clsDBOperation objMain = new clsDBOperation();

        /// <summary>
        /// Arguments alternate name and value: ("nCountryId", "5") adds nCountryId = 5 beside
        /// Action. An odd count throws IndexOutOfRangeException, and a repeated name, Action
        /// included, throws ArgumentException from Hashtable.Add.
        /// </summary>
        private DataTable GetList(string sAction, params object[] KeyValues)
        {
            Hashtable hst = new Hashtable();
            hst.Add("Action", sAction);
            for (int i = 0; i < KeyValues.Length; i += 2)
            {
                hst.Add(KeyValues[i], KeyValues[i + 1] ?? DBNull.Value);
            }
            return objMain.GetDataTable("spFillControl", CommandType.StoredProcedure, hst);
        }

        private void Bind(ListControl Ctrl, DataTable dt, string sText, string sValue, bool IsDefault, string sSelectText)
        {
            // Clearing first keeps old items, an earlier default item included, from surviving a
            // rebind when the control appends bound items.
            Ctrl.Items.Clear();
            Ctrl.DataSource = dt;
            Ctrl.DataTextField = sText;
            Ctrl.DataValueField = sValue;
            Ctrl.DataBind();
            // Inserted after DataBind, so it sits ahead of every bound row.
            if (IsDefault)
            {
                Ctrl.Items.Insert(0, new ListItem("Select One", "0"));
            }
            // A null text skips the search, and a text not found leaves the selection as DataBind
            // left it.
            ListItem li = sSelectText == null ? null : Ctrl.Items.FindByText(sSelectText);
            if (li != null)
            {
                // A DropDownList throws on render when two items are selected, so the old
                // selection is cleared before the match is marked.
                Ctrl.ClearSelection();
                li.Selected = true;
            }
        }

        public void FillItemList(DropDownList ddl, short nListId, string sTextField, string sValueField)
        {
            Bind(ddl, GetList("ItemList", "nListId", nListId), sTextField, sValueField, true, null);
            // Items[0] is the item Bind just inserted; only its text changes, its value stays "0".
            ddl.Items[0].Text = "-- Select One --";   // the data-entry pages read this text as no choice
        }

        public void FillItemList(ListControl Ctrl, int nListId)
        {
            // Only drop-downs get the default item; a list box or other list control shows just
            // the rows.
            Bind(Ctrl, GetList("ItemList", "nListId", nListId), "sListItemName", "nListItemId", Ctrl is DropDownList, null);
        }

        public void FillSecreatQuestion(DropDownList ddl)
        {
            Bind(ddl, GetList("SecretQuestion"), "sQuestion", "nQuestionId", true, null);
        }

        public void fillCountry(DropDownList ddl)
        {
            Bind(ddl, GetList("Country"), "sCountryName", "nCountryId", true, null);
        }

        public void fillStates(DropDownList ddl, string sCountryId)
        {
            Bind(ddl, GetList("State", "nCountryId", sCountryId), "sStateName", "nStateId", true, null);
        }

        public void fillDistrict(DropDownList ddl, string sStateId)
        {
            Bind(ddl, GetList("District", "nStateId", sStateId), "sDisName", "nDistrictId", true, null);
        }

        public void FillTxContory(DropDownList ddl, bool IsDefault)
        {
            FillTxContory(ddl, null, IsDefault);
        }

        /// <summary>Countries; sSelect (a country name) is selected when given.</summary>
        public void FillTxContory(DropDownList ddl, string sSelect, bool IsDefault)
        {
            // sSelect is matched against the shown country names, not the ids.
            Bind(ddl, GetList("Country"), "sCountryName", "nCountryId", IsDefault, sSelect);
        }

        public void FillTxState(DropDownList ddl, string sCountryId, bool IsDefault)
        {
            Bind(ddl, GetList("State", "nCountryId", sCountryId), "sStateName", "nStateId", IsDefault, null);
        }

        public void FillTxDistrict(DropDownList ddl, string sStateId, bool IsDefault)
        {
            Bind(ddl, GetList("District", "nStateId", sStateId), "sDisName", "nDistrictId", IsDefault, null);
        }

        /// <summary>Users of the company (login ids); with a group id, the users of that group.</summary>
        public void fillUserListBox(ListBox lb, string sCompId)
        {
            fillUserListBox(lb, sCompId, null);
        }

        public void fillUserListBox(ListBox lb, string sCompId, string sGroupId)
        {
            // new Guid throws FormatException on a malformed company id, so no query runs.
            Bind(lb, GetList("UserList", "uCompID", new Guid(sCompId), "nGroupId", sGroupId), "sLoginId", "nUserId", false, null);
        }

        /// <summary>Groups of the company; with a user id, the groups of that user.</summary>
        public void fillGroupListBox(ListBox lb, string sCompId)
        {
            fillGroupListBox(lb, sCompId, null);
        }

        public void fillGroupListBox(ListBox lb, string sCompId, string sUserId)
        {
            Bind(lb, GetList("GroupList", "uCompID", new Guid(sCompId), "nUserId", sUserId), "sGroupName", "nGroupId", false, null);
        }

        /// <summary>Setting permissions (nId, nPermission, bAllowed, bDenied); with a group id, that group's choices.</summary>
        public DataTable fillGroupRepeater()
        {
            return fillGroupRepeater(null);
        }

        public DataTable fillGroupRepeater(string sGroupId)
        {
            return GetList("GroupRepeater", "nGroupId", sGroupId);
        }

        /// <summary>The "All" row (ClientMasterId 0) and the company's clients (ClientMasterId, sClientCode, sCompanyName, sCIN, bAllow).</summary>
        public DataTable fillClientMasterRepeater(Guid uCompId)
        {
            return fillClientMasterRepeater(uCompId, null);
        }

        public DataTable fillClientMasterRepeater(Guid uCompId, string sGroupId)
        {
            return GetList("ClientMasterRepeater", "uCompID", uCompId, "nGroupId", sGroupId);
        }

        /// <summary>Client permissions (nId, sPermission, bRead, bWrite); with a group id, that group's choices.</summary>
        public DataTable fillClientPermissionRepeater()
        {
            // Sends Action alone, with no nGroupId parameter at all, whereas fillGroupRepeater()
            // sends nGroupId as DBNull.
            return GetList("ClientPermissionRepeater");
        }

        public DataTable fillClientPermissionRepeater(string sGroupId, Guid uCompId)
        {
            return GetList("ClientPermissionRepeater", "nGroupId", sGroupId, "uCompID", uCompId);
        }
    }
}
