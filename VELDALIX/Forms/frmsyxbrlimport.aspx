<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" ValidateRequest="false"
    Inherits="forms_frmsyxbrlimport"
    Theme="skinfile" EnableViewState="true" ViewStateMode="Enabled" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>


<asp:Content ID="Content1" runat="Server" ContentPlaceHolderID="ContentPlaceHolder1">
    <asp:UpdatePanel ID="up1" runat="Server" ChildrenAsTriggers="true">
        <ContentTemplate>
            <asp:Panel ID="pnlImport" runat="server" GroupingText="Import/Export Sub Schedule Details" Style="font-weight: bold; color: #254061">
                <table width="100%">
                    <tr>
                        <td align="center">
                            <asp:Label ID="msglbl" runat="server" ForeColor="Red" Font-Bold="true" />
                        </td>
                    </tr>
                    <tr>
                        <td align="center">
                            Select Schedule :
                            <asp:DropDownList ID="ddlschedule" runat="server" />
                            <asp:RequiredFieldValidator ID="Req_Prov" runat="server" ErrorMessage="Schedule is required"
                                InitialValue="Select Schedule" ControlToValidate="ddlschedule" ValidationGroup="rfv"
                                ForeColor="Red">*</asp:RequiredFieldValidator>
                            <ajaxToolkit:ValidatorCalloutExtender ID="Val_Prov" runat="server" TargetControlID="Req_Prov"
                                WarningIconImageUrl="images/warning.png">
                            </ajaxToolkit:ValidatorCalloutExtender>
                            select sheet :
                            <asp:DropDownList ID="ddlsheetname" runat="server" />
                        </td>
                    </tr>
                    <tr>
                        <td align="center">
                            <asp:FileUpload ID="uploadfile" runat="server" />
                            <asp:RequiredFieldValidator ID="Req_File" runat="server" ErrorMessage="File is required"
                                ControlToValidate="uploadfile" ValidationGroup="rfv"
                                ForeColor="Red">*</asp:RequiredFieldValidator>
                            <ajaxToolkit:ValidatorCalloutExtender ID="Val_File" runat="server" TargetControlID="Req_File"
                                WarningIconImageUrl="images/warning.png">
                            </ajaxToolkit:ValidatorCalloutExtender>
                            <asp:Button ID="importbtn" runat="server" Text="Import" OnClick="importbtn_Click"
                                ValidationGroup="rfv" />
                            
                        </td>
                    </tr>
                    <tr>
                        <td align="center">
                            <A Href="HelpDocs/XBRL_taxonomy_Changes_for_Ind_AS__t_31st_May_2016.zip">Download  Taxonomy</A>
                        </td>
                    </tr>
                    <tr>
                        <td align="center">&nbsp;
                        </td>
                    </tr>
                </table>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
