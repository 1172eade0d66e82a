<%@ Page Language="C#" %><%-- the data-entry page frmSYeGalveViaNew.aspx, under the other name its tuple forms give it --%>
<% Server.Transfer("~/Forms/frmSYeGalveViaNew.aspx" + Request.Url.Query); %>
