namespace BLayer
{
    /// <summary>Saves the general information (form 400100) and product categories (400101) of the 2014-15 taxonomy.</summary>
    public class clsnew400100
    {
        public void SaveGeneralInformation(ClsCpGeneralInformation1415 cp)
        {
            clsFormRecord.Save("tblSYnew400100", cp);
        }

        /// <summary>Adds a product or service category record; returns its nId (the footnotes' nPid).</summary>
        public int SaveGeneralInformation400101New(ClsCpGeneralInformationnew400101 cp)
        {
            return clsFormRecord.Insert("tblSYnew400101", cp);
        }
    }
}
