<%@ Page Language="C#" Title="" EnableEventValidation="false" AutoEventWireup="true" MasterPageFile="MasterPage.master"
    Inherits="Forms_frnAddNewGroup" Theme="skinfile" StyleSheetTheme="skinfile" EnableTheming="false" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script language="javascript" type="text/javascript">
        function verifyDetails()
        {    
            if (document.getElementById("<%=txtGroupName.ClientID%>").value == "") {
                alert('Please fill Group');
                return false;
            }
            return true;
        }

    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
                <table width="100%" cellpadding="0" border="0" cellspacing="4" align="left">
                    <tr>
                        <td nowrap><b>Group / Client :&nbsp;</b>
                            <asp:Label ID="lblgroup" runat="server"></asp:Label>
                        </td>
                        <td>
                            <asp:UpdateProgress ID="UpdProgress" runat="server" AssociatedUpdatePanelID="UpdatePanel1" DisplayAfter="1">
                                <ProgressTemplate>
                                                <asp:Image ID="imgprogress" runat="server" ImageUrl="~/Images/progress.gif" Style="margin-left: 300px;"/>
                                                Please wait...
                                            </ProgressTemplate>
                            </asp:UpdateProgress>
                        </td>
                    </tr>
                    <tr>
                        <td nowrap>
                            <b>Progress Message :&nbsp;</b>
                        </td>
                        <td>
                            <asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label>
                        </td>
                    </tr>
                    <tr>
                        <td nowrap>
                            Group Name :
                        </td>
                        <td>
                            <asp:TextBox ID="txtGroupName" runat="server" MaxLength="20"></asp:TextBox>
                            <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" Display="None" ErrorMessage ="Please enter Group Name" ControlToValidate="txtGroupName" SetFocusOnError ="true"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator2"> </cc1:ValidatorCalloutExtender>
                            <asp:LinkButton ID="lbkbtnCheckGroupId" runat="server" Text="Check Availability" CssClass="Light1" CausesValidation="false" ForeColor="Brown" OnClientClick="return checkAvailability();" onclick="lbkbtnCheckGroupId_Click"></asp:LinkButton>
                            <asp:Label ID="lblAvailable" ForeColor="Green" runat="server" Style="font-weight: bold;
                                                font-size: small;"></asp:Label>
                        </td>
                    </tr>
                    <tr>
                        <td valign="top">
                            Group Description :
                        </td>
                        <td>
                            <asp:TextBox ID="txtDesc" runat="server" MaxLength="50"></asp:TextBox>
                        </td>
                    </tr>
                    <tr>
                        <td valign="top">
                            Client :
                        </td>
                        <td valign="top">
                            <table width="100%" cellpadding="0" cellspacing="0" class="tbl">
                                <tr>
                                    <td  style="width: 246px">
                                        <b>Group Availablity</b>
                                    </td>
                                    <td align="center">

                                    </td>
                                    <td  style="width: 300px">
                                        <b>Selected for Grouping</b>
                                    </td>
                                </tr>
                                <tr>
                                    <td valign="top" style="width: 242px">
                                        <asp:ListBox ID="lstboxGroup" runat="server" Width="220" class="formtxt" 
                                            Height="120" SelectionMode="Multiple"></asp:ListBox>
                                    </td>
                                    <td align="center">
                                        <table cellpadding="0" cellspacing="0">
                                            <tr>
                                                <td align="center">
                                                    <asp:Button ID="btnAdd" runat="server" Text="Add" CausesValidation="False"
                                                        Width="150px" SkinID="BtnBlue" OnClick="btnAdd_Click" />
                                                </td>
                                            </tr>
                                            <tr>
                                                <td align="center">
                                                    <asp:Button ID="btnAddAll" runat="server" Text="Add All" OnClick="btnAddAll_Click"
                                                        Width="150px" CausesValidation="False" SkinID="BtnBlue" />
                                                </td>
                                            </tr>
                                            <tr>
                                                <td align="center">
                                                    <asp:Button ID="btnRemove" runat="server" Text="Remove" SkinID="BtnBlue" 
                                                        Width="150px" CausesValidation="False" onclick="btnRemove_Click" />
                                                </td>
                                            </tr>
                                            <tr>
                                                <td align="center">
                                                    <asp:Button ID="btnRemoveAll" runat="server" Text="Remove All" 
                                                        SkinID="BtnBlue" Width="150px" OnClick="btnRemoveAll_Click" 
                                                        CausesValidation="False" />
                                                </td>
                                            </tr>
                                        </table>
                                    </td>
                                    <td align="left" valign="top" style="width: 298px">
                                        <asp:ListBox ID="lstboxGroup1" runat="server" Width="220" class="formtxt" 
                                            Height="120" SelectionMode="Multiple"></asp:ListBox>
                                    </td>
                                </tr>
                            </table>
                        </td>
                    </tr>
                    <tr>
                        <td valign="top">
                            Group Permission :
                        </td>
                        <td>
                         <table width="100%" cellpadding="0" cellspacing="0" class="tbl">
                        <asp:Repeater ID="rptSettingPermission" runat="server">
                            <HeaderTemplate>
                                <tr class="tableheader1">
                                    <td nowrap>
                                        Task
                                    </td>
                                    <td align="center" nowrap>
                                        Allow
                                    </td>
                                    <td align="center" nowrap>
                                        Deny
                                    </td>
                                </tr>
                              </HeaderTemplate>
                              <ItemTemplate>
                                                <tr class="tablerow1">
                                                    <td>
                                                        <asp:Label ID="lblPermission" runat="server" Visible="False" Text='<%#Eval("nId") %>'></asp:Label>
                                                        <asp:Label ID="Label1" runat="server" Text='<%#Eval("nPermission") %>'></asp:Label>
                                                    </td>
                                                    <td align="center">
                                                        <asp:CheckBox ID="chkAllow" runat="server" AutoPostBack="True" Checked='<%#Eval("bAllowed") %>'
                                                            OnCheckedChanged="chkAllow_CheckedChanged" />
                                                    </td>
                                                    <td align="center">
                                                        <asp:CheckBox ID="chkDeny" runat="server" AutoPostBack="True" Checked='<%#Eval("bDenied") %>'
                                                            OnCheckedChanged="chkDeny_CheckedChanged" />
                                                    </td>
                                                </tr>
                                            </ItemTemplate>
                                            <FooterTemplate>
                                            </FooterTemplate>
                                        </asp:Repeater>
                                </table>
                        </td>
                    </tr>
                    <tr>
                        <td valign="top">
                            Client Settings :
                        </td>
                        <td>                        
                        <asp:Repeater ID="rptCompanyClient" runat="server" 
                                onitemdatabound="rptCompanyClient_ItemDataBound">
                            <HeaderTemplate>
                        <table width="100%" cellpadding="0" cellspacing="0" class="tbl">
                                <tr class="tableheader1">
                                    <td nowrap>
                                        <asp:CheckBox ID="chkCheckAll" runat="server" AutoPostBack="True"
                                            OnCheckedChanged="chkCheckAll_CheckedChanged" /></b>  Client Code
                                    </td>
                                    <td align="center" nowrap>
                                        Client ID
                                    </td>
                                    <td align="center" nowrap>
                                        Company Name
                                    </td>
                                    <td align="center" nowrap>
                                        City
                                    </td>
                                </tr>
                              </HeaderTemplate>
                              <ItemTemplate>
                                                <tr class="tablerow1">
                                                    <td align="center">
                                                        <asp:CheckBox ID="chkCheckClient" runat="server" AutoPostBack="True" Checked='<%#Eval("bAllow") %>'
                                                           />
                                                        
                                                    </td>
                                                    <td align="left">
                                                        <asp:Label ID="lblClientID" runat="server" Visible="False" Text='<%#Eval("ClientMasterId") %>'></asp:Label>
                                                        <asp:Label ID="lnkBtnClientCode" runat="server" Text='<%#Eval("sClientCode") %>'></asp:Label>
                                                        
                                                    </td>
                                                    <td align="left">
                                                        <asp:Label ID="lblCompanyName" runat="server" Text='<%#Eval("sCompanyName") %>'></asp:Label>
                                                    </td>
                                                    <td align="left">
                                                        <asp:Label ID="lblCIN" runat="server" Text='<%#Eval("sCIN") %>'></asp:Label>
                                                    </td>
                                                </tr>
                                            </ItemTemplate>
                                            <FooterTemplate>
                                </table>
                                            </FooterTemplate>
                                        </asp:Repeater>
                        </td>
                    </tr>
                    <tr>
                        <td valign="top">
                            Description :
                        </td>
                        <td>
                                        <asp:Repeater ID="rptDescription" runat="server" onitemdatabound="rptDescription_ItemDataBound">
                                            <HeaderTemplate>
                            <table width="100%" cellpadding="0" cellspacing="0" class="tbl">
                                <tr class="tableheader1">
                                    <td nowrap>
                                        Group ID
                                    </td>
                                    <td align="center" nowrap>
                                        Read Permission
                                    </td>
                                    <td align="center" nowrap>
                                        Write Permission
                                    </td>
                                </tr>
                                              </HeaderTemplate>
                                              <ItemTemplate>
                                                <tr class="tablerow1">
                                                    <td>
                                                        <asp:Label ID="lblID" runat="server" Visible="False" Text='<%#Eval("nId") %>'></asp:Label>
                                                        <asp:Label ID="lblPermission" runat="server" Text='<%#Eval("sPermission") %>'></asp:Label>
                                                    </td>
                                                    <td align="center">
                                                        <asp:CheckBox ID="chkRead" runat="server" AutoPostBack="True" Checked='<%#Eval("bRead") %>'
                                                            OnCheckedChanged="chkRead_CheckedChanged" CausesValidation="false" />
                                                    </td>
                                                    <td align="center">
                                                        <asp:CheckBox ID="chkEdit" runat="server" AutoPostBack="True" Checked='<%#Eval("bWrite") %>'
                                                            OnCheckedChanged="chkEdit_CheckedChanged" CausesValidation="false"/>
                                                    </td>
                                                </tr>
                                            </ItemTemplate>
                                            <FooterTemplate>
                                </table>
                                            </FooterTemplate>
                                        </asp:Repeater>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            &nbsp;
                        </td>
                        <td>
                            <asp:Button ID="btnSave" runat="server" Text="Save"  SkinID="BtnBlue" 
                                Width="100px" onclick="btnSave_Click" />
                            <asp:Button ID="btnReset" runat="server" Text="Reset" 
                                Width="100px" SkinID="BtnBlue" CausesValidation="False" onclick="btnReset_Click" />
                            <asp:Button ID="btnCancel" runat="server"  Text="Cancel"
                                Width="100px" SkinID="BtnBlue" CausesValidation="False" onclick="btnCancel_Click" />
                        </td>
                    </tr>
                </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
