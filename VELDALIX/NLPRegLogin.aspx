<%@ Page Language="C#" AutoEventWireup="true" Inherits="NLPRegLogin" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript">
        function wrongemailIDorpasswd() { alert('Wrong e-mail id or password.'); }
        function openwinlicenseerror() { alert('The license could not be generated.'); }
        function openwinvalidlicense() { alert('The license key is not valid.'); }
    </script>
</head>
<body>
    <form id="form2" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <div>
        <div>
            <table>
                <tr>
                    <td>
                        <div id="dvonlineregistration" runat="server" style="width: 100%; display: block;">
                            <table style="width: 100%;">
                                <tr>
                                    <td>
                                        <asp:TextBox ID="txtUserID" runat="server" Width="180px" MaxLength="20"></asp:TextBox>
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        <asp:TextBox ID="txtpassword" runat="server" Width="180px" TextMode="Password" MaxLength="20"></asp:TextBox>
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        <table style="width: 100%;">
                                            <tr>
                                                <td>
                                                    <asp:Button ID="btnBackOnline" runat="server" Text="Back" Width="200px" UseSubmitBehavior="false" Visible="false" OnClick="btnBackOnline_Click" />
                                                </td>
                                                <td style="width: 70%;" align="center">
                                                    <asp:Button ID="btnnextOnline" runat="server" Text="Next" Width="250px" OnClientClick="return formvalidationforuser();" OnClick="btnnextOnline_Click" />
                                                </td>
                                            </tr>
                                        </table>
                                    </td>
                                </tr>
                            </table>
                        </div>
                        <div id="dvonlinelicensedetails" runat="server" style="width: 100%; display: block;">
                            <table style="width: 100%;">
                                <tr>
                                    <td>
                                        <div id="dvonlinemultiplelicenseno" runat="server">
                                            <table style="width: 100%;">
                                                <tr>
                                                    <td>
                                                        <asp:GridView ID="grdonlinelicense" runat="server" AutoGenerateColumns="false">
                                                            <Columns>
                                                                <asp:TemplateField HeaderText="S.No.">
                                                                    <ItemTemplate>
                                                                        <asp:Label ID="lblRowNumber" runat="server"></asp:Label>
                                                                        <%# Container.DataItemIndex + 1 %>
                                                                    </ItemTemplate>
                                                                </asp:TemplateField>
                                                                <asp:BoundField HeaderText="License No." SortExpression="License No." DataField="LicenseNo" />
                                                                <asp:BoundField HeaderText="License Program" SortExpression="License Program" DataField="LicenseUseTypeName" />
                                                                <asp:BoundField HeaderText="Product Family" SortExpression="Product Family" DataField="FamilyName" />
                                                                <asp:BoundField HeaderText="Product Name" SortExpression="Product Name" DataField="ProductName" />
                                                                <asp:TemplateField HeaderText="Action" HeaderStyle-Width="15%" ItemStyle-Width="15%">
                                                                    <ItemTemplate>
                                                                        <asp:RadioButton ID="rdblicense" runat="server" onclick="fun2(this)" />
                                                                        <asp:HiddenField ID="hd1" runat="server" Value='<%# Eval("LicenseNo") %>' />
                                                                    </ItemTemplate>
                                                                </asp:TemplateField>
                                                            </Columns>
                                                        </asp:GridView>
                                                    </td>
                                                </tr>
                                            </table>
                                        </div>
                                    </td>
                                </tr>
                                <tr>
                                    <td align="center">
                                        <asp:Button ID="btnnextonlinelicense" runat="server" Text="Next" Width="200px" OnClientClick=" return selectradiogrid();" OnClick="btnnextonlinelicense_Click" />
                                    </td>
                                </tr>
                            </table>
                        </div>
                    </td>
                </tr>
            </table>
        </div>
    </div>
    </form>
</body>
</html>
