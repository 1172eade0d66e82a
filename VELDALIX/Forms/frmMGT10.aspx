<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_frmMGT10" EnableEventValidation="false" Theme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="asp" %>
<asp:Content ID="cnt2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // The row scripts the code-behind wires: shares after change = shares before + change; pledged shares
        // may not exceed the shares after change.
        function num(id) { var v = parseFloat(document.getElementById(id).value); return isNaN(v) ? 0 : v; }
        function setAfter(held, change, after) { document.getElementById(after).value = num(held) + num(change); }
        function CheckNoOfSharesheld(held, change, after, nominal, pcnt, pledged) { setAfter(held, change, after); }
        function CheckNoOfShares(held, change, after, nominal, pcnt, pledged) { setAfter(held, change, after); }
        function CheckShareholding(held, change, after, nominal, pcnt, pledged) { setAfter(held, change, after); }
        function CheckNominalAmount(held, change, after, nominal, pcnt, other) { }
        function CheckNoOfSharePledged(held, change, after, nominal, pcnt, pledged) { CheckPledged(after, pledged); }
        function CheckNoOfSharesheld1(held, change, after, pcnt, pledged) { setAfter(held, change, after); }
        function CheckNoOfShares1(held, change, after, pcnt, pledged) { setAfter(held, change, after); }
        function CheckShareholding1(held, change, after, pcnt, pledged) { setAfter(held, change, after); }
        function CheckNoOfSharePledged1(held, change, after, pcnt, pledged) { CheckPledged(after, pledged); }
        function CheckPledged(after, pledged) {
            if (num(pledged) > num(after)) {
                alert('No. of shares pledged should not be greater than no. of shares after change');
                document.getElementById(pledged).value = '';
            }
        }
    </script>
    <asp:UpdatePanel ID="update1" runat="server">
        <ContentTemplate>
            <table width="100%" border="0" cellpadding="0" cellspacing="0">
                <tr>
                    <td colspan="2" class="pageheading">
                        <asp:Label ID="lblHeading" runat="server" Text="Change in Shareholding [Form MGT-10]"></asp:Label>
                        <hr style="width: 100%" />
                    </td>
                </tr>
                <tr id="trError" runat="server" visible="false">
                    <td colspan="2"><asp:Label ID="lblMessage" runat="server" Style="font-weight: bold; color: Red"></asp:Label></td>
                </tr>
                <tr>
                    <td class="formtxt_small" style="width: 35%"><b>Name of Stock Exchange</b></td>
                    <td><asp:TextBox ID="txtStockExchangeName" runat="server"></asp:TextBox></td>
                </tr>
                <tr>
                    <td class="formtxt_small"><b>Date of Change in Shareholding</b></td>
                    <td>
                        <asp:TextBox ID="txtShareholdingChangeDate" runat="server"></asp:TextBox>
                        <asp:Image ID="Image2" runat="server" Style="cursor: pointer" ImageUrl="~/Images/calendar.gif" />
                        <asp:CalendarExtender ID="chooserSpan" runat="server" TargetControlID="txtShareholdingChangeDate"
                            PopupButtonID="Image2" Format="dd/MMM/yyyy"></asp:CalendarExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="2" class="formtxt_small"><b>Details of persons whose shareholding changed</b></td>
                </tr>
                <tr>
                    <td colspan="2">
                        <asp:GridView ID="gridShareHoldingPattern" runat="server" AutoGenerateColumns="False" Width="100%"
                            OnRowDataBound="gridShareHoldingPattern_RowDataBound" OnRowDeleting="gridShareHoldingPattern_RowDeleting">
                            <Columns>
                                <asp:BoundField DataField="RowNumber" HeaderText="S.No." />
                                <asp:TemplateField HeaderText="Name of Person"><ItemTemplate><asp:TextBox ID="txtPersonName" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="No. of Shares Held"><ItemTemplate><asp:TextBox ID="txtNoOfShareheld" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Change in Shareholding"><ItemTemplate><asp:TextBox ID="txtChangeInNoOfShareholding" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="No. of Shares after Change"><ItemTemplate><asp:TextBox ID="txtNoOfSharesAfterChange" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Nominal Amount after Change"><ItemTemplate><asp:TextBox ID="txtNominalAmountAfterChange" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="% of Shareholding after Change"><ItemTemplate><asp:TextBox ID="txtShareholdingPercent" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="No. of Shares Pledged after Change"><ItemTemplate><asp:TextBox ID="txtNoOfSharesPledgedafterChange" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:CommandField ShowDeleteButton="True" />
                            </Columns>
                        </asp:GridView>
                        <asp:Button ID="btnAddMore" runat="server" SkinID="BtnBlue" Text="Add More" CausesValidation="false" OnClick="btnAddMore_Click" />
                    </td>
                </tr>
                <tr>
                    <td colspan="2" class="formtxt_small"><b>Details of shareholding position of promoters</b></td>
                </tr>
                <tr>
                    <td colspan="2">
                        <asp:GridView ID="gridShareholdingDetails" runat="server" AutoGenerateColumns="False" Width="100%"
                            OnRowDataBound="gridShareholdingDetails_RowDataBound" OnRowDeleting="gridShareholdingDetails_RowDeleting">
                            <Columns>
                                <asp:BoundField DataField="RowNumber" HeaderText="S.No." />
                                <asp:TemplateField HeaderText="Name of Shareholder"><ItemTemplate><asp:TextBox ID="txtShareholderName" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Category">
                                    <ItemTemplate>
                                        <asp:DropDownList ID="ddlCategory" runat="server">
                                            <asp:ListItem Text="Promoter" Value="PROMOTER"></asp:ListItem>
                                            <asp:ListItem Text="Promoter Group" Value="PROMOTER GROUP"></asp:ListItem>
                                        </asp:DropDownList>
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="No. of Shares before Change"><ItemTemplate><asp:TextBox ID="txtNoOfSharesbeforeChange" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Change in Shareholding"><ItemTemplate><asp:TextBox ID="txtChangeInNoOfShareholding" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="No. of Shares after Change"><ItemTemplate><asp:TextBox ID="txtNoOfSharesAfterChange" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="% of Shareholding after Change"><ItemTemplate><asp:TextBox ID="txtShareholdingPercent" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Reason for Change"><ItemTemplate><asp:TextBox ID="txtChangeReason" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="No. of Shares Pledged after Change"><ItemTemplate><asp:TextBox ID="txtNoOfSharesPledgedafterChange" runat="server"></asp:TextBox></ItemTemplate></asp:TemplateField>
                                <asp:CommandField ShowDeleteButton="True" />
                            </Columns>
                        </asp:GridView>
                        <asp:Button ID="btnAddMore2" runat="server" SkinID="BtnBlue" Text="Add More" CausesValidation="false" OnClick="btnAddMore2_Click" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt_small"><b>Board Resolution No.</b></td>
                    <td><asp:TextBox ID="txtBoardResolutionNo" runat="server"></asp:TextBox></td>
                </tr>
                <tr>
                    <td class="formtxt_small"><b>Board Resolution Date</b></td>
                    <td>
                        <asp:TextBox ID="txtBoardResolutionDate" runat="server"></asp:TextBox>
                        <asp:Image ID="Image1" runat="server" Style="cursor: pointer" ImageUrl="~/Images/calendar.gif" />
                        <asp:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtBoardResolutionDate"
                            PopupButtonID="Image1" Format="dd/MMM/yyyy"></asp:CalendarExtender>
                    </td>
                </tr>
                <tr>
                    <td class="formtxt_small"><b>Name of Company Secretary in Practice</b></td>
                    <td><asp:TextBox ID="txtNameOfPCS" runat="server"></asp:TextBox></td>
                </tr>
                <tr>
                    <td class="formtxt_small"><b>Associate / Fellow</b></td>
                    <td>
                        <asp:DropDownList ID="ddlAssociateFellow" runat="server">
                            <asp:ListItem Text="Associate" Value="ASSOCIATE"></asp:ListItem>
                            <asp:ListItem Text="Fellow" Value="FELLOW"></asp:ListItem>
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td class="formtxt_small"><b>Membership No.</b></td>
                    <td><asp:TextBox ID="txtMembershipNo" runat="server"></asp:TextBox></td>
                </tr>
                <tr>
                    <td class="formtxt_small"><b>Certificate of Practice No.</b></td>
                    <td><asp:TextBox ID="txtCertificationNo" runat="server"></asp:TextBox></td>
                </tr>
                <tr>
                    <td class="formtxt_small"><b>Designation</b></td>
                    <td>
                        <asp:DropDownList ID="ddlDesignation" runat="server">
                            <asp:ListItem Selected="True" Text="Select One" Value="0"></asp:ListItem>
                            <asp:ListItem Text="Director" Value="DIRT"></asp:ListItem>
                            <asp:ListItem Text="Manager" Value="MANG"></asp:ListItem>
                            <asp:ListItem Text="Company Secretary" Value="SCTY"></asp:ListItem>
                            <asp:ListItem Text="CEO" Value="CEO"></asp:ListItem>
                            <asp:ListItem Text="CFO" Value="CFO"></asp:ListItem>
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td class="formtxt_small"><b>DIN /PAN /MEMBERSHIP No.</b></td>
                    <td><asp:TextBox ID="txtDin" runat="server" MaxLength="10"></asp:TextBox></td>
                </tr>
                <tr>
                    <td></td>
                    <td>
                        <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" Text="Save" OnClick="btnSave_Click" />
                        <asp:Button ID="btnReport" runat="server" SkinID="BtnBlue" Text="Report" CausesValidation="false" OnClick="btnReport_Click" />
                        <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                        <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                    </td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
