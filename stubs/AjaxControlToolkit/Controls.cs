// Stand-in for the ASP.NET AJAX Control Toolkit (assembly AjaxControlToolkit), which no package here serves.
// Only the controls, properties and server-side calls the site's markup and code use. Extenders that only add
// client behaviour keep their properties and render nothing (a validator callout's message shows in its validator);
// ModalPopupExtender's Show/Hide and the HTML editor's Content work on the server.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ParseChildren(true), PersistChildren(false)]
    public class ExtenderControlBase : Control
    {
        public string TargetControlID { get; set; }
        public bool Enabled { get; set; } = true;
        protected override void Render(HtmlTextWriter writer) { }
    }

    public class DynamicPopulateExtenderControlBase : ExtenderControlBase
    {
        public string DynamicServicePath { get; set; }
    }

    public enum ValidatorCalloutPosition { Right, Left, BottomLeft, BottomRight, TopLeft, TopRight }

    public class ValidatorCalloutExtender : ExtenderControlBase
    {
        public ValidatorCalloutPosition PopupPosition { get; set; }
        public string CssClass { get; set; }
        public string HighlightCssClass { get; set; }
        public string WarningIconImageUrl { get; set; }

        // the callout shows its validator's message beside the control: the validator (Display None) shows it itself
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BaseValidator v = NamingContainer.FindControl(TargetControlID) as BaseValidator;
            if (v != null && v.Display == ValidatorDisplay.None) v.Display = ValidatorDisplay.Dynamic;
        }
    }

    [Flags]
    public enum FilterTypes { Custom = 1, Numbers = 2, UppercaseLetters = 4, LowercaseLetters = 8 }

    public enum FilterModes { ValidChars = 1, InvalidChars = 2 }

    public class FilteredTextBoxExtender : ExtenderControlBase
    {
        public FilterTypes FilterType { get; set; } = FilterTypes.Custom;
        public FilterModes FilterMode { get; set; } = FilterModes.ValidChars;
        public string ValidChars { get; set; }
    }

    public class CalendarExtender : ExtenderControlBase
    {
        public string Format { get; set; } = "d";
        public string PopupButtonID { get; set; }
    }

    public class TextBoxWatermarkExtender : ExtenderControlBase
    {
        public string WatermarkText { get; set; }
        public string WatermarkCssClass { get; set; }
    }

    public class MaskedEditExtender : ExtenderControlBase
    {
    }

    // The popup element (PopupControlID) is kept hidden until it is shown: Show() opens it when the page that
    // answers this request loads; Hide() undoes it. Clicking the target opens it and the cancel control
    // closes it, in the browser, as the toolkit's popup did.
    public class ModalPopupExtender : DynamicPopulateExtenderControlBase
    {
        bool shown, asked;
        public string PopupControlID { get; set; }
        public string BackgroundCssClass { get; set; }
        public string CancelControlID { get; set; }

        public void Show() { shown = asked = true; }
        public void Hide() { shown = false; asked = true; }

        string ClientIdOf(string id)
        {
            Control c = string.IsNullOrEmpty(id) ? null : NamingContainer.FindControl(id);
            return c != null ? c.ClientID : id;
        }

        // A partial postback does not draw the extender again: there Show() or Hide() reach the popup by a startup script.
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ScriptManager sm = ScriptManager.GetCurrent(Page);
            if (Enabled && asked && sm != null && sm.IsInAsyncPostBack)
                ScriptManager.RegisterStartupScript(Page, GetType(), UniqueID, "var e=document.getElementById('" + ClientIdOf(PopupControlID)
                    + "');if(e)e.style.display='" + (shown ? "block" : "none") + "';", true);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!Enabled) return;
            string popup = ClientIdOf(PopupControlID);
            writer.Write("<script type=\"text/javascript\">(function(){function s(v){var e=document.getElementById('" + popup + "');if(e)e.style.display=v;}"
                + "function w(id,v){var e=id&&document.getElementById(id);if(e)e.onclick=function(){s(v);return false;};}"
                + "function f(){w('" + ClientIdOf(TargetControlID) + "','block');w('" + ClientIdOf(CancelControlID) + "','none');s('" + (shown ? "block" : "none") + "');}"
                + "if(document.readyState=='loading')document.addEventListener('DOMContentLoaded',f);else f();})();</script>");
        }
    }

    public class ToolkitScriptManager : ScriptManager
    {
    }
}

namespace AjaxControlToolkit.HTMLEditor
{
    // The rich-text editor as a plain textarea: Content is written into it and read back from the post.
    public class Editor : WebControl, IPostBackDataHandler
    {
        public Editor() : base(HtmlTextWriterTag.Textarea) { }

        public string Content
        {
            get { return (string)ViewState["Content"] ?? ""; }
            set { ViewState["Content"] = value; }
        }
        public bool IgnoreTab { get; set; }
        public bool InitialCleanUp { get; set; }
        public bool NoScript { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.WriteEncodedText(Content);
        }

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            Content = postCollection[postDataKey];
            return false;
        }

        public void RaisePostDataChangedEvent() { }
    }
}

namespace AjaxControlToolkit.HTMLEditor.ToolbarButton
{
    // Imported by the code (using only); holds the toolbar buttons, none of which the code uses.
    public abstract class CommonButton : WebControl
    {
    }
}
