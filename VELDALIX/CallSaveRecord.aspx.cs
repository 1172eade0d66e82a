// The class CallSaveRecord as 037_part/src/App_Web_u2-_vwy8.cs (the compiled code-behind classes of several root pages,
// left out of the build) holds it, without its ApplicationInstance property on the global_asax class that is not built.
public class CallSaveRecord : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected void Page_Load(object sender, System.EventArgs e) {
    }

    protected void Button1_Click(object sender, System.EventArgs e) {
    }
}
