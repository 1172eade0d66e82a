/// <summary>
/// Saves form 401000 (related party transactions). An inserted master row gets its nId back, which
/// the caller then sets as nMasterId of the amount rows.
/// </summary>
public class cls400010
{
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();

    public void SaveRelatedPartyTransaction(DbLayer.tblMCA401000_DetailsOfRelatedPartyTransaction objParty, string sMode)
    {
        Save(objParty, sMode);
    }

    public void SaveRelatedPartyTransactionAmount(DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction objAmount, string sMode)
    {
        Save(objAmount, sMode);
    }

    /// <summary>"Insert" adds the row; any other mode saves changes to a row this context loaded.</summary>
    private void Save<T>(T entity, string sMode) where T : class
    {
        if (sMode == "Insert")
        {
            DCDC.GetTable<T>().InsertOnSubmit(entity);
        }
        DCDC.SubmitChanges();
    }
}
