/*
 * Adds, updates, deletes and reads client master records through spClientMaster, each call naming
 * its branch with an Action parameter. InsertClientMaster and UpdateClientMaster first ask the
 * procedure whether the client code, then the CIN, is already used in the company, and return a
 * message string instead of writing when one is. IsExist trims the value and leaves the client
 * being edited out of the count. GetClientListByClientId maps the first row to
 * clsCPfrmClientMaster, with getValue giving defaults for missing or null columns.
 */
using System;
using System.Collections;
using System.Data;

namespace BLayer
{
    public class clsFrmClientMaster
    {
        /// <summary>
        /// One clsDBOperation serves every call of this instance.
        /// </summary>
        clsDBOperation objMain = new clsDBOperation();

        public string InsertClientMaster(clsCPfrmClientMaster CPCM)
        {
            // Code is checked before CIN, so a client duplicating both gets only the code message.
            if (IsExistClientFromCode(CPCM.sClientCode, CPCM.uCompID))
            {
                return "Client Code already exist!";
            }
            if (IsExistClientFromCINNumber(CPCM.sCIN, CPCM.uCompID))
            {
                return "CIN Already Exist!";
            }
            // nClientId 0 goes with the insert, and the new client's id is not returned to the
            // caller.
            objMain.ExecuteNonQuery("spClientMaster", CommandType.StoredProcedure, getParam("Insert", 0, CPCM));
            // The success text is returned once ExecuteNonQuery returns; an exception from the
            // procedure reaches the caller instead of a message.
            return "Client Inserted Successfully";
        }

        public string UpdateClientMaster(int nClientId, clsCPfrmClientMaster CPCM)
        {
            // Passing nClientId stops the client's own code and CIN from counting as duplicates of
            // themselves.
            if (IsExistClientFromCode(CPCM.sClientCode, CPCM.uCompID, nClientId))
            {
                return "Client Code already exist!";
            }
            if (IsExistClientFromCINNumber(CPCM.sCIN, CPCM.uCompID, nClientId))
            {
                return "CIN Already Exist!";
            }
            objMain.ExecuteNonQuery("spClientMaster", CommandType.StoredProcedure, getParam("Update", nClientId, CPCM));
            return "Client Information Update Successfully";
        }

        public void DeleteClientMaster(int nClientId, Guid uCompID)
        {
            Hashtable hst = new Hashtable();
            hst.Add("Action", "Delete");
            // Delete sends only the client id and company; nothing is checked first and no message
            // is returned.
            hst.Add("nClientId", nClientId);
            hst.Add("uCompID", uCompID);
            objMain.ExecuteNonQuery("spClientMaster", CommandType.StoredProcedure, hst);
        }

        public object GetClientList(Guid uCompID)
        {
            return GetClientListByCompanyType(uCompID, 0);
        }

        /// <summary>nCompanyType 0 lists every client of the company.</summary>
        public object GetClientListByCompanyType(Guid uCompID, int nCompanyType)
        {
            Hashtable hst = new Hashtable();
            hst.Add("Action", "GetClientList");
            hst.Add("uCompID", uCompID);
            hst.Add("nCompanyType", nCompanyType);
            // Typed object, but the value is the DataTable from spClientMaster.
            return objMain.GetDataTable("spClientMaster", CommandType.StoredProcedure, hst);
        }

        /// <summary>Returns null when the company has no such client.</summary>
        public clsCPfrmClientMaster GetClientListByClientId(Guid uCompID, int nClientId)
        {
            Hashtable hst = new Hashtable();
            hst.Add("Action", "GetClientById");
            hst.Add("uCompID", uCompID);
            hst.Add("nClientId", nClientId);
            DataTable dt = objMain.GetDataTable("spClientMaster", CommandType.StoredProcedure, hst);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = dt.Rows[0];
            clsCPfrmClientMaster CPCM = new clsCPfrmClientMaster();
            // A direct cast, so a null uCompID throws InvalidCastException; the string columns use
            // Convert.ToString, which turns DBNull into an empty string, though a column missing
            // from the row still throws ArgumentException.
            CPCM.uCompID = (Guid)dr["uCompID"];
            CPCM.sClientCode = Convert.ToString(dr["sClientCode"]);
            CPCM.sCIN = Convert.ToString(dr["sCIN"]);
            CPCM.sCompanyName = Convert.ToString(dr["sCompanyName"]);
            CPCM.sAddress1 = Convert.ToString(dr["sAddress1"]);
            CPCM.sAddress2 = Convert.ToString(dr["sAddress2"]);
            // getValue converts the stored number to short, so an int 5 becomes 5; a value above
            // 32767 throws OverflowException.
            CPCM.nCountryId = getValue<short>(dr, "nCountryId");
            CPCM.nStateId = getValue<short>(dr, "nStateId");
            CPCM.sCityName = Convert.ToString(dr["sCityName"]);
            CPCM.nDistrictId = getValue<short>(dr, "nDistrictId");
            CPCM.sPinCode = Convert.ToString(dr["sPinCode"]);
            CPCM.sEmailId = Convert.ToString(dr["sEmailId"]);
            CPCM.sPermanentAccountNo = Convert.ToString(dr["sPermanentAccountNo"]);
            CPCM.nTaxonomyId = getValue<int>(dr, "nTaxonomyId");
            CPCM.nCompanyType = getValue<int>(dr, "nCompanyType");
            CPCM.uInsertBy = getValue<int>(dr, "uInsertBy");
            // A null or missing date comes back as DateTime.MinValue.
            CPCM.dInsertDate = getValue<DateTime>(dr, "dInsertDate");
            CPCM.nStatus = getValue<int>(dr, "nStatus");
            CPCM.nTypeofCompany = getValue<short>(dr, "nTypeofCompany");
            CPCM.nHavingShareCapital = getValue<short>(dr, "nHavingShareCapital");
            CPCM.nClassofCompany = getValue<short>(dr, "nClassofCompany");
            CPCM.dDateofIncorporation = getValue<DateTime>(dr, "dDateofIncorporation");
            CPCM.nPropercase = getValue<int>(dr, "nPropercase");
            return CPCM;
        }

