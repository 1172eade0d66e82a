/*
 * Inserts a company and then its address, both built from one form property object, through one
 * shared data context.
 */
using DbLayer;

namespace BLayer
{
    public class clsFrmNewCompany
    {
        DataClasses1DataContext DCDC = new DataClasses1DataContext();
        clsPropertiesFunction clsPropFunc = new clsPropertiesFunction();

        public void Save(clsCPfrmNewCompany Prop)
        {
            tblCompany DCTblComp = clsPropFunc.getPropCompanyform(Prop);
            DCDC.tblCompanies.InsertOnSubmit(DCTblComp);
            DCDC.SubmitChanges();

            // This runs after the first submit, so the company entity handed to the address
            // builder has already been saved.
            DCDC.tblCompanyAddresses.InsertOnSubmit(clsPropFunc.getPropCompanyAddressform(Prop, DCTblComp));
            DCDC.SubmitChanges();
        }
    }
}
