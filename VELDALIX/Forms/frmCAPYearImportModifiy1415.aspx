<%@ Page Title="" Language="C#" Theme="skinfile" MasterPageFile="~/Forms/MasterPage.master"
    AutoEventWireup="true" EnableEventValidation="false"
    Inherits="Forms_frmCAPYearImportModifiy1415" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // Update: some row must name a tag.
        function CheckValidation() {
            var s = document.getElementsByTagName('select');
            for (var i = 0; i < s.length; i++)
                if (s[i].id.indexOf('GrdTagName') >= 0 && s[i].value != '0') return true;
            alert('Please select Label Name');
            return false;
        }
    </script>

    <div>
        <table style="width: 100%" border="0" cellpadding="0" cellspacing="0" align="center">
            <tr>
                <td align="center">
                    <table width="98%" cellpadding="0" cellspacing="0" border="0">
                        <tr>
                            <td align="center">
                                        <asp:Label ID="Label2" runat="server" Text="Calculation update "></asp:Label>
                </td>
            </tr>
            <tr>
                <td width="98%">
                    <table id="tblMessage" runat="server" width="98%" class="msgStyle" visible="false">
                        <tr>
                            <td valign="Top" align="left" width="25">
                                <img border="0" src="../Images/icon_info.gif" alt='' />
                            </td>
                            <td align="left">
                                <asp:Literal ID="ltMessage" runat="server" Mode="Transform"></asp:Literal>
                            </td>
                        </tr>
                    </table>
                            </td>
                        </tr>
                        <tr>
                            <td width="90%">
                                <b>Form: &nbsp; &nbsp;
                                    <asp:Label ID="lblFormName" runat="server"></asp:Label>
                                <asp:HiddenField ID="hfDataType" runat="server" />
                            </td>
                            <td>
                                <b>Load &nbsp; Month:&nbsp;
                                    <asp:Label ID="lblLabel" runat="server"></asp:Label>
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td align="left" style="width: 98%; padding-bottom: 10px">
                    <asp:UpdatePanel ID="upGrid1" runat="server">
                        <ContentTemplate>
                            <asp:GridView ID="GrdSourceCompanies" runat="server" AlternatingRowStyle-BackColor="White"
                                AutoGenerateColumns="False" EnableModelValidation="True" CellPadding="3" Font-Size="Small"
                                ForeColor="#333333" GridLines="Both" RowStyle-BackColor="#EFF3FB" SelectedRowStyle-BackColor="#D1DDF1"
                                Width="90%" OnRowDataBound="GrdSourceCompanies_RowDataBound">
                                <AlternatingRowStyle BackColor="White" />
                                <Columns>
                                    <asp:TemplateField HeaderText="S.No" HeaderStyle-Width="5%" ItemStyle-HorizontalAlign="Center"
                                        HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate>
                                            <%# Container.DataItemIndex + 1 %>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Form Name" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate>
                                            <asp:DropDownList ID="GrdFormName" runat="server" AutoPostBack="true" Style="width: 300px"
                                                OnSelectedIndexChanged="GrdFormName_OnSelectedIndexChanged">
                                            </asp:DropDownList>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Label Name" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate>
                                            <asp:DropDownList ID="GrdTagName" runat="server" Style="width: 300px">
                                            </asp:DropDownList>
                                            <asp:HiddenField ID="hfFieldName" runat="server" Value='<%#Eval("FieldName") %>' />
                                            <asp:HiddenField ID="hfTableName" runat="server" Value='<%#Eval("TableName") %>' />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="symbol" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center" Visible="false">
                                        <ItemTemplate>
                                            <asp:DropDownList ID="Grdsymble" runat="server" Style="width: 100px">
                                                <asp:ListItem Text="Select one" Value="0"></asp:ListItem>
                                                <asp:ListItem Text="+" Value="+"></asp:ListItem>
                                                <asp:ListItem Text="-" Value="-"></asp:ListItem>
                                            </asp:DropDownList>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                      
                                    <asp:TemplateField HeaderText="Add/Remove" HeaderStyle-Width="8%" 
                                        ItemStyle-HorizontalAlign="Center" Visible="False"   HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate>
                                           <asp:UpdatePanel ID="upGrid1" runat="server">
                                           <ContentTemplate>
                                            <asp:ImageButton ID="imgAction" runat="server" OnClick="imgAction_Click" 
                                                    CommandArgument='<%# Eval("SRNo") %>' />
                                            </ContentTemplate>
                                             <Triggers>
                                              <asp:AsyncPostBackTrigger ControlID="imgAction" />
                                             </Triggers>
                                            </asp:UpdatePanel>
                                        </ItemTemplate>

<HeaderStyle HorizontalAlign="Center" Width="8%"></HeaderStyle>

<ItemStyle HorizontalAlign="Center"></ItemStyle>
                                    </asp:TemplateField>
                                </Columns>
                                <EditRowStyle BackColor="#2461BF" />
                                <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                <RowStyle BackColor="#EFF3FB" />
                                <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333"></SelectedRowStyle>
                            </asp:GridView>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                </td>
            </tr>
            <tr>
                <td align="center">
                    <asp:Button ID="BtnMerging" runat="server" SkinID="BtnBlue" Text="Update" ValidationGroup="a"
                        CausesValidation="true" OnClientClick="return CheckValidation();" OnClick="BtnMerging_Click" />
                    <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" OnClick="btnReset_Click"
                        CausesValidation="false" />
                    <asp:Button ID="BtnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" OnClick="BtnCancel_Click"
                        CausesValidation="false" />
                </td>
            </tr>
        </table>
    </div>

</asp:Content>