        public bool IsExistClientFromCode(string sClientCode, Guid uCompID)
        {
            // Checks a new client: id 0 leaves no client out.
            return IsExistClientFromCode(sClientCode, uCompID, 0);
        }

        /// <summary>nClientId is the client being edited, left out of the check (0 for a new client).</summary>
        public bool IsExistClientFromCode(string sClientCode, Guid uCompID, int nClientId)
        {
            return IsExist("IsExistCode", "sClientCode", sClientCode, uCompID, nClientId);
        }

        public bool IsExistClientFromCINNumber(string sCIN, Guid uCompID)
        {
            return IsExistClientFromCINNumber(sCIN, uCompID, 0);
        }

        public bool IsExistClientFromCINNumber(string sCIN, Guid uCompID, int nClientId)
        {
            return IsExist("IsExistCIN", "sCIN", sCIN, uCompID, nClientId);
        }

        private bool IsExist(string sAction, string sKey, string sValue, Guid uCompID, int nClientId)
        {
            Hashtable hst = new Hashtable();
            hst.Add("Action", sAction);
            // Trimmed so " C01 " is checked as "C01".
            hst.Add(sKey, Convert.ToString(sValue).Trim());
            hst.Add("uCompID", uCompID);
            hst.Add("nClientId", nClientId);
            // The scalar count decides: above 0 means taken, and a null result converts to 0 and
            // reads as free.
            return Convert.ToInt32(objMain.ExecuteScalar("spClientMaster", CommandType.StoredProcedure, hst)) > 0;
        }

        /// <summary>
        /// Sends every field except dInsertDate; nClientId is 0 for an insert and the edited
        /// client's id for an update.
        /// </summary>
        private Hashtable getParam(string sAction, int nClientId, clsCPfrmClientMaster CPCM)
        {
            Hashtable hst = new Hashtable();
            hst.Add("Action", sAction);
            hst.Add("nClientId", nClientId);
            hst.Add("uCompID", CPCM.uCompID);
            hst.Add("sClientCode", CPCM.sClientCode);
            hst.Add("sCIN", CPCM.sCIN);
            hst.Add("sCompanyName", CPCM.sCompanyName);
            hst.Add("sAddress1", CPCM.sAddress1);
            hst.Add("sAddress2", CPCM.sAddress2);
            hst.Add("nCountryId", CPCM.nCountryId);
            hst.Add("nStateId", CPCM.nStateId);
            hst.Add("sCityName", CPCM.sCityName);
            hst.Add("nDistrictId", CPCM.nDistrictId);
            hst.Add("sPinCode", CPCM.sPinCode);
            hst.Add("sEmailId", CPCM.sEmailId);
            hst.Add("sPermanentAccountNo", CPCM.sPermanentAccountNo);
            hst.Add("nTaxonomyId", CPCM.nTaxonomyId);
            hst.Add("nCompanyType", CPCM.nCompanyType);
            hst.Add("uInsertBy", CPCM.uInsertBy);
            hst.Add("nStatus", CPCM.nStatus);
            hst.Add("nTypeofCompany", CPCM.nTypeofCompany);
            hst.Add("nHavingShareCapital", CPCM.nHavingShareCapital);
            hst.Add("nClassofCompany", CPCM.nClassofCompany);
            hst.Add("dDateofIncorporation", CPCM.dDateofIncorporation);
            hst.Add("nPropercase", CPCM.nPropercase);
            return hst;
        }

        /// <summary>
        /// Returns default(T) for a missing column or DBNull, so 0 for numbers and
        /// DateTime.MinValue for dates, which lets a partial row still map; otherwise
        /// Convert.ChangeType converts the value to T.
        /// </summary>
        private static T getValue<T>(DataRow dr, string sColumn)
        {
            if (!dr.Table.Columns.Contains(sColumn) || dr[sColumn] == DBNull.Value)
            {
                return default(T);
            }
            return (T)Convert.ChangeType(dr[sColumn], typeof(T));
        }
    }
}
