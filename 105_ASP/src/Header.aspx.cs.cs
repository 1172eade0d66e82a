/*
 * Builds the header page's control tree in code. FrameworkInitialize sets the theme and view-state
 * options, then BuildLayout creates the head, body and form controls and keeps each one in a
 * protected field. The form is given RenderForm as its render delegate, so RenderForm writes the
 * surrounding div markup and places every child control itself. RenderForm renders either profile
 * and logout icons or a sign-out link, depending on SDWorkFlow, and it ends the form with a
 * zero-size iframe.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.XPath;

public partial class Header : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected HtmlGenericControl Span1;
    protected System.Web.UI.WebControls.Image compType;
    protected Label lblCompanyName;
    protected Label lblSelectClientName;
    protected Label lblYear;
    protected LinkButton ltVersion;
    protected Literal ltVersion1;
    protected HtmlGenericControl Span2;
    protected Label lblusername;
    protected System.Web.UI.WebControls.Image Image1;
    protected HyperLink HyperLinkProfile;
    protected System.Web.UI.WebControls.Image Image2;
    protected LinkButton HyperLinkLogout;
    protected LinkButton lblSignout;
    protected HtmlForm form1;

    /// <summary>
    /// The theme settings are assigned before BuildLayout runs, so the ApplyStyleSheetSkin calls
    /// there can find the skinfile stylesheet theme.
    /// </summary>
    protected override void FrameworkInitialize()
    {
        StyleSheetTheme = "skinfile";
        base.FrameworkInitialize();
        EnableTheming = false;
        EnableEventValidation = false;
        Theme = "skinfile";
        // View state for every control on this page is encrypted, not only for controls that ask
        // for it.
        ViewStateEncryptionMode = ViewStateEncryptionMode.Always;
        BuildLayout();
    }

    private void BuildLayout()
    {
        // The page's Controls collection renders in the order controls are added, so this doctype
        // and opening html literal must be added first and the closing literal added last.
        Controls.Add(new LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));

        // page head with title and style sheet
        Head1 = new HtmlHead("head");
        Head1.ID = "Head1";
        HtmlTitle title = new HtmlTitle();
        title.Controls.Add(new LiteralControl("dalsaNex :: powered by XBRL | GALNELIO Softwares"));
        Head1.Controls.Add(title);
        HtmlLink styleLink = new HtmlLink();
        styleLink.Href = "../css/style.css";
        styleLink.Attributes["rel"] = "stylesheet";
        styleLink.Attributes["type"] = "text/css";
        Head1.Controls.Add(styleLink);
        Controls.Add(Head1);

        Controls.Add(new LiteralControl("\r\n<body style=\"background-image: url('../images/heder_bg.jpg');\">\r\n"));

        // The LinkButtons post back, so they are placed inside this server form rather than
        // directly on the page.
        form1 = new HtmlForm();
        form1.ID = "form1";

        Span1 = new HtmlGenericControl("span");
        Span1.ID = "Span1";
        Span1.Attributes["style"] = "font-size: 8pt";

        compType = new System.Web.UI.WebControls.Image();
        // Each control receives its stylesheet-theme skin right after it is created, so property
        // values assigned afterwards override the skin.
        compType.ApplyStyleSheetSkin(this);
        compType.ID = "compType";
        compType.ImageUrl = "~/images/ComLogo.gif";
        compType.Attributes["Style"] = "vertical-align: middle";

        lblCompanyName = new Label();
        lblCompanyName.ApplyStyleSheetSkin(this);
        lblCompanyName.ID = "lblCompanyName";

        lblSelectClientName = new Label();
        lblSelectClientName.ApplyStyleSheetSkin(this);
        lblSelectClientName.ID = "lblSelectClientName";

        lblYear = new Label();
        lblYear.ApplyStyleSheetSkin(this);
        lblYear.ID = "lblYear";

        ltVersion = new LinkButton();
        ltVersion.ApplyStyleSheetSkin(this);
        ltVersion.ID = "ltVersion";
        // This button opts out of theming and uses 4-point text with no underline or bold.
        ltVersion.EnableTheming = false;
        ltVersion.Font.Underline = false;
        ltVersion.Font.Bold = false;
        ltVersion.Font.Size = FontUnit.Point(4);
        // The click runs lnkGoHome_Click only when confirm returns true; cancelling the dialog
        // returns false and stops the postback.
        ltVersion.OnClientClick = "return confirm('Do you want to Sign Out for registration/migration ?')";
        ltVersion.Click += lnkGoHome_Click;

        ltVersion1 = new Literal();
        ltVersion1.ID = "ltVersion1";

        Span2 = new HtmlGenericControl("span");
        Span2.ID = "Span2";
        // InnerHtml is not encoded, so the nbsp entities render as two spaces.
        Span2.InnerHtml = "Welcome!&nbsp;&nbsp;";

        lblusername = new Label();
        lblusername.ApplyStyleSheetSkin(this);
        lblusername.ID = "lblusername";
        lblusername.CssClass = "welcome";
        // The label shows this default text until something else assigns Text.
        lblusername.Text = "Administrator";

        Image1 = new System.Web.UI.WebControls.Image();
        Image1.ApplyStyleSheetSkin(this);
        Image1.ID = "Image1";
        Image1.ImageUrl = "~/Images/profile.ico";

        HyperLinkProfile = new HyperLink();
        HyperLinkProfile.ApplyStyleSheetSkin(this);
        HyperLinkProfile.ID = "HyperLinkProfile";
        HyperLinkProfile.NavigateUrl = "~/SDProfileSubscriptions.aspx";
        HyperLinkProfile.Target = "_blank";
        // The icon is added as a child of the link, so the image itself is the clickable content.
        // Image2 is attached to the logout button the same way.
        HyperLinkProfile.Controls.Add(Image1);

        Image2 = new System.Web.UI.WebControls.Image();
        Image2.ApplyStyleSheetSkin(this);
        Image2.ID = "Image2";
        Image2.ImageUrl = "~/Images/logout.ico";

        HyperLinkLogout = new LinkButton();
        HyperLinkLogout.ApplyStyleSheetSkin(this);
        HyperLinkLogout.ID = "HyperLinkLogout";
        HyperLinkLogout.Controls.Add(Image2);
        // Unlike lblSignout, this logout button posts back without a confirm prompt.
        HyperLinkLogout.Click += HyperLinkLogout_Click;

        lblSignout = new LinkButton();
        lblSignout.ApplyStyleSheetSkin(this);
        lblSignout.ID = "lblSignout";
        lblSignout.CssClass = "welcome";
        lblSignout.Text = "Sign Out";
        lblSignout.OnClientClick = "return confirm('Do you want to Sign Out?')";
        lblSignout.Font.Underline = false;
        lblSignout.Click += lblSignout_Click;

        // Both sign-out variants are added to the tree on every request, so either one can handle
        // its postback even though RenderForm outputs only one of them.
        form1.Controls.Add(Span1);
        form1.Controls.Add(compType);
        form1.Controls.Add(lblCompanyName);
        form1.Controls.Add(lblSelectClientName);
        form1.Controls.Add(lblYear);
        form1.Controls.Add(ltVersion);
        form1.Controls.Add(ltVersion1);
        form1.Controls.Add(Span2);
        form1.Controls.Add(lblusername);
        form1.Controls.Add(HyperLinkProfile);
        form1.Controls.Add(HyperLinkLogout);
        form1.Controls.Add(lblSignout);
        // With a render delegate set, form1's children appear only where RenderForm calls
        // RenderControl; HtmlForm still writes its own form tag around them.
        form1.SetRenderMethodDelegate(RenderForm);
        Controls.Add(form1);

        Controls.Add(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
    }

    /// <summary>
    /// Writes the header as nested divs (logo, company, client, year, version, login) and renders
    /// each field into its slot, so changes to the layout belong here, not in the Controls.Add
    /// order.
    /// </summary>
    private void RenderForm(HtmlTextWriter writer, Control container)
    {
        writer.Write("<div id=\"hederbg\"><div id=\"logo\"><b>");
        Span1.RenderControl(writer);
        writer.Write("</b> ");
        compType.RenderControl(writer);
        writer.Write("</div><div id=\"CDcontainer\"><div id=\"companyTxt\">");
        lblCompanyName.RenderControl(writer);
        writer.Write("</div><div id=\"Clienttxt\">");
        lblSelectClientName.RenderControl(writer);
        writer.Write("</div><div id=\"yearTxt\">");
        lblYear.RenderControl(writer);
        writer.Write("</div></div><div id=\"Version\">");
        ltVersion.RenderControl(writer);
        writer.Write(" ");
        ltVersion1.RenderControl(writer);
        writer.Write("</div><div id=\"login\">");
        Span2.RenderControl(writer);
        writer.Write(" ");
        lblusername.RenderControl(writer);
        // The conditionalContent div is opened here and closed by the first closing tag written at
        // the end.
        writer.Write(" &nbsp;&nbsp;|&nbsp;&nbsp; <div id=\"conditionalContent\" style=\"display: inline-flex; align-items: center; gap: 10px;\">");

        // profile and logout icons for workflow users, plain sign out link otherwise
        if (SDWorkFlow)
        {
            // When SDWorkFlow is true the profile link and the logout icon are rendered; otherwise
            // only the confirm-protected Sign Out link is rendered.
            HyperLinkProfile.RenderControl(writer);
            writer.Write(" ");
            HyperLinkLogout.RenderControl(writer);
        }
        else
        {
            lblSignout.RenderControl(writer);
        }

        // A zero-height, zero-width iframe loads frmSession.aspx each time the header renders,
        // without taking up any visible space.
        writer.Write("</div></div></div><iframe src=\"frmSession.aspx\" height='0' width='0'/>");
    }
}
