<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    EnableEventValidation="false"
    Inherits="Forms_frmSY400400_DirectorsSigningBoardReport" Theme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Src="~/CONTROLS/txtDateReq.ascx" TagName="TxtDateReq" TagPrefix="uc2" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="asp" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">

    <script type="text/javascript" language="javascript">
      function CallPrint(strid) {
        var prtContent = document.getElementById(strid);
        var WinPrint = window.open('', '', 'left=10,top=10,width=700,height=500,toolbar=0,scrollbars=1,status=0');
        document.getElementById('<%=imgPrint.ClientID%>').style.display = 'none';
        document.getElementById('<%=lnk.ClientID%>').style.display = 'none';
        document.getElementById('<%=btnSave.ClientID%>').style.display = 'none';
        document.getElementById('<%=btnCancel.ClientID%>').style.display = 'none';
        if ('<%=HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"])%>' != '')
            document.getElementById('<%=btnDelete.ClientID%>').style.display = 'none';
        WinPrint.document.write(prtContent.innerHTML);
        WinPrint.document.close();
        WinPrint.focus();
        WinPrint.print();
        WinPrint.close();
        if ('<%=HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"])%>' != '')
            document.getElementById('<%=btnDelete.ClientID%>').style.display = 'block';
        document.getElementById('<%=btnCancel.ClientID%>').style.display = 'block';
        document.getElementById('<%=btnSave.ClientID%>').style.display = 'block';
        document.getElementById('<%=lnk.ClientID%>').style.display = 'block';
        document.getElementById('<%=imgPrint.ClientID%>').style.display = 'block';
    }
    </script>

    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="div1">
                <table id="tbl" runat="server" style="width: 100%">
                    <tr>
                        <td align="right" colspan="2">
                            <asp:ImageButton ID="imgPrint" ImageUrl="~/images/Print.gif" Width="20px" AlternateText="Print"
                                OnClientClick="CallPrint('div1');" runat="server" />
                        </td>
                    </tr>
                    <tr>
                        <td align="left" style="width: 45%">
                            Year&nbsp;&nbsp;&nbsp;
                            <asp:DropDownList ID="ddl" runat="server">
                                <asp:ListItem Text="Current Year" Value="Current Year">
                                </asp:ListItem>
                            </asp:DropDownList>
                        </td>
                        <td align="right" style="width: 35%">
                            <asp:LinkButton ID="lnk" runat="server" CausesValidation="false">Back</asp:LinkButton>
                        </td>
                    </tr>
                </table>
                <asp:Panel ID="pan" runat="server" GroupingText="Details of directors signing board report"
                    Style="width: 100%; padding: 2px; color: Navy;">
                    <table style="text-align: left; width: 99%; margin-left: auto; margin-right: auto"
                        border="0">
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltDIN" Text="Director identification number of director" runat="server"></asp:Literal>
                                <span style="color: Red">*</span>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:DropDownList ID="DirectorIdentificationNumberOfDirector" runat="server" AutoPostBack="true"
                                    ToolTip="Should be valid DIN. DIN entered in repetitive tuple elements should be unique."
                                    Style="width: 250px;" onselectedindexchanged="DirectorIdentificationNumberOfDirector_SelectedIndexChanged">
                                </asp:DropDownList>
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" Display="None"
                                    InitialValue="0" ErrorMessage="Please select DIN." ValidationGroup="BL" ControlToValidate="DirectorIdentificationNumberOfDirector"
                                    SetFocusOnError="True"></asp:RequiredFieldValidator>
                                <asp:ValidatorCalloutExtender ID="ValidatorCalloutExtender" TargetControlID="RequiredFieldValidator1"
                                    runat="server">
                                </asp:ValidatorCalloutExtender>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltFirstName" Text="First name of director" runat="server"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="FirstNameOfDirector" runat="server" Enabled="false" MaxLength="512">
                                </asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltMiddleName" Text="Middle name of director" runat="server">
                                </asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="MiddleNameOfDirector" runat="server" Enabled="false" MaxLength="512">
                                </asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltLastName" Text="Last name of director" runat="server"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="LastNameOfDirector" Style="width: 350px;" runat="server" Enabled="false" MaxLength="512">
                                </asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltDesignation" Text="Designation of director" runat="server">
                                </asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="DesignationOfDirector" runat="server" Enabled="false" ToolTip="Should be valid DIN. DIN entered in repetitive tuple elements should be unique."
                                    MaxLength="512">
                                </asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltSigningDate" Text="Date of signing board report by director" runat="server">
                                </asp:Literal>
                                <span style="color: Red">*</span>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <uc2:TxtDateReq ID="DateOfSigningBoardReport" runat="server" maxlength="12" style="width: 160px;" 
                                Tooltip="Should be less than or equal to system date. Should be greater than or equal to DateOfSigningOfBalanceSheetByAuditors" />
                            </td>
                        </tr>
                        <tr>
                            <td align="center" colspan="3">
                                <asp:Button ID="btnSave" ValidationGroup="BL" CausesValidation="true" runat="server"
                                    Text="Save" OnClientClick="return SYBusinessRulesValidations();" OnClick="btnSave_Click" />
                                <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                                <asp:Button ID="btnDelete" OnClientClick="return window.confirm('Are you sure you want to Delete?');"
                                    runat="server" Text="Delete" Visible="false" OnClick="btnDelete_Click" />
                                <asp:Button ID="btnCancel" OnClick="btnCancel_Click" runat="server" CausesValidation="false"
                                    Text="Cancel" />
                            </td>
                        </tr>
                    </table>
                </asp:Panel>
                <asp:HiddenField ID="hfMasterInfo" runat="server" Value="" />
                <asp:HiddenField ID="hffrmId" runat="server" Value="400403" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
