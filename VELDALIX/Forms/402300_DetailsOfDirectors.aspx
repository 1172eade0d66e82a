<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_402300_DetailsOfDirectors"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table style="width: 100%">
                <tr>
                    <td class="formtxt">Director identification number of director</td>
                    <td align="left">
                        <asp:DropDownList ID="DirectorIdentificationNumberOfDirector" runat="server" AutoPostBack="true"
                            OnSelectedIndexChanged="DirectorIdentificationNumberOfDirector_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Name of director</td>
                    <td align="left"><asp:TextBox ID="NameofDirector" runat="server" Enabled="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Date of birth of director</td>
                    <td align="left"><asp:TextBox ID="DateOfBirthOfDirector" runat="server" Enabled="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Designation of director</td>
                    <td align="left"><asp:TextBox ID="DesignationOfDirector" runat="server" Enabled="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Qualification of director</td>
                    <td align="left"><asp:TextBox ID="QualificationofDirector" runat="server" Enabled="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Shares held by director</td>
                    <td align="left"><asp:TextBox ID="SharesHeldByDirector" runat="server" Style="text-align: right" MaxLength="23" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Total salary to director</td>
                    <td align="left"><asp:TextBox ID="TotalSalarytoDirector" runat="server" Style="text-align: right" MaxLength="23" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Basic pay director</td>
                    <td align="left"><asp:TextBox ID="BasicPayDirector" runat="server" Style="text-align: right" MaxLength="23" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Allowances director</td>
                    <td align="left"><asp:TextBox ID="AllowancesDirector" runat="server" Style="text-align: right" MaxLength="23" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Perquisites director</td>
                    <td align="left"><asp:TextBox ID="PerquisitesDirector" runat="server" Style="text-align: right" MaxLength="23" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Commission director</td>
                    <td align="left"><asp:TextBox ID="CommissionDirector" runat="server" Style="text-align: right" MaxLength="23" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Sitting fees director</td>
                    <td align="left"><asp:TextBox ID="SittingFeesDirector" runat="server" Style="text-align: right" MaxLength="23" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Stock compensation director</td>
                    <td align="left"><asp:TextBox ID="StockCompensationDirector" runat="server" Style="text-align: right" MaxLength="23" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Post retirement benefits director</td>
                    <td align="left"><asp:TextBox ID="PostRetirementBenefitsDirector" runat="server" Style="text-align: right" MaxLength="23" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Other compensation director</td>
                    <td align="left"><asp:TextBox ID="OtherCompensationDirector" runat="server" Style="text-align: right" MaxLength="23" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Director remuneration</td>
                    <td align="left"><asp:TextBox ID="DirectorRemuneration" runat="server" Style="text-align: right" MaxLength="23" /></td>
                </tr>
                <tr>
                    <td align="center" colspan="2">
                        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
                        <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                        <asp:Button ID="btnDelete" runat="server" Text="Delete" Visible="false" CausesValidation="false"
                            OnClientClick="return window.confirm('Are you sure you want to Delete?');" OnClick="btnDelete_Click" />
                        <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                    </td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
