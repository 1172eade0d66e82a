/*
 * Creates a LINQ to SQL data context and a property helper for each instance. Save takes a
 * new-company property object and, as shown, does nothing with it.
 */
using DbLayer;
using System.Data.Linq;
using System.Web;

namespace BLayer
{
    /// <summary>
    /// Summary description for clsFrmAdvertise
    /// </summary>
    public class clsFrmAdvertise
    {
        private DataClasses1DataContext DCDC = new DataClasses1DataContext();
        clsPropertiesFunction clsPropFunc = new clsPropertiesFunction();

        public clsFrmAdvertise()
        {
        }

        public void Save(clsCPfrmNewCompany Prop)
        {
        }
    }
}
