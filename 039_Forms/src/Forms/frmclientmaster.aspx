<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    CodeFile="frmclientmaster.aspx.cs" Inherits="forms_frmclientmaster" Theme="skinfile"
    EnableEventValidation="false" ValidateRequest="false" %>

<%@ Import Namespace="System.Data" %>
<asp:Content ID="Content1" runat="server" ContentPlaceHolderID="ContentPlaceHolder1">
    <asp:UpdatePanel ID="up1" runat="server">
        <ContentTemplate>
            <table style="width: 100%;">
                <tr>
                    <td class="tdheader">
                        <asp:Label ID="lblproject" runat="server" />&nbsp;Form Information
                    </td>
                </tr>
                <tr>
                    <td style="text-align: center;">
                        <asp:Label ID="msglbl" runat="server" ForeColor="Red" Font-Bold="true" />
                    </td>
                </tr>
                <tr>
                    <td style="text-align: right;">
                        <asp:ImageButton ID="imgAdd" runat="server" ToolTip="Click to Add new" OnClick="imgAdd_Click"
                            ImageUrl="~/Images/Add.jpg" AlternateText="Add New" />
                        <asp:ImageButton ID="imgSelectColumns" runat="server" ToolTip="Click to select Columns"
                            OnClick="imgSelectColumns_Click" ImageUrl="~/Images/column.png" AlternateText="Select Columns" />
                        <asp:ImageButton ID="imgPrint" runat="server" ToolTip="Click to Print it" OnClientClick="javascript:CallPrint('div1');"
                            ImageUrl="~/Images/print.gif" AlternateText="Print" />
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Panel ID="pnlGrid" runat="server" Visible="false">
                            <asp:GridView ID="grdClient" runat="server" OnRowCommand="grdClient_RowCommand" OnPageIndexChanging="grdClient_PageIndexChanging"
                                OnRowDataBound="grdClient_RowDataBound" PageSize="25" AllowPaging="true" AutoGenerateColumns="false"
                                Width="100%" EnableModelValidation="True">
                                <Columns>
                                    <asp:TemplateField HeaderText="Client Name">
                                        <ItemTemplate>
                                            <asp:Label ID="lblname" runat="server" Text='<%# Bind("CompanyName") %>' />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Registered Address">
                                        <ItemTemplate>
                                            <asp:Label ID="lblAddress" Text='<%# Bind("Location") %>' runat="server"></asp:Label>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="CIN">
                                        <ItemTemplate>
                                            <asp:Label ID="lblBussinessAddress" Text='<%# Bind("CIN") %>' runat="server"></asp:Label>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Email Id">
                                        <ItemTemplate>
                                            <asp:Label ID="lblCIN" Text='<%# Bind("Email") %>' runat="server"></asp:Label>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="EDIT">
                                        <ItemTemplate>
                                            <asp:LinkButton ID="lnkedit" runat="server" Text="Edit" CommandArgument='<%# Bind("ClientId") %>'
                                                CommandName="editrecord"></asp:LinkButton>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                </Columns>
                            </asp:GridView>
                        </asp:Panel>
                    </td>
                </tr>
                <tr>
                    <td align="center">
                        <asp:Panel ID="pntran" runat="server" GroupingText="Details of Client" Style="text-align: left;">
                            <table width="100%">
                                <tr>
                                    <td style="width: 20%;">
                                        Client Name:<font color="#ff0000"> *</font>
                                    </td>
                                    <td>
                                        <asp:TextBox ID="txtcompanyname" runat="server" CssClass="formfields" />
                                        <asp:RequiredFieldValidator ID="Req_Company" runat="server" ControlToValidate="txtcompanyname"
                                            ValidationGroup="rfv" ForeColor="Red">*</asp:RequiredFieldValidator>
                                        &nbsp;&nbsp;<sup><font color="#ff0000">Enter 1 to 1kjhgfdLs_<1&>?,,4 Character only</font></sup>
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        Address:<font color="#ff0000"> *</font>
                                    </td>
                                    <td>
                                        <asp:TextBox ID="txtaddress" runat="server" CssClass="formfields" />
                                        <asp:RequiredFieldValidator ID="Req_Address" runat="server" ControlToValidate="txtaddress"
                                            ValidationGroup="rfv" ForeColor="Red">*</asp:RequiredFieldValidator>
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        Phone No: 
                                    </td>
                                    <td>
                                        <asp:TextBox ID="txtPhone" runat="server" CssClass="formfields" />
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        Email ID:
                                    </td>
                                    <td>
                                        <asp:TextBox ID="txtEmail" runat="server" CssClass="formfields" />
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        CIN:
                                    </td>
                                    <td>
                                        <asp:TextBox ID="txtCIN" runat="server" CssClass="formfields" ValidationGroup="rfv"/>
                                        <ajaxToolkit:TextBoxWatermarkExtender ID="WTE2" TargetControlID="txtCIN" WatermarkText="L12345MH90PLC123456"
                                            runat="server" WatermarkCssClass="watermarked">
                                        </ajaxToolkit:TextBoxWatermarkExtender>

                                        <asp:RegularExpressionValidator ID="Reg_Cin" runat="server" ValidationExpression="[UL]{1}([0-9]){5}[A-Za-z]{2}([0-9]){4}[A-Za-z]{3}([0-9]){6}"
                                            ValidationGroup="rfv" ControlToValidate="txtCIN" Display="Dynamic" ErrorMessage="Invalid CIN"
                                            ForeColor="Red">&nbsp;*</asp:RegularExpressionValidator>
                                        <ajaxToolkit:ValidatorCalloutExtender ID="VC_Reg_Cin" TargetControlID="Reg_Cin" WarningIconImageUrl="images/warning.gif"
                                            runat="server" CssClass="my-tooltip-style">
                                        </ajaxToolkit:ValidatorCalloutExtender>
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        Incorporation Date:<font color="#ff0000"> *</font>
                                    </td>
                                    <td>
                                        <uc1:DateControl ID="txtincorporation" runat="server" Width="120px" ValidationGroup="rfv"/>
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        Year Ended:<font color="#ff0000"> *</font>
                                    </td>
                                    <td>
                                        <uc1:DateControl ID="txtyearended" runat="server" Width="120px" ValidationGroup="rfv"/>
                                    </td>
                                </tr>
                                 <tr>
                                    <td>
                                        Active:
                                    </td>
                                    <td >
                                       <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
                                    </td>
                                </tr>
                                <tr>
                                    <td colspan="2" style="text-align: center;">
                                        <asp:Button ID="btnsave" runat="server" Text="Save" OnClick="btnsave_Click" ValidationGroup="rfv" />
                                        <asp:Button ID="btnedit" runat="server" Text="Save" Visible="false" ValidationGroup="rfv"
                                            OnClick="btnedit_Click" />
                                        <asp:Button ID="btncancel" runat="server" Text="Cancel" Visible="false" ValidationGroup="rfv"
                                            OnClick="btncancel_Click" />
                                    </td>
                                </tr>
                            </table>
                        </asp:Panel>
                    </td>
                </tr>
            </table>
            <asp:HiddenField runat="server" ID="hdnclientID" />
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="btnsave" />
            <asp:PostBackTrigger ControlID="btnedit" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
