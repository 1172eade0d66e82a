#pragma warning disable 1591

public partial class Header {
    
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Span1;
    
    protected global::System.Web.UI.WebControls.Image compType;
    
    protected global::System.Web.UI.WebControls.Label lblCompanyName;
    
    protected global::System.Web.UI.WebControls.Label lblSelectClientName;
    
    protected global::System.Web.UI.WebControls.Label lblYear;
    
    protected global::System.Web.UI.WebControls.LinkButton ltVersion;
    
    protected global::System.Web.UI.WebControls.Literal ltVersion1;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Span2;
    
    protected global::System.Web.UI.WebControls.Label lblusername;
    
    protected global::System.Web.UI.WebControls.Image Image1;
    
    protected global::System.Web.UI.WebControls.HyperLink HyperLinkProfile;
    
    protected global::System.Web.UI.WebControls.Image Image2;
    
    protected global::System.Web.UI.WebControls.LinkButton HyperLinkLogout;
    
    protected global::System.Web.UI.WebControls.LinkButton lblSignout;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}

#pragma warning restore 1591
