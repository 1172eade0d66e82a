namespace BLayer
{
    /// <summary>Saves the general information of a return of the 2011 taxonomy (form 610000).</summary>
    public class cls610000
    {
        public void SaveGeneralInformation(ClsCpGeneralInformation cp)
        {
            clsFormRecord.Save("tblMCA610000", cp);
        }
    }
}
