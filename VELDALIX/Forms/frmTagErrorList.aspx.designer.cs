public partial class Forms_frmTagErrorList
{
    protected global::System.Web.UI.WebControls.TextBox OutputTextBlock;
}
