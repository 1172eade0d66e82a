<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="forms_frmsyreportmgt15" Theme="skinfile"
    EnableEventValidation="true" %>

<%@ Import Namespace="System.Data" %>
<asp:Content ID="Content1" runat="server" ContentPlaceHolderID="ContentPlaceHolder1">
    <div id="div1">
        <table style="width: 100%" cellpadding="0" cellspacing="0">
            <tr>
                <td class="tdheader">
                    <asp:Label ID="lblreportname" runat="server" />
                </td>
            </tr>
            <tr>
                <td>
                    <asp:Button ID="Button1" runat="server" Text="Test" OnClick="CreateWord_Click" OnClientClick=" return FuncPass();"   />
                    <asp:HiddenField ID="hdnUsernamePassword" runat="server" />
                    <asp:ImageButton ID="imgPrint" runat="server" ImageUrl="~/images/Print.gif" Width="20px"
                        AlternateText="Print" OnClientClick="CallPrint('div1');" />
                    <br />
                    <asp:UpdatePanel ID="upt1" runat="server" EnableViewState="false">
                        <ContentTemplate>
                            <asp:Label ID="msglbl" runat="server" Font-Bold="true" ForeColor="Red" />
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <asp:UpdatePanel ID="up1" runat="server" EnableViewState="false">
                        <ContentTemplate>
                            <asp:GridView ID="a0" runat="server" AutoGenerateColumns="False" OnRowCommand="a0_RowCommand"
                                Width="100%" ShowHeader="false">
                                <Columns>
                                    <asp:TemplateField ItemStyle-Width="2%">
                                        <ItemTemplate>
                                            <asp:LinkButton ID="imgbtndetail" runat="server" Text="A" CommandName="Detail" CommandArgument='<%# Bind("SchedulereferenceID") %>' />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:BoundField DataField="SchedulereferenceID" HeaderText="SchedulereferenceID"
                                        ItemStyle-Width="8%" />
                                    <asp:BoundField DataField="Description" HeaderText="Description" ItemStyle-Width="65%"
                                        ItemStyle-HorizontalAlign="Left" />
                                    <asp:TemplateField HeaderText="" ItemStyle-Width="15%">
                                        <ItemTemplate>
                                            <asp:Label ID="lbl1" runat="server">
                                                <asp:Literal ID="ltridfrom" runat="server" />
                                                <asp:Literal ID="ltrLink" runat="server" /></asp:Label>
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Right"></ItemStyle>
                                    </asp:TemplateField>
                                </Columns>
                            </asp:GridView>
                            <asp:GridView ID="a1" runat="server" AutoGenerateColumns="False" OnRowDataBound="a1_RowDataBound"
                                OnRowCommand="a0_RowCommand" Width="100%" ShowHeader="false">
                                <Columns>
                                    <asp:TemplateField ItemStyle-Width="2%">
                                        <ItemTemplate>
                                            <asp:LinkButton ID="imgbtndetail" runat="server" Text="A" CommandName="Detail" CommandArgument='<%# Bind("SchedulereferenceID") %>' />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:BoundField DataField="Address" HeaderText="Amount" ItemStyle-Width="75%" ItemStyle-HorizontalAlign="Left"
                                        ItemStyle-Wrap="true" />
                                    <asp:TemplateField HeaderText="" ItemStyle-Width="20%">
                                        <ItemTemplate>
                                            <asp:Literal ID="select2" runat="server"></asp:Literal>
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Right"></ItemStyle>
                                    </asp:TemplateField>
                                </Columns>
                            </asp:GridView>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                </td>
            </tr>
        </table>
    </div>
    <script language="javascript" type="text/javascript">
        function FuncPass() {
            var set_string = prompt("Please enter comma(,) seperated schedule numbers", "");
            if (set_string != null) {
                if (set_string.indexOf(',') == -1)
                    set_string = set_string + ',';
                document.getElementById('<%=hdnUsernamePassword.ClientID%>').value = set_string;
                $('link[data="ReportStyle1"]').prop("disabled", true);
                return true;
            } else {
                return false;
            }
        }
        function CallPrint(strid) {
            var prtContent = document.getElementById(strid);
            var WinPrint = window.open('', '', 'left=0,top=0,toolbar=0,scrollbars=0,status=0');
            //Hide the field when we give print
            document.getElementById('<%=imgPrint.ClientID%>').style.display = 'none';
            //Print
            WinPrint.document.write(prtContent.innerHTML);
            WinPrint.document.close();
            WinPrint.focus();
            WinPrint.print();
            WinPrint.close();
            //Show back the controls
            document.getElementById('<%=imgPrint.ClientID%>').style.display = 'block';
        }
    </script>
</asp:Content>
