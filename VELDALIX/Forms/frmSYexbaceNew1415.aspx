<%@ Page Language="C#" %><%-- the data-entry page frmSyDalsanexNew1415.aspx, under the other names its links give it --%>
<% Server.Transfer("~/Forms/frmSyDalsanexNew1415.aspx" + Request.Url.Query); %>
