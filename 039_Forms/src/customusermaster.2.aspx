<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    CodeFile="customusermaster.aspx.cs" Inherits="forms_customusermaster" Theme="skinfile"
    EnableEventValidation="false" ValidateRequest="false" %>

<asp:Content ID="Content1" runat="server" ContentPlaceHolderID="ContentPlaceHolder1">
    <div id="div1">
        <table style="width: 100%">
            <tr>
                <td class="tdheader">
                    User Master
                </td>
            </tr>
            <tr>
                <td align="center">
                    <asp:Label ID="msglbl" runat="server" Font-Bold="True" ForeColor="Red" />
                </td>
            </tr>
            <tr>
                <td>
                    <asp:Panel ID="pnl1" runat="server">
                        <table style="width: 100%;">
                            <tr>
                                <td style="text-align: right;">
                                    <asp:ImageButton ID="imgAdd" runat="server" ToolTip="Click to Add new" ImageUrl="~/Images/Add.jpg"
                                        AlternateText="Add New" OnClick="imgAdd_Click" />
                                    <asp:ImageButton ID="imgSelectColumns" runat="server" OnClick="imgSelectColumns_Click"
                                        ToolTip="Click to select columns" ImageUrl="~/Images/column.png" AlternateText="Select Columns" />
                                </td>
                            </tr>
                            <tr>
                                <td>
                                    <asp:GridView ID="grdUser" runat="server" PageSize="25" AllowPaging="true" AutoGenerateColumns="false"
                                        Width="100%" EnableModelValidation="True" OnRowCommand="grdUser_RowCommand" OnPageIndexChanging="grdUser_PageIndexChanging"
                                        OnRowDataBound="grdUser_RowDataBound">
                                        <Columns>
                                            <asp:TemplateField HeaderText="Name">
                                                <ItemTemplate>
                                                    <asp:Label ID="lblname" runat="server" Text='<%# Bind("ContactPerson") %>' />
                                                </ItemTemplate>
                                            </asp:TemplateField>
                                            <asp:TemplateField HeaderText="Client Name">
                                                <ItemTemplate>
                                                    <asp:Label ID="lblclient" runat="server" Text='<%# Bind("ClientName") %>' />
                                                </ItemTemplate>
                                            </asp:TemplateField>
                                            <asp:TemplateField HeaderText="Email Id">
                                                <ItemTemplate>
                                                    <asp:Label ID="lblemail" runat="server" Text='<%# Bind("Emailid") %>' />
                                                </ItemTemplate>
                                            </asp:TemplateField>
                                            <asp:TemplateField HeaderText="Mobile Number">
                                                <ItemTemplate>
                                                    <asp:Label ID="lblmobileno" runat="server" Text='<%# Bind("MobileNo") %>' />
                                                </ItemTemplate>
                                            </asp:TemplateField>
                                            <asp:TemplateField HeaderText="EDIT">
                                                <ItemTemplate>
                                                    <asp:LinkButton ID="lnkedit" runat="server" Text="Edit" CommandArgument='<%# Bind("UserId") %>'
                                                        CommandName="editrecord"></asp:LinkButton>
                                                </ItemTemplate>
                                            </asp:TemplateField>
                                        </Columns>
                                    </asp:GridView>
                                </td>
                            </tr>
                        </table>
                    </asp:Panel>
                </td>
            </tr>
            <tr>
                <td>
                    <asp:Panel ID="pnl2" runat="server" GroupingText="Add/Edit User Master" Style="width: 100%;
                        padding: 2px;">
                        <table width="100%">
                            <tr>
                                <td style="width: 20%;">
                                    Username:<span style="vertical-align: super; color: #FF0000">*</span>
                                </td>
                                <td colspan="3">
                                    <asp:TextBox ID="txtUserName" runat="server" CssClass="formfields" Width="400px"
                                        onkeypress="return AlphaNumeric(event)" autocomplete="off" />
                                    &nbsp;&nbsp;
                                    <asp:CheckBox ID="chkUserName2" runat="server" Text="Use Email Id as Username" 
                                        AutoPostBack="true" oncheckedchanged="chkUserName2_CheckedChanged" />
                                    <asp:RequiredFieldValidator ID="req_Username" runat="server" ControlToValidate="txtUserName"
                                        ValidationGroup="rfv" ForeColor="Red"><sup>*</sup></asp:RequiredFieldValidator>
                                    <ajaxToolkit:ValidatorCalloutExtender ID="VCE_req_Username" runat="server" TargetControlID="req_Username"
                                        WarningIconImageUrl="images/warning.png">
                                    </ajaxToolkit:ValidatorCalloutExtender>
                                </td>
                            </tr>
                            <tr>
                                <td>
                                    Password:<span style="vertical-align: super; color: #FF0000">*</span>
                                </td>
                                <td colspan="3">
                                    <asp:TextBox ID="txtPassword" runat="server" CssClass="formfields" autocomplete="off"
                                        TextMode="Password" />
                                    <asp:RequiredFieldValidator ID="req_Password" runat="server" ControlToValidate="txtPassword"
                                        ValidationGroup="rfv" ForeColor="Red"><sup>*</sup></asp:RequiredFieldValidator>
                                    <ajaxToolkit:ValidatorCalloutExtender ID="VCE_req_Password" runat="server" TargetControlID="req_Password"
                                        WarningIconImageUrl="images/warning.png">
                                    </ajaxToolkit:ValidatorCalloutExtender>
                                </td>
                            </tr>
                            <tr>
                                <td>
                                    Confirm Password:<span style="vertical-align: super; color: #FF0000">*</span>
                                </td>
                                <td colspan="3">
                                    <asp:TextBox ID="txtConPassword" runat="server" CssClass="formfields" autocomplete="off"
                                        TextMode="Password" />
                                    <asp:RequiredFieldValidator ID="req_ConPas" runat="server" Display="Dynamic" ErrorMessage="Confirm Password is Required"
                                        ValidationGroup="rfv" ControlToValidate="txtConPassword" ForeColor="red"></asp:RequiredFieldValidator>
                                    <ajaxToolkit:ValidatorCalloutExtender ID="val_ConPas" runat="server" TargetControlID="req_ConPas"
                                        WarningIconImageUrl="images/warning.png">
                                    </ajaxToolkit:ValidatorCalloutExtender>
                                    <ajaxToolkit:CompareValidatorCalloutExtender ID="CompareValidator_ConPass" TargetControlID="COm_ConPass"
                                        WarningIconImageUrl="~/Images/warning.png" runat="server" />
                                    <asp:CompareValidator ID="COm_ConPass" runat="server" ControlToValidate="txtConPassword"
                                        ControlToCompare="txtPassword" Operator="Equal" Type="String" ErrorMessage="Confirm Password doesn't match"
                                        ForeColor="red"></asp:CompareValidator>
                                </td>
                            </tr>
                            <tr>
                                <td>
                                    Client Name:<span style="vertical-align: super; color: #FF0000">*</span>
                                </td>
                                <td colspan="3">
                                    <asp:DropDownList ID="ddlclient" runat="server" Width="400px" />
                                    <asp:UpdatePanel ID="up2" runat="server">
                                        <ContentTemplate>
                                            <asp:ImageButton ID="addClient" ImageUrl="~/Images/Add.jpg" runat="server" ToolTip="Click To Add Client"
                                                Width="50px" OnClick="addClient_Click" />
                                        </ContentTemplate>
                                    </asp:UpdatePanel>
                                    <asp:RequiredFieldValidator ID="Req_Id" runat="server" ControlToValidate="ddlclient"
                                        ValidationGroup="rfv" ForeColor="Red"><sup>*</sup></asp:RequiredFieldValidator>
                                    <ajaxToolkit:ValidatorCalloutExtender ID="VCE_txtCompanyname" runat="server" TargetControlID="Req_Id"
                                        WarningIconImageUrl="images/warning.png">
                                    </ajaxToolkit:ValidatorCalloutExtender>
                                </td>
                            </tr>
                            <tr>
                                <td>
                                    Contact Person:<span style="vertical-align: super; color: #FF0000">*</span>
                                </td>
                                <td colspan="3">
                                    <asp:TextBox ID="txtContactPerson" runat="server" CssClass="formfields" Width="400px"
                                        onkeypress="return Chartodash(event,cntplbl)" />
                                    <asp:Label ID="cntplbl" runat="server" />
                                </td>
                            </tr>
                            <tr>
                                <td>
                                    Mobile No:<span style="vertical-align: super; color: #FF0000">*</span>
                                </td>
                                <td colspan="3">
                                    <asp:TextBox ID="txtMobileNo" runat="server" CssClass="formfields" Width="400px"
                                        onkeypress="return isPhoneKeyMobile(event,mobilelbl)" MaxLength="12" />
                                    <asp:Label ID="mobilelbl" runat="server" />
                                </td>
                            </tr>
                            <tr>
                                <td>
                                    Email ID:
                                </td>
                                <td colspan="3">
                                    <asp:TextBox ID="txtEmailId" runat="server" CssClass="formfields" autocomplete="off"
                                        Width="400px" />
                                    &nbsp;&nbsp;<sup><font color="#ff0000">Enter xyz@gmail.com,xyz@rediff.com type value
                                        only</font></sup>
                                    <asp:RegularExpressionValidator ID="regex_Email" runat="server" ErrorMessage="Invalid Email!"
                                        ValidationGroup="rfv" Display="Dynamic" ForeColor="red" SetFocusOnError="true"
                                        ControlToValidate="txtEmailId" ValidationExpression="^\w+([-+.']\w+)\w+\w+([-.]\w+)*$"></asp:RegularExpressionValidator>
                                    <ajaxToolkit:ValidatorCalloutExtender ID="VCE_regex_Email" runat="server" TargetControlID="regex_Email"
                                        WarningIconImageUrl="~/Images/warning.gif">
                                    </ajaxToolkit:ValidatorCalloutExtender>
                                </td>
                            </tr>
                            <tr>
                                <td>
                                <asp:HiddenField ID="hdnusername" runat="server" />
                                    <asp:HiddenField ID="hdnpassword" runat="server" />
                                    <asp:HiddenField ID="hdnclient" runat="server" />
                                    <asp:HiddenField ID="hdncode" runat="server" />
                                    Status:
                                </td>
                                <td colspan="3">
                                    <asp:DropDownList ID="ddlstatus" runat="server" Width="400px">
                                        <asp:ListItem Text="Active" Value="Active" />
                                        <asp:ListItem Text="Inactive" Value="Inactive" />
                                    </asp:DropDownList>
                                </td>
                            </tr>
                            <tr>
                                <td>
                                    Roles:<span style="vertical-align: super; color: #FF0000">*</span>
                                </td>
                                <td valign="middle" align="left" colspan="3">
                                    <asp:CheckBoxList ID="chklSystemRole" RepeatColumns="3" runat="server">
                                    </asp:CheckBoxList>
                                </td>
                            </tr>
                            <tr>
                                <td align="center" colspan="4">
                                    <asp:Button ID="btnsave" runat="server" ValidationGroup="rfv" Text="Save" OnClick="btnsave_Click" />
                                    <asp:Button ID="btnedit" runat="server" Text="Save" ValidationGroup="rfv" Visible="false"
                                        OnClick="btnedit_Click" />
                                    <asp:Button ID="btncancel" runat="server" Text="Cancel" Visible="false" OnClick="btncancel_Click" />
                                </td>
                            </tr>
                        </table>
                    </asp:Panel>
                </td>
            </tr>
        </table>
        <asp:HiddenField ID="hdnuserId" runat="server" />
    </div>
    <script language="javascript" type="text/javascript">
        function CallPrint(strid) {
            var prtContent = document.getElementById(strid);
            var WinPrint = window.open('', '', 'left=0,top=0,toolbar=0,scrollbars=0,status=0');
            //Hide the field when we give print
            document.getElementById('<%=imgAdd.ClientID%>').style.display = 'none';
            document.getElementById('<%=imgSelectColumns.ClientID%>').style.display = 'none';
            //Print
            WinPrint.document.write(prtContent.innerHTML);
            WinPrint.document.close();
            WinPrint.focus();
            WinPrint.print();
            WinPrint.close();
            //Show back the controls
            document.getElementById('<%=imgAdd.ClientID%>').style.display = 'block';
            document.getElementById('<%=imgSelectColumns.ClientID%>').style.display = 'block';
        }
    </script>
</asp:Content>
