/// <summary>
/// On every page load, queues a client startup script calling error(), registered under the
/// UpdatePanel type with key "Stop".
/// </summary>
public class Forms_Decode : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected void Page_Load(object sender, System.EventArgs e) {
        System.Web.UI.ScriptManager.RegisterStartupScript(this , (typeof(System.Web.UI.UpdatePanel)), "Stop", " error();", true);
    }
}
