/*
 * Works out which numbered permissions are denied for one user across all of that user's groups,
 * then disables or redirects items of a web menu to match. UserRights first fills a two-column
 * table (id, Allow) with one row for each permission number from 1 up to the permission count. A
 * permission gets Allow 0 when any of the user's groups denies it. It then walks that table and
 * maps certain permission numbers to fixed positions in the menu tree.
 */
using System;
using System.Linq;
using DbLayer;
using System.Web.UI.WebControls;
using System.Data;

namespace BLayer
{
    public class clsUerRights
    {
        DataClasses1DataContext DCDC = new DataClasses1DataContext();
        public void UserRights(int UId, Menu Mn)
        {
            //Create a DataTable
            DataTable dt;
            DataRow row;
            // Group ids of every group the user belongs to; if the user has no groups, every
            // permission stays allowed.
            var data = DCDC.tblUserGroups.Where(tbl => tbl.nUserId == UId).Select(tbl => tbl.nGroupId).ToArray();
            dt = CreateDataTable();
            // Permission numbers are taken as 1 through the row count of tblSettingPermissions,
            // and that count is queried again on each pass.
            for (int j = 1; j <= DCDC.tblSettingPermissions.Count(); j++)
            {
                // Allow starts at 1 for each permission, and one denying group is enough to set it
                // to 0, so a denial outweighs any allow.
                int Allow = 1;
                row = dt.NewRow();
                for (int i = 0; i < data.Length; i++)
                {
                    String Uid = data[i].ToString();

                    // Only the first matching group-permission row is inspected below; the group
                    // id is converted to a string and back before the comparison.
                    var Flag = DCDC.tblGroupSettingPermissions.Where(e => ((e.nGroupId == Convert.ToInt32(Uid)) &&
                        (e.nPermissionId == Convert.ToInt32(j)))).ToArray();

                    // Only bDenied changes the result, since bAllow alone leaves Allow at 1.
                    // Example: the user is in groups 2 and 3 and group 3 denies permission 4, so
                    // row 4 gets Allow 0 and later groups are skipped.
                    if (Flag.Length > 0 && (((DbLayer.tblGroupSettingPermission[])(Flag))[0].bAllow || ((DbLayer.tblGroupSettingPermission[])(Flag))[0].bDenied))
                    {
                        if (((DbLayer.tblGroupSettingPermission[])(Flag))[0].bDenied)
                        {
                            Allow = 0;
                            break;
                        }
                    }


                }
                // Both columns use the default string type, so the values are stored as text and
                // later compared with "0" by string equality.
                row["id"] = j.ToString();
                row["Allow"] = (Allow).ToString();

                dt.Rows.Add(row);
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Row index i holds permission i+1. Only permissions 1, 4, 5, 7 and 8 drive the
                // menu, and cases 5 and 8 also read the following row (permissions 6 and 9).
                switch (i + 1)
                {
                    case 1:
                        if (dt.Rows[i]["Allow"].Equals("0"))
                        {
                            Mn.Items[0].ChildItems[0].Enabled = false;
                        }
                        break;
                    case 4:
                        if (dt.Rows[i]["Allow"].Equals("0"))
                        {
                            Mn.Items[3].ChildItems[0].ChildItems[0].Enabled = false;
                        }
                        break;
                    case 5:

                        // If 5 and 6 are both denied, the item is disabled. If only one is denied,
                        // the item stays enabled but its URL gets a Perm value of edit or del. If
                        // neither is denied, the URL is left unchanged.
                        if (dt.Rows[4]["Allow"].Equals("0") && dt.Rows[5]["Allow"].Equals("0"))
                        {
                            Mn.Items[3].ChildItems[0].ChildItems[1].Enabled = false;
                        }
                        else
                        {
                            if (dt.Rows[4]["Allow"].Equals("0"))
                            {
                                Mn.Items[3].ChildItems[0].ChildItems[1].NavigateUrl = "~/Forms/frmViewUsers.aspx?Perm=edit";
                            }

                            if (dt.Rows[5]["Allow"].Equals("0"))
                            {
                                Mn.Items[3].ChildItems[0].ChildItems[1].NavigateUrl = "~/Forms/frmViewUsers.aspx?Perm=del";
                            }


                        }
                        break;
                    case 7:
                        if (dt.Rows[6]["Allow"].Equals("0"))
                        {
                            Mn.Items[3].ChildItems[1].ChildItems[0].Enabled = false;
                        }
                        break;
                    case 8:
                        // Both 8 and 9 must be denied to disable this item; a single denial
                        // changes nothing.
                        if (dt.Rows[7]["Allow"].Equals("0") && dt.Rows[8]["Allow"].Equals("0"))
                        {
                            Mn.Items[3].ChildItems[1].ChildItems[1].Enabled = false;
                        }
                        break;

                }
            }
        }
        private DataTable CreateDataTable()
        {
            //Create new DataTable instance
            DataTable dt = new DataTable();

            //Create new DataColumn, set DataType, ColumnName
            //and add to DataTable.
            DataColumn dc = new DataColumn();
            dc.ColumnName = "id";
            dt.Columns.Add(dc);
            // Create second column.
            dc = new DataColumn();
            dc.ColumnName = "Allow";

            // Add column to the DataColumnCollection.
            dt.Columns.Add(dc);
            return dt;
        }
    }
}
