public partial class Forms_401000_Detailsofamountandnatureofrelatedpartytransactions
{
    protected global::System.Web.UI.WebControls.DropDownList ddl;
    protected global::System.Web.UI.WebControls.TextBox txt_DescriptionOfRelatedPartyTransaction;
    protected global::System.Web.UI.WebControls.TextBox txt_AmountOfRelatedPartyTransaction;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnDelete;
}
