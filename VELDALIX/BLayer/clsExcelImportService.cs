/*
 * Saves text blocks through stored procedures, one ExecuteNonQuery per block with nothing
 * returned. The tag-name save passes values with their own types to spExcelImportServices. The SY
 * and CA saves, and clsExcelImportService1415, go through the internal SaveTextBlock, which
 * differs between them only in procedure and Action and sends every value as a string.
 */
using System.Collections;
using System.Data;

namespace BLayer
{
    public class clsExcelImportService
    {
        clsDBOperation objMain = new clsDBOperation();

        /// <summary>A 2010-2011 text block, kept by tag name.</summary>
        public void SaveTextBlock(ClsCpTextBlock CPTB)
        {
            Hashtable hst = new Hashtable();
            hst.Add("Action", "SaveTextBlock");
            hst.Add("uCompID", CPTB.uCompID);
            hst.Add("nClientId", CPTB.nClientId);
            hst.Add("sFinYear", CPTB.sFinYear);
            hst.Add("nIsConsolidate", CPTB.nIsConsolidate);
            hst.Add("FormID", CPTB.FormID);
            hst.Add("TagName", CPTB.TagName);
            hst.Add("TagValue", CPTB.TagValue);
            hst.Add("uInsertBy", CPTB.uInsertBy);
            objMain.ExecuteNonQuery("spExcelImportServices", CommandType.StoredProcedure, hst);
        }

        public void SaveSYTextBlock(ClsCpSYTextBlock CPTB)
        {
            SaveTextBlock("spSYTextBlock", "SaveSYTextBlockDetail", CPTB.uCompID, CPTB.nClientId, CPTB.sFinYear, CPTB.nIsConsolidate, CPTB.FormID, CPTB.TagID, CPTB.TagValue, CPTB.uInsertBy);
        }

        public void SaveCATextBlock(ClsCpCATextBlock CPTB)
        {
            SaveTextBlock("spCATextBlock", "SaveCATextBlockDetail", CPTB.uCompID, CPTB.nClientId, CPTB.sFinYear, CPTB.nIsConsolidate, CPTB.FormID, CPTB.TagID, CPTB.TagValue, CPTB.uInsertBy);
        }

        /// <summary>
        /// Saves one text block as the text block pages do: nId 0 saves it as a new entry and nPID 0
        /// means it belongs to no table row.
        /// </summary>
        internal void SaveTextBlock(string sProc, string sAction, System.Guid uCompID, short nClientId, string sFinYear, short nIsConsolidate, string FormID, int TagID, string TagValue, short uInsertBy)
        {
            Hashtable hst = new Hashtable();
            hst.Add("Action", sAction);
            hst.Add("nId", "0");
            // Values go as strings here, the Guid in its hyphenated form and the numbers in their
            // ToString forms, so nClientId 7 is sent as "7".
            hst.Add("uCompID", uCompID.ToString());
            hst.Add("nClientId", nClientId.ToString());
            hst.Add("sFinYear", sFinYear);
            hst.Add("nIsConsolidate", nIsConsolidate.ToString());
            // Parameter names follow the text block pages (FormId, TagId, InsertUserId), not the
            // tag-name save's FormID and uInsertBy.
            hst.Add("FormId", FormID);
            hst.Add("TagId", TagID.ToString());
            hst.Add("TagValue", TagValue);
            hst.Add("InsertUserId", uInsertBy.ToString());
            hst.Add("nPID", "0");
            objMain.ExecuteNonQuery(sProc, CommandType.StoredProcedure, hst);
        }
    }
}
