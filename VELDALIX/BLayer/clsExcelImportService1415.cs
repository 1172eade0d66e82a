/*
 * Saves an SY text block through clsExcelImportService's internal SaveTextBlock, differing from
 * its SaveSYTextBlock only in the procedure spSYTextBlock1415.
 */
namespace BLayer
{
    public class clsExcelImportService1415
    {
        public void SaveSYTextBlock(ClsCpSYTextBlock CPTB)
        {
            new clsExcelImportService().SaveTextBlock("spSYTextBlock1415", "SaveSYTextBlockDetail", CPTB.uCompID, CPTB.nClientId, CPTB.sFinYear, CPTB.nIsConsolidate, CPTB.FormID, CPTB.TagID, CPTB.TagValue, CPTB.uInsertBy);
        }
    }
}
