public partial class Forms_TallyImportSetting
{
    protected global::System.Web.UI.WebControls.GridView GrdTallyImportSetting;
}
