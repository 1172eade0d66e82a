<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Forms/MasterPage.master" Inherits="Forms_frmRepairData" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" Title=""
    ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function MsgRepairData() { return confirm('Repair the current year (20182019) data?'); }
        function MsgRepairPreviousYearData() { return confirm('Repair the previous year (20172018) data?'); }
    </script>
    <table width="100%">
        <tr>
            <td class="heading">Repair Data</td>
        </tr>
        <tr>
            <td>
        <asp:Timer ID="Timer1" runat="server" Interval="500" Enabled="false" OnTick="Timer1_Tick"></asp:Timer>
        <br />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Always">
            <ContentTemplate>
                <asp:Button ID="Button1" runat="server" BackColor="#DEDEDE" ForeColor="#E4E4D8" Height="50px" Width="50%" BorderStyle="None"
                    OnClientClick="return MsgRepairData();" Text="I am not able to see my current year (20182019) data. Repair My Data" OnClick="Button1_Click" />
                <br />
                <br />
                <asp:Button ID="Button2" runat="server" BackColor="#DEDEDE" Height="50px" Width="50%" BorderStyle="None"
                    OnClientClick="return MsgRepairPreviousYearData();" Text="I am not able to see my Previous year (20172018) data. Repair My Data" OnClick="Button2_Click" />
                <br />
                <br />
                <asp:Button ID="Button3" runat="server" Text="Button 02" Width="187px" Visible="false" />
                <br />
                <br />
                <asp:Label ID="lable1" runat="server"></asp:Label>
                <br />
                <br />
                <asp:Label ID="lablel2" runat="server"></asp:Label>
            </ContentTemplate>
            <Triggers>
                <asp:AsyncPostBackTrigger ControlID="Timer1" EventName="Tick" />
            </Triggers>
        </asp:UpdatePanel>
                <asp:DropDownList ID="DataTypes" runat="server" Height="16px" Width="244px" Visible="false">
                    <asp:ListItem>Current Year Data</asp:ListItem>
                    <asp:ListItem>Previous Year Data</asp:ListItem>
                </asp:DropDownList>
            </td>
        </tr>
        <tr>
            <td>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" Width="780px" Visible="false">
                    <HeaderStyle BackColor="#507CD1" Font-Bold="true" ForeColor="White" />
                    <AlternatingRowStyle BackColor="#BFE4FF" />
                    <Columns>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:CheckBox ID="chkCtrl" runat="server" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="SerialNo" HeaderText="Serial No" />
                        <asp:BoundField DataField="FormNo" HeaderText="Form Name" />
                        <asp:BoundField DataField="FormName" HeaderText="Form Name" />
                        <asp:BoundField DataField="sTable" HeaderText="TableName" />
                    </Columns>
                </asp:GridView>
            </td>
        </tr>
    </table>
</asp:Content>
