<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSY300700_RemunerationToDirectors"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // the footnote of a tag of the record (opened by the footnote buttons)
        function OpenFootNote(tagid, year, title, tempID) {
            window.open('frmSYFootnote.aspx?frmId=300701&tagid=' + tagid + '&year=' + year + '&title=' + encodeURIComponent(title)
                + '&tempID=' + tempID, 'footnote', 'width=700,height=450,resizable=yes,scrollbars=yes');
            return false;
        }
    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table style="width: 100%">
                <tr>
                    <td align="right" colspan="2"><asp:LinkButton ID="lnk" runat="server" CausesValidation="false" Text="Back" /></td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltDIN" runat="server" Text="Director identification number of director" /></td>
                    <td align="left">
                        <asp:DropDownList ID="DirectorIdentificationNumberOfDirector" runat="server" AutoPostBack="true"
                            OnSelectedIndexChanged="DirectorIdentificationNumberOfDirector_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltNameofDir" runat="server" Text="Name of director" /></td>
                    <td align="left"><asp:TextBox ID="NameofDirector" runat="server" Enabled="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltDOB" runat="server" Text="Date of birth of director" /></td>
                    <td align="left"><asp:TextBox ID="DateOfBirthOfDirector" runat="server" Enabled="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltDesignation" runat="server" Text="Designation of director" /></td>
                    <td align="left"><asp:TextBox ID="DesignationOfDirector" runat="server" Enabled="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltQulification" runat="server" Text="Qualification of director" /></td>
                    <td align="left"><asp:TextBox ID="QualificationofDirector" runat="server" Enabled="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltShares" runat="server" Text="Shares held by director" /></td>
                    <td align="left">
                        <asp:TextBox ID="SharesHeldByDirector" runat="server" Style="text-align: right" MaxLength="23" />
                        <asp:ImageButton ID="ImgShares" runat="server" ImageUrl="~/Images/tooltip.png" CommandArgument="Shares held by director" OnClick="ImgShares_Click" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltSalary" runat="server" Text="Total salary to director" /></td>
                    <td align="left">
                        <asp:TextBox ID="TotalSalarytoDirector" runat="server" Style="text-align: right" MaxLength="23" />
                        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/tooltip.png" CommandArgument="Total salary to director" OnClick="imgFootnote_Click" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltBasicPay" runat="server" Text="Basic pay director" /></td>
                    <td align="left">
                        <asp:TextBox ID="BasicPayDirector" runat="server" Style="text-align: right" MaxLength="23" />
                        <asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="~/Images/tooltip.png" CommandArgument="Basic pay director" OnClick="imgFootnote_Click" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltAllowances" runat="server" Text="Allowances director" /></td>
                    <td align="left">
                        <asp:TextBox ID="AllowancesDirector" runat="server" Style="text-align: right" MaxLength="23" />
                        <asp:ImageButton ID="ImageButton3" runat="server" ImageUrl="~/Images/tooltip.png" CommandArgument="Allowances director" OnClick="imgFootnote_Click" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltPrequistes" runat="server" Text="Perquisites director" /></td>
                    <td align="left">
                        <asp:TextBox ID="PerquisitesDirector" runat="server" Style="text-align: right" MaxLength="23" />
                        <asp:ImageButton ID="ImageButton4" runat="server" ImageUrl="~/Images/tooltip.png" CommandArgument="Perquisites director" OnClick="imgFootnote_Click" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltCommission" runat="server" Text="Commission director" /></td>
                    <td align="left">
                        <asp:TextBox ID="CommissionDirector" runat="server" Style="text-align: right" MaxLength="23" />
                        <asp:ImageButton ID="ImageButton5" runat="server" ImageUrl="~/Images/tooltip.png" CommandArgument="Commission director" OnClick="imgFootnote_Click" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltSittingFees" runat="server" Text="Sitting fees director" /></td>
                    <td align="left">
                        <asp:TextBox ID="SittingFeesDirector" runat="server" Style="text-align: right" MaxLength="23" />
                        <asp:ImageButton ID="ImageButton6" runat="server" ImageUrl="~/Images/tooltip.png" CommandArgument="Sitting fees director" OnClick="imgFootnote_Click" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltStock" runat="server" Text="Stock compensation director" /></td>
                    <td align="left">
                        <asp:TextBox ID="StockCompensationDirector" runat="server" Style="text-align: right" MaxLength="23" />
                        <asp:ImageButton ID="ImageButton7" runat="server" ImageUrl="~/Images/tooltip.png" CommandArgument="Stock compensation director" OnClick="imgFootnote_Click" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltPostRetire" runat="server" Text="Post retirement benefits director" /></td>
                    <td align="left">
                        <asp:TextBox ID="PostRetirementBenefitsDirector" runat="server" Style="text-align: right" MaxLength="23" />
                        <asp:ImageButton ID="ImageButton8" runat="server" ImageUrl="~/Images/tooltip.png" CommandArgument="Post retirement benefits director" OnClick="imgFootnote_Click" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltOtherCompensation" runat="server" Text="Other compensation director" /></td>
                    <td align="left">
                        <asp:TextBox ID="OtherCompensationDirector" runat="server" Style="text-align: right" MaxLength="23" />
                        <asp:ImageButton ID="ImageButton9" runat="server" ImageUrl="~/Images/tooltip.png" CommandArgument="Other compensation director" OnClick="imgFootnote_Click" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt"><asp:Literal ID="ltDirRem" runat="server" Text="Director remuneration" /></td>
                    <td align="left">
                        <asp:TextBox ID="DirectorRemuneration" runat="server" Style="text-align: right" MaxLength="23" />
                        <asp:ImageButton ID="ImageButton10" runat="server" ImageUrl="~/Images/tooltip.png" CommandArgument="Director remuneration" OnClick="imgFootnote_Click" />
                    </td>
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
