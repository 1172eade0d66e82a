<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_frmMR3" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false"
    ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        window.onload = function () {
            document.getElementById("<%=gridActs.ClientID%>").style.width = '100%';
            document.getElementById("<%=gridRegulations.ClientID%>").style.width = '100%';
            document.getElementById("<%=gridOthers.ClientID%>").style.width = '100%';
            document.getElementById("<%=gridEvents.ClientID%>").style.width = '100%';
        };

        function validation() {
            if (document.getElementById('<%=txtDate.ClientID%>').value.trim() == '') {
                alert("Please enter 'Date'");
                document.getElementById('<%=txtDate.ClientID%>').focus();
                return false;
            }
            if (document.getElementById('<%=txtNameofCS.ClientID%>').value.trim() == '') {
                alert("Please enter 'Name Of CS'");
                document.getElementById('<%=txtNameofCS.ClientID%>').focus();
                return false;
            }
        }

        function pageLoad() {
            document.getElementById("<%=gridActs.ClientID%>").style.width = '100%';
            document.getElementById("<%=gridRegulations.ClientID%>").style.width = '100%';
            document.getElementById("<%=gridOthers.ClientID%>").style.width = '100%';
            document.getElementById("<%=gridEvents.ClientID%>").style.width = '100%';
        }

    </script>
    <div>
        <div>
    <asp:UpdatePanel ID="update1" runat="server">
        <ContentTemplate>
            <table width="100%" align="center" rules="groups">
                <tr>
                    <td align="center">
                        <asp:Label ID="lblHeading" runat="server" Text="Secretarial Audit Report [MR-3]"></asp:Label>
                    </td>
                </tr>
                <tr id="trError" runat="server" class="heading" visible="false">
                    <td colspan="2" align="left">
                        <asp:Label ID="lblMessage" runat="server" Style="font-weight: bold; color: Red"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td style="width: 27%" colspan="2">
                        <table width="50%" border="1" rules="groups" cellpadding="10px" style="border-collapse: collapse"
                            bordercolor="#B6CAE5" align="center">
                            <tr>
                                <td colspan="2" align="center">
                                    Table 5 (I)
                                    <br />
                                    Details of Audit Objections Acted upon during FY
                                </td>
                            </tr>
                            <tr>
                                <td colspan="2">
                                    <div id="divActsDetail" runat="server" width="90%" visible="true">
                                        <asp:GridView ID="gridActs" AutoGenerateColumns="False"
                                            runat="server" CellPadding="0" CellSpacing="0" EnableTheming="False" Width="100%"
                                            EmptyDataText="No Data Found" ForeColor="#333333" GridLines="Both" Font-Size="Small"
                                            CaptionAlign="Top" OnRowDeleting="gridActs_RowDeleting" OnRowDataBound="gridActs_RowDataBound">
                                            <EmptyDataRowStyle HorizontalAlign="Center" VerticalAlign="Middle" />
                                            <FooterStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
                                            <AlternatingRowStyle BackColor="White" />
                                            <Columns>
                                                <asp:TemplateField HeaderText="S.No." HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="5%" ItemStyle-Width="5%" ItemStyle-VerticalAlign="Middle">
                                                    <ItemTemplate>
                                                        <%# Convert.ToString(((System.Web.UI.WebControls.GridViewRow)(Container)).DataItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture) %>
                                                    </ItemTemplate>
                                                    <HeaderStyle HorizontalAlign="Center" />
                                                    <ItemStyle HorizontalAlign="Center" />
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderText="Select" HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="10%" ItemStyle-Width="10%">
                                                    <ItemTemplate>
                                                        <asp:CheckBox ID="chkSelect" runat="server" />
                                                    </ItemTemplate>
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="5%" ItemStyle-Width="5%">
                                                    <ItemTemplate>
                                                        <asp:ImageButton ID="imgDelete" ImageUrl="~/Images/delete.png"
                                                            runat="server" Width="20px" CommandArgument='<%# Convert.ToString(((System.Web.UI.WebControls.GridViewRow)(Container)).DataItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture) %>'
                                                            OnClick="imgDelete_Click" />
                                                    </ItemTemplate>
                                                    <ItemStyle HorizontalAlign="Center" />
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderText="Act" HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center">
                                                    <ItemTemplate>
                                                        <asp:TextBox ID="txtAct" runat="server" Style="resize: none;"
                                                            Wrap="true" Width="99%" TextMode="MultiLine"></asp:TextBox>
                                                    </ItemTemplate>
                                                </asp:TemplateField>
                                            </Columns>
                                            <EditRowStyle BackColor="#2461BF" />
                                            <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                            <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                            <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                            <RowStyle BackColor="#EFF3FB" />
                                            <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                        </asp:GridView>
                                    </div>
                                </td>
                            </tr>
                            <tr>
                                <td colspan="2" align="right">
                                    <asp:Button ID="btnActAddMore" runat="server"
                                        Text="Add Row" OnClick="btnActAddMore_Click" />
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
                <tr>
                    <td style="width: 27%" colspan="2">
                        <table width="50%" border="1" rules="groups" cellpadding="10px" style="border-collapse: collapse"
                            bordercolor="#B6CAE5" align="center">
                            <tr>
                                <td colspan="2" align="center">
                                    Table 5 (II)
                                    <br />
                                    Details of Non-Compliance Pending during FY
                                </td>
                            </tr>
                            <tr>
                                <td colspan="2">
                                    <div id="divRegulations" runat="server" width="100%" visible="true">
                                        <asp:GridView ID="gridRegulations" AutoGenerateColumns="False"
                                            runat="server" CellPadding="0" CellSpacing="0" EnableTheming="False" Width="100%"
                                            EmptyDataText="No Data Found" ForeColor="#333333" GridLines="Both" Font-Size="Small"
                                            CaptionAlign="Top" OnRowDeleting="gridRegulations_RowDeleting" OnRowDataBound="gridRegulations_RowDataBound"
                                            OnSelectedIndexChanged="GridView1_SelectedIndexChanged">
                                            <EmptyDataRowStyle HorizontalAlign="Center" VerticalAlign="Middle" />
                                            <FooterStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
                                            <AlternatingRowStyle BackColor="White" />
                                            <Columns>
                                                <asp:TemplateField HeaderText="S.No." HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="5%" ItemStyle-Width="5%" ItemStyle-VerticalAlign="Middle">
                                                    <ItemTemplate>
                                                        <%# Convert.ToString(((System.Web.UI.WebControls.GridViewRow)(Container)).DataItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture) %>
                                                    </ItemTemplate>
                                                    <HeaderStyle HorizontalAlign="Center" />
                                                    <ItemStyle HorizontalAlign="Center" />
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderText="Select" HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="10%" ItemStyle-Width="10%">
                                                    <ItemTemplate>
                                                        <asp:CheckBox ID="chkSelect" runat="server" />
                                                    </ItemTemplate>
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="5%" ItemStyle-Width="5%">
                                                    <ItemTemplate>
                                                        <asp:ImageButton ID="imgDeleteR" ImageUrl="~/Images/delete.png"
                                                            runat="server" Width="20px" CommandArgument='<%# Convert.ToString(((System.Web.UI.WebControls.GridViewRow)(Container)).DataItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture) %>'
                                                            OnClick="imgDeleteR_Click" />
                                                    </ItemTemplate>
                                                    <ItemStyle HorizontalAlign="Center" />
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderText="Regulations" HeaderStyle-HorizontalAlign="Center"
                                                    ItemStyle-HorizontalAlign="Center" HeaderStyle-Width="75%" ItemStyle-Width="75%">
                                                    <ItemTemplate>
                                                        <asp:TextBox ID="txtRegulations" runat="server" Style="resize: none;"
                                                            Width="99%" Wrap="true" TextMode="MultiLine"></asp:TextBox>
                                                    </ItemTemplate>
                                                </asp:TemplateField>
                                            </Columns>
                                            <EditRowStyle BackColor="#2461BF" />
                                            <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                            <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                            <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                            <RowStyle BackColor="#EFF3FB" />
                                            <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                        </asp:GridView>
                                    </div>
                                </td>
                            </tr>
                            <tr>
                                <td colspan="2" align="right" >
                                    <asp:Button ID="btnAddRegulations" runat="server"
                                        Text="Add Row" OnClick="btnAddRegulations_Click" />
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
                <tr>
                    <td style="width: 27%" colspan="2">
                        <table width="50%" border="1" rules="groups" cellpadding="10px" style="border-collapse: collapse"
                            bordercolor="#B6CAE5" align="center">
                            <tr>
                                <td colspan="2" align="center">
                                    Table 5 (III)
                                    <br />
                                    Other audit reports issued during the year requiring action.
                                </td>
                            </tr>
                            <tr>
                                <td colspan="2">
                                    <div id="divOthers" runat="server" width="100%" height="200px" visible="true">
                                        <asp:GridView ID="gridOthers" AutoGenerateColumns="False"
                                            runat="server" CellPadding="0" CellSpacing="0" EnableTheming="False" Width="100%"
                                            EmptyDataText="No Data Found" ForeColor="#333333" GridLines="Both" Font-Size="Small"
                                            CaptionAlign="Top" OnRowDeleting="gridOthers_RowDeleting" OnRowDataBound="gridOthers_RowDataBound">
                                            <EmptyDataRowStyle HorizontalAlign="Center" VerticalAlign="Middle" />
                                            <FooterStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
                                            <AlternatingRowStyle BackColor="White" />
                                            <Columns>
                                                <asp:TemplateField HeaderText="S.No." HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="5%" ItemStyle-Width="5%" ItemStyle-VerticalAlign="Middle">
                                                    <ItemTemplate>
                                                        <%# Convert.ToString(((System.Web.UI.WebControls.GridViewRow)(Container)).DataItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture) %>
                                                    </ItemTemplate>
                                                    <HeaderStyle HorizontalAlign="Center" />
                                                    <ItemStyle HorizontalAlign="Center" />
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderText="Select" HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="10%" ItemStyle-Width="10%">
                                                    <ItemTemplate>
                                                        <asp:CheckBox ID="chkSelect" runat="server" />
                                                    </ItemTemplate>
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="5%" ItemStyle-Width="5%">
                                                    <ItemTemplate>
                                                        <asp:ImageButton ID="imgDeleteO" ImageUrl="~/Images/delete.png"
                                                            runat="server" Width="20px" CommandArgument='<%# Convert.ToString(((System.Web.UI.WebControls.GridViewRow)(Container)).DataItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture) %>'
                                                            OnClick="imgDeleteO_Click" />
                                                    </ItemTemplate>
                                                    <ItemStyle HorizontalAlign="Center" />
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderText="Others" HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="75%" ItemStyle-Width="75%">
                                                    <ItemTemplate>
                                                        <asp:TextBox ID="txtOthers" runat="server" Style="resize: none;"
                                                            Wrap="true" Width="99%" TextMode="MultiLine"></asp:TextBox>
                                                    </ItemTemplate>
                                                </asp:TemplateField>
                                            </Columns>
                                            <EditRowStyle BackColor="#2461BF" />
                                            <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                            <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                            <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                            <RowStyle BackColor="#EFF3FB" />
                                            <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                        </asp:GridView>
                                    </div>
                                </td>
                            </tr>
                            <tr>
                                <td colspan="2" align="right">
                                    <asp:Button ID="btnAddOthers" runat="server"
                                        Text="Add Row" OnClick="btnAddMore_Click" />
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    5 (IV) Observations of the Company Secretary in practice in respect of the actions
                                    taken or proposed to be taken by the Company on the previous events or actions
                                    in respect of the compliance/ specific events/ actions:
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:TextBox ID="txtObservation" runat="server" Style="resize: none;"
                                        TextMode="MultiLine" Width="100%" Height="54px" EnableTheming="False"></asp:TextBox>
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    5 (V) Reporting on the role of the Board of Directors in ensuring the compliance
                                    or specific events/ actions:
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:TextBox ID="txtReportingOnBoard" runat="server" Style="resize: none;"
                                        Width="100%" TextMode="MultiLine" Height="200px" EnableTheming="False"></asp:TextBox>
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    
                                    5 (VI) Details of Specific Events/ Actions in respect of the company covered under
                                    the respective laws to the company: <asp:ImageButton Height="20px" Width="20px" ID="btnSpecificEvents"
                                        runat="server" ImageUrl="~/Images/help.png" OnClientClick="showpage1()"
                                        ImageAlign="Middle" />
                                </td>
                            </tr>
                            <tr>
                                <td colspan="2">
                                    
                                    <div id="divEvents" runat="server" style="border: thin solid #C0C0C0;" width="100%">
                                        <asp:GridView ID="gridEvents" AutoGenerateColumns="False"
                                            runat="server" CellPadding="0" CellSpacing="0" EnableTheming="False" Width="100%"
                                            EmptyDataText="No Data Found" ForeColor="#333333" GridLines="Both" Font-Size="Small"
                                            CaptionAlign="Top" OnRowDeleting="gridEvents_RowDeleting" OnRowDataBound="gridEvents_RowDataBound">
                                            <EmptyDataRowStyle HorizontalAlign="Center" VerticalAlign="Middle" />
                                            <FooterStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
                                            <AlternatingRowStyle BackColor="White" />
                                            <Columns>
                                                <asp:TemplateField HeaderText="S.No." HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="5%" ItemStyle-Width="5%" ItemStyle-VerticalAlign="Middle">
                                                    <ItemTemplate>
                                                        <%# Convert.ToString(((System.Web.UI.WebControls.GridViewRow)(Container)).DataItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture) %>
                                                    </ItemTemplate>
                                                    <HeaderStyle HorizontalAlign="Center" />
                                                    <ItemStyle HorizontalAlign="Center" />
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderText="Select" HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="10%" ItemStyle-Width="10%">
                                                    <ItemTemplate>
                                                        <asp:CheckBox ID="chkSelect" runat="server" />
                                                    </ItemTemplate>
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderStyle-HorizontalAlign="Center" ItemStyle-HorizontalAlign="Center"
                                                    HeaderStyle-Width="5%" ItemStyle-Width="5%">
                                                    <ItemTemplate>
                                                        <asp:ImageButton ID="imgDeleteE" ImageUrl="~/Images/delete.png"
                                                            runat="server" Width="20px" CommandArgument='<%# Convert.ToString(((System.Web.UI.WebControls.GridViewRow)(Container)).DataItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture) %>'
                                                            OnClick="imgDeleteE_Click" />
                                                    </ItemTemplate>
                                                    <ItemStyle HorizontalAlign="Center" />
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderText="Events\Actions" HeaderStyle-HorizontalAlign="Center"
                                                    ItemStyle-HorizontalAlign="Center" HeaderStyle-Width="75%" ItemStyle-Width="75%">
                                                    <ItemTemplate>
                                                        <asp:TextBox ID="txtEvents" runat="server" Style="resize: none;"
                                                            Wrap="true" Width="99%" TextMode="MultiLine"></asp:TextBox>
                                                    </ItemTemplate>
                                                </asp:TemplateField>
                                            </Columns>
                                            <EditRowStyle BackColor="#2461BF" />
                                            <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                            <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                            <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                            <RowStyle BackColor="#EFF3FB" />
                                            <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                        </asp:GridView>
                                    </div>
                                </td>
                            </tr>
                            <tr>
                                <td colspan="2" align="right">
                                    <asp:Button ID="btnAddEvents" runat="server"
                                        Text="Add Row" OnClick="btnAddEvents_Click" />
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
                <tr>
                    <td>
                        <table border="1" rules="groups" cellpadding="10px" style="border-collapse: collapse"
                            bordercolor="#B6CAE5" width="100%" align="center">
                            <tr>
                                <td style="width: 20%" align="right">
                                    Date:
                                </td>
                                <td style="width: 35%" align="left">
                                    <asp:TextBox ID="txtDate" runat="server" onblur="CheckDate(this);"
                                        MaxLength="11" onkeypress="checkDateEnter(event);"></asp:TextBox>
                                    <asp:Image ID="Image2" runat="server" Style="cursor: pointer" ImageUrl="~/Images/calendar.gif" />&nbsp;
                                    <cc1:CalendarExtender ID="chooserSpan" runat="server" TargetControlID="txtDate" PopupButtonID="Image2"
                                        Format="dd/MMM/yyyy"></cc1:CalendarExtender>
                                </td>
                                <td style="width: 20%" align="right">
                                    Name of Firm:
                                </td>
                                <td style="width: 25%">
                                    <asp:TextBox ID="txtNameofFirm" runat="server" MaxLength="100"></asp:TextBox>
                                </td>
                            </tr>
                            <tr>
                                <td style="width: 20%" align="right">
                                    Place:
                                </td>
                                <td style="width: 25%">
                                    <asp:TextBox ID="txtPlace" runat="server" MaxLength="50"></asp:TextBox>
                                </td>
                                <td style="width: 20%" align="right">
                                    Name of Practising Company Secretary:
                                </td>
                                <td style="width: 25%">
                                    <asp:TextBox ID="txtNameofCS" runat="server" MaxLength="100"
                                        onBlur="return CheckAlphaNum(this);"></asp:TextBox>
                                </td>
                            </tr>
                            <tr>
                                <td style="width: 20%" align="right">
                                    Status in Practise:
                                </td>
                                <td style="width: 25%">
                                    <asp:DropDownList ID="ddlStatus" runat="server" EnableTheming="False"
                                        Width="200px">
                                        <asp:ListItem Text="Select One" Value="0" Selected="True"></asp:ListItem>
                                        <asp:ListItem Text="Proprietor" Value="1"></asp:ListItem>
                                        <asp:ListItem Text="Partner" Value="2"></asp:ListItem>
                                    </asp:DropDownList>
                                </td>
                                <td style="width: 20%" align="right">
                                    Membership No.:
                                </td>
                                <td style="width: 25%">
                                    <asp:TextBox ID="txtMembershipNo" runat="server" onkeypress="return onlynumber(event);"
                                        MaxLength="10"></asp:TextBox>
                                </td>
                            </tr>
                            <tr>
                                <td style="width: 20%" align="right">
                                    Associate/ Fellow:
                                </td>
                                <td style="width: 25%">
                                    <asp:DropDownList ID="ddlAssociateFellow" CssClass="_comboboxList"
                                        runat="server" Width="200px">
                                        <asp:ListItem Text="Associate" Value="1" Selected="True"></asp:ListItem>
                                        <asp:ListItem Text="Fellow" Value="2"></asp:ListItem>
                                    </asp:DropDownList>
                                </td>
                                <td style="width: 20%" align="right">
                                    CP No.:
                                </td>
                                <td style="width: 25%">
                                    <asp:TextBox ID="txtCPNo" runat="server" MaxLength="10"
                                        onkeypress="return onlynumber(event);"></asp:TextBox>
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:ImageButton ID="btnHelpPopup" runat="server" ImageUrl="~/Images/help.png"
                                        OnClientClick="showpage2()" Height="20px" ImageAlign="Baseline" Width="20px" />
                                </td>
                                <td colspan="3" align="right" >
                                    <asp:Button ID="btnSaveMain" runat="server" Text="Save"
                                        Width="65px" OnClientClick="return validation();" OnClick="btnSaveMain_Click" />&nbsp;
                                       
                                    <asp:Button ID="btnReport" runat="server" Text="Report"
                                        Width="65px" OnClick="btnReport_Click" />&nbsp;
                                     <asp:Button ID="btnReset" runat="server" Text="Reset"
                                        Width="65px" OnClick="btnReset_Click" />&nbsp;
                                   
                                    <asp:Button ID="btnExit" runat="server" Text="Cancel"
                                        Width="65px" OnClick="btnExit_Click" />
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
        </div>
    </div>
</asp:Content>
