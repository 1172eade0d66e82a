<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_FrmLaterHeadMaster" Title=""
    Theme="skinfile" EnableEventValidation="false" EnableViewStateMac="true" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // The line last focused, and its style kept in its hidden field as size@alignment@font@weight.
        var Textboxid;
        function FillStyle(t) { Textboxid = t; }
        function validate(t) {
            var v = function (id) { var d = document.getElementById(id); return d.options[d.selectedIndex].innerHTML; };
            if (t) document.getElementById(t.id + 'style').value = v('<%=ddlFontsize.ClientID %>') + '@' + v('<%=ddlalignment.ClientID %>') + '@' + v('<%=ddlfontname.ClientID %>') + '@' + v('<%=ddlfontstyle.ClientID %>');
        }
        function validate2() { validate(Textboxid); }
        function setfocus1() { var t = document.getElementById('<%=txttop1.ClientID %>'); if (t) t.focus(); }
        function SetDefaultMsg() { return confirm('Remove the letterhead from all reports?'); }
        function pageLoad(sender, args) {
            var Textboxid = document.getElementById('<%=txttop1.ClientID %>');
            FillStyle(Textboxid);
        }
        function validation() {
            if (document.getElementById('<%=txtTemplateName.ClientID %>').value.trim() == "") {
                alert("Please Enter Template Name!");
                document.getElementById('<%=txtTemplateName.ClientID %>').focus();
                return false;
            }
            var Alignment = document.getElementById('<%=ddlalignment.ClientID %>');
            var Fontname = document.getElementById('<%=ddlfontname.ClientID %>');
            var fontSize = document.getElementById('<%=ddlFontsize.ClientID %>');
            var FontStyle = document.getElementById('<%=ddlfontstyle.ClientID %>');
            if (Textboxid.id == document.getElementById('<%=txttop1.ClientID %>').id) {
                var hdtxttop1style = document.getElementById('<%=txttop1style.ClientID %>').id;
            }
            if (Textboxid.id == document.getElementById('<%=txttop2.ClientID %>').id) {
                var hdtxttop2style = document.getElementById('<%=txttop2style.ClientID %>').id;
            }
            if (Textboxid.id == document.getElementById('<%=txttop3.ClientID %>').id) {
                var hdtxttop3style = document.getElementById('<%=txttop3style.ClientID %>').id;
            }
            if (Textboxid.id == document.getElementById('<%=txtmid1.ClientID %>').id) {
                var hdtxtmid1style = document.getElementById('<%=txtmid1style.ClientID %>').id;
            }
            if (Textboxid.id == document.getElementById('<%=txtmid2.ClientID %>').id) {
                var hdtxtmid2style = document.getElementById('<%=txtmid2style.ClientID %>').id;
            }
            if (Textboxid.id == document.getElementById('<%=txtmid3.ClientID %>').id) {
                var hdtxtmid3style = document.getElementById('<%=txtmid3style.ClientID %>').id;
            }
            if (Textboxid.id == document.getElementById('<%=txtbot1.ClientID %>').id) {
                var hdtxtbot1style = document.getElementById('<%=txtbot1style.ClientID %>').id;
            }
            if (Textboxid.id == document.getElementById('<%=txtbot2.ClientID %>').id) {
                var hdtxtbot2style = document.getElementById('<%=txtbot2style.ClientID %>').id;
            }
            if (Textboxid.id == document.getElementById('<%=txtbot3.ClientID %>').id) {
                var hdtxtbot3style = document.getElementById('<%=txtbot3style.ClientID %>').id;
            }
            if (Textboxid.id == document.getElementById('<%=txttop1.ClientID %>').id) {
                document.getElementById('<%=txttop1style.ClientID %>').value = "";
            }
            if (Textboxid.id == document.getElementById('<%=txttop2.ClientID %>').id) {
                document.getElementById('<%=txttop2style.ClientID %>').value = "";
            }
            if (Textboxid.id == document.getElementById('<%=txttop3.ClientID %>').id) {
                document.getElementById('<%=txttop3style.ClientID %>').value = "";
            }
            if (Textboxid.id == document.getElementById('<%=txtmid1.ClientID %>').id) {
                document.getElementById('<%=txtmid1style.ClientID %>').value = "";
            }
            if (Textboxid.id == document.getElementById('<%=txtmid2.ClientID %>').id) {
                document.getElementById('<%=txtmid2style.ClientID %>').value = "";
            }
            if (Textboxid.id == document.getElementById('<%=txtmid3.ClientID %>').id) {
                document.getElementById('<%=txtmid3style.ClientID %>').value = "";
            }
            if (Textboxid.id == document.getElementById('<%=txtbot1.ClientID %>').id) {
                document.getElementById('<%=txtbot1style.ClientID %>').value = "";
            }
            if (Textboxid.id == document.getElementById('<%=txtbot2.ClientID %>').id) {
                document.getElementById('<%=txtbot2style.ClientID %>').value = "";
            }
            if (Textboxid.id == document.getElementById('<%=txtbot3.ClientID %>').id) {
                document.getElementById('<%=txtbot3style.ClientID %>').value = "";
            }
            var InsertField = document.getElementById('<%=ddlinsertfield.ClientID %>');
            var Alignment = document.getElementById('<%=ddlalignment.ClientID %>');
            var Fontname = document.getElementById('<%=ddlfontname.ClientID %>');
            var fontSize = document.getElementById('<%=ddlFontsize.ClientID %>');
            var FontStyle = document.getElementById('<%=ddlfontstyle.ClientID %>');
            InsertField = document.getElementById('<%=ddlinsertfield.ClientID %>');
            if (InsertField.options[InsertField.selectedIndex].innerHTML != "Select One") {
                if (Textboxid.id == document.getElementById('<%=txttop1.ClientID %>').id) {
                    document.getElementById('<%=txttop1style.ClientID %>').value = document.getElementById('<%=txttop1style.ClientID %>').value + fontSize.options[fontSize.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txttop2.ClientID %>').id) {
                    document.getElementById('<%=txttop2style.ClientID %>').value = document.getElementById('<%=txttop2style.ClientID %>').value + fontSize.options[fontSize.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txttop3.ClientID %>').id) {
                    document.getElementById('<%=txttop3style.ClientID %>').value = document.getElementById('<%=txttop3style.ClientID %>').value + fontSize.options[fontSize.selectedIndex].innerHTML + "@";

                }
                if (Textboxid.id == document.getElementById('<%=txtmid1.ClientID %>').id) {
                    document.getElementById('<%=txtmid1style.ClientID %>').value = document.getElementById('<%=txtmid1style.ClientID %>').value + fontSize.options[fontSize.selectedIndex].innerHTML + "@";

                }
                if (Textboxid.id == document.getElementById('<%=txtmid2.ClientID %>').id) {
                    document.getElementById('<%=txtmid2style.ClientID %>').value = document.getElementById('<%=txtmid2style.ClientID %>').value + fontSize.options[fontSize.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtmid3.ClientID %>').id) {
                    document.getElementById('<%=txtmid3style.ClientID %>').value = document.getElementById('<%=txtmid3style.ClientID %>').value + fontSize.options[fontSize.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtbot1.ClientID %>').id) {
                    document.getElementById('<%=txtbot1style.ClientID %>').value = document.getElementById('<%=txtbot1style.ClientID %>').value + fontSize.options[fontSize.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtbot2.ClientID %>').id) {
                    document.getElementById('<%=txtbot2style.ClientID %>').value = document.getElementById('<%=txtbot2style.ClientID %>').value + fontSize.options[fontSize.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtbot3.ClientID %>').id) {
                    document.getElementById('<%=txtbot3style.ClientID %>').value = document.getElementById('<%=txtbot3style.ClientID %>').value + fontSize.options[fontSize.selectedIndex].innerHTML + "@";
                }
            }

            if (InsertField.options[InsertField.selectedIndex].innerHTML != "Select One") {
                if (Textboxid.id == document.getElementById('<%=txttop1.ClientID %>').id) {
                    document.getElementById('<%=txttop1style.ClientID %>').value = document.getElementById('<%=txttop1style.ClientID %>').value + Alignment.options[Alignment.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txttop2.ClientID %>').id) {
                    document.getElementById('<%=txttop2style.ClientID %>').value = document.getElementById('<%=txttop2style.ClientID %>').value + Alignment.options[Alignment.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txttop3.ClientID %>').id) {
                    document.getElementById('<%=txttop3style.ClientID %>').value = document.getElementById('<%=txttop3style.ClientID %>').value + Alignment.options[Alignment.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtmid1.ClientID %>').id) {
                    document.getElementById('<%=txtmid1style.ClientID %>').value = document.getElementById('<%=txtmid1style.ClientID %>').value + Alignment.options[Alignment.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtmid2.ClientID %>').id) {
                    document.getElementById('<%=txtmid2style.ClientID %>').value = document.getElementById('<%=txtmid2style.ClientID %>').value + Alignment.options[Alignment.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtmid3.ClientID %>').id) {
                    document.getElementById('<%=txtmid3style.ClientID %>').value = document.getElementById('<%=txtmid3style.ClientID %>').value + Alignment.options[Alignment.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtbot1.ClientID %>').id) {
                    document.getElementById('<%=txtbot1style.ClientID %>').value = document.getElementById('<%=txtbot1style.ClientID %>').value + Alignment.options[Alignment.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtbot2.ClientID %>').id) {
                    document.getElementById('<%=txtbot2style.ClientID %>').value = document.getElementById('<%=txtbot2style.ClientID %>').value + Alignment.options[Alignment.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtbot3.ClientID %>').id) {
                    document.getElementById('<%=txtbot3style.ClientID %>').value = document.getElementById('<%=txtbot3style.ClientID %>').value + Alignment.options[Alignment.selectedIndex].innerHTML + "@";
                }
            }

            if (InsertField.options[InsertField.selectedIndex].innerHTML != "Select One") {
                if (Textboxid.id == document.getElementById('<%=txttop1.ClientID %>').id) {
                    document.getElementById('<%=txttop1style.ClientID %>').value = document.getElementById('<%=txttop1style.ClientID %>').value + Fontname.options[Fontname.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txttop2.ClientID %>').id) {
                    document.getElementById('<%=txttop2style.ClientID %>').value = document.getElementById('<%=txttop2style.ClientID %>').value + Fontname.options[Fontname.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txttop3.ClientID %>').id) {
                    document.getElementById('<%=txttop3style.ClientID %>').value = document.getElementById('<%=txttop3style.ClientID %>').value + Fontname.options[Fontname.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtmid1.ClientID %>').id) {
                    document.getElementById('<%=txtmid1style.ClientID %>').value = document.getElementById('<%=txtmid1style.ClientID %>').value + Fontname.options[Fontname.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtmid2.ClientID %>').id) {
                    document.getElementById('<%=txtmid2style.ClientID %>').value = document.getElementById('<%=txtmid2style.ClientID %>').value + Fontname.options[Fontname.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtmid3.ClientID %>').id) {
                    document.getElementById('<%=txtmid3style.ClientID %>').value = document.getElementById('<%=txtmid3style.ClientID %>').value + Fontname.options[Fontname.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtbot1.ClientID %>').id) {
                    document.getElementById('<%=txtbot1style.ClientID %>').value = document.getElementById('<%=txtbot1style.ClientID %>').value + Fontname.options[Fontname.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtbot2.ClientID %>').id) {
                    document.getElementById('<%=txtbot2style.ClientID %>').value = document.getElementById('<%=txtbot2style.ClientID %>').value + Fontname.options[Fontname.selectedIndex].innerHTML + "@";
                }
                if (Textboxid.id == document.getElementById('<%=txtbot3.ClientID %>').id) {
                    document.getElementById('<%=txtbot3style.ClientID %>').value = document.getElementById('<%=txtbot3style.ClientID %>').value + Fontname.options[Fontname.selectedIndex].innerHTML + "@";
                }
            }

            if (InsertField.options[InsertField.selectedIndex].innerHTML != "Select One") {
                if (FontStyle.selectedIndex != 0) {
                    if (Textboxid.id == document.getElementById('<%=txttop1.ClientID %>').id) {
                        document.getElementById('<%=txttop1style.ClientID %>').value = document.getElementById('<%=txttop1style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txttop2.ClientID %>').id) {
                        document.getElementById('<%=txttop2style.ClientID %>').value = document.getElementById('<%=txttop2style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txttop3.ClientID %>').id) {
                        document.getElementById('<%=txttop3style.ClientID %>').value = document.getElementById('<%=txttop3style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtmid1.ClientID %>').id) {
                        document.getElementById('<%=txtmid1style.ClientID %>').value = document.getElementById('<%=txtmid1style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtmid2.ClientID %>').id) {
                        document.getElementById('<%=txtmid2style.ClientID %>').value = document.getElementById('<%=txtmid2style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtmid3.ClientID %>').id) {
                        document.getElementById('<%=txtmid3style.ClientID %>').value = document.getElementById('<%=txtmid3style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtbot1.ClientID %>').id) {
                        document.getElementById('<%=txtbot1style.ClientID %>').value = document.getElementById('<%=txtbot1style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtbot2.ClientID %>').id) {
                        document.getElementById('<%=txtbot2style.ClientID %>').value = document.getElementById('<%=txtbot2style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtbot3.ClientID %>').id) {
                        document.getElementById('<%=txtbot3style.ClientID %>').value = document.getElementById('<%=txtbot3style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                }
                else {
                    if (Textboxid.id == document.getElementById('<%=txttop1.ClientID %>').id) {
                        document.getElementById('<%=txttop1style.ClientID %>').value = document.getElementById('<%=txttop1style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txttop2.ClientID %>').id) {
                        document.getElementById('<%=txttop2style.ClientID %>').value = document.getElementById('<%=txttop2style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txttop3.ClientID %>').id) {
                        document.getElementById('<%=txttop3style.ClientID %>').value = document.getElementById('<%=txttop3style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtmid1.ClientID %>').id) {
                        document.getElementById('<%=txtmid1style.ClientID %>').value = document.getElementById('<%=txtmid1style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtmid2.ClientID %>').id) {
                        document.getElementById('<%=txtmid2style.ClientID %>').value = document.getElementById('<%=txtmid2style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtmid3.ClientID %>').id) {
                        document.getElementById('<%=txtmid3style.ClientID %>').value = document.getElementById('<%=txtmid3style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtbot1.ClientID %>').id) {
                        document.getElementById('<%=txtbot1style.ClientID %>').value = document.getElementById('<%=txtbot1style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtbot2.ClientID %>').id) {
                        document.getElementById('<%=txtbot2style.ClientID %>').value = document.getElementById('<%=txtbot2style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                    if (Textboxid.id == document.getElementById('<%=txtbot3.ClientID %>').id) {
                        document.getElementById('<%=txtbot3style.ClientID %>').value = document.getElementById('<%=txtbot3style.ClientID %>').value + FontStyle.options[FontStyle.selectedIndex].innerHTML + "@";
                    }
                }
            }
        }
    </script>
    <asp:UpdatePanel ID="up1" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <div id="DivAddtemplate" style="width: 100%;" runat="server">
                <table style="text-align: center; width: 100%; margin-left: auto; margin-right: auto"
                    border="0" class="tableStyle">
                    <tr>
                        <td>
                            <asp:Button ID="btnupdatetemplate" runat="server" Text="Modify Existing Template"
                                Width="200px" OnClick="btnupdatetemplate_Click" Visible="False" />
                            &nbsp;&nbsp;
                            
                        </td>
                    </tr>
                    <tr>
                        <td align="left">
                            <asp:Button ID="btnNew" runat="server" Text="Add Template" Width="120px" OnClick="btnNew_Click" />
                            &nbsp;&nbsp;
                            <asp:Button ID="btnlaterheadSetting" runat="server" Text="Report Setting" Width="120px"
                                OnClick="btnlaterheadSetting_Click" />
                            &nbsp;&nbsp;
                            <asp:Button ID="btnSetDefault" runat="server" Text="Default" OnClick="btnSetDefault_Click"
                                ToolTip="Click to reset the All default templates." SkinID="BtnBlue" OnClientClick="return SetDefaultMsg()" />
                        </td>
                        <td colspan="2">
                            <table cellpadding="0" cellspacing="0" width="98%">
                                <tr id="trHeader" runat="server" class="gridHeader">
                                    <td style="text-align: right; font-size: 8pt;">
                                        <asp:ImageButton ID="btnFirst" runat="server" ImageUrl="~/images/first.png" OnClick="btnFirst_Click"
                                            class="prev" alt="" />
                                        <asp:ImageButton ID="btnPrev" runat="server" ImageUrl="~/images/prev.png" OnClick="btnPrev_Click"
                                            class="prev" alt="" />
                                        <asp:TextBox ID="txtPageNo" runat="server" SkinID="MiniTextBox" ReadOnly="True" />
                                        <asp:ImageButton ID="btnNextpaging" runat="server" ImageUrl="~/images/next.png" OnClick="btnNext_Click"
                                            class="next" alt="" />
                                        <asp:ImageButton ID="btnLast" runat="server" ImageUrl="~/images/last.png" OnClick="btnLast_Click"
                                            class="prev" alt="" />
                                    </td>
                                </tr>
                            </table>
                        </td>
                    </tr>
                    <tr>
                        <td colspan="3">
                            <asp:GridView ID="grdtemplate" runat="server" AutoGenerateColumns="False"
                                ForeColor="#333333" GridLines="Both" AllowPaging="True" PagerSettings-Visible="False"
                                Width="100%" OnRowCommand="grdtemplate_RowCommand" OnRowDeleting="grdtemplate_RowDeleting"
                                OnPageIndexChanging="grdtemplate_PageIndexChanging" EmptyDataText=" Record Not Found "
                                OnRowDataBound="grdtemplate_RowDataBound" OnRowEditing="grdtemplate_RowEditing">
                                <AlternatingRowStyle BackColor="White" />
                                <Columns>
                                    <asp:TemplateField HeaderText="S.No.">
                                        <ItemTemplate>
                                            
                                            <asp:Label ID="lblRowNumber" Text="" runat="server" />
                                        </ItemTemplate>
                                        <HeaderStyle HorizontalAlign="Center" />
                                        <ItemStyle HorizontalAlign="Center" Width="5%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Action">
                                        <ItemTemplate>
                                            <asp:LinkButton ID="lnkedit" runat="server" CommandName="Edit" CommandArgument='<%# Eval("TemplateID") %>'>
                                                <asp:HiddenField ID="TemplateID" runat="server" Value='<%# Convert.ToString(Eval("TemplateID")) %>' />
                                                <img src="../Images/edit.png" style="border: none;" /></asp:LinkButton>
                                            <asp:LinkButton ID="lnkdelete" runat="server" OnClientClick="return confirm('Are you sure to delete?')"
                                                CommandName="delete" CommandArgument='<%# Eval("TemplateID") %>'>
                                            <img src="../Images/delete.png"  style="border:none;" /></asp:LinkButton>
                                        </ItemTemplate>
                                        <HeaderStyle HorizontalAlign="Center" />
                                        <ItemStyle HorizontalAlign="Left" Width="3%" />
                                    </asp:TemplateField>
                                    <asp:BoundField DataField="TemplateName" HeaderText="Template Name">
                                        <HeaderStyle HorizontalAlign="Center" />
                                        <ItemStyle HorizontalAlign="Left" Width="40%" />
                                    </asp:BoundField>
                                    <asp:BoundField DataField="ReportName" HeaderText="Report Name">
                                        <HeaderStyle HorizontalAlign="Center" />
                                        <ItemStyle HorizontalAlign="Left" Width="40%" />
                                    </asp:BoundField>
                                </Columns>
                                <EditRowStyle BackColor="#2461BF" />
                                <FooterStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                <RowStyle BackColor="#EFF3FB" />
                                <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                            </asp:GridView>
                        </td>
                </table>
            </div>
            <div id="divTemplatename" runat="server" style="width: 100%;" visible="False">
                <table style="text-align: center; width: 99%; margin-left: auto; margin-right: auto"
                    border="0" class="tableStyle">
                    <tr runat="server">
                        <td align="left" class="formtxt">
                            Template Name
                        </td>
                        <td align="left">
                            <asp:TextBox ID="txtTemplateName" runat="server" MaxLength="30"></asp:TextBox>
                        </td>
                        <td>
                            
                        </td>
                    </tr>
                    <tr>
                        <td>
                        </td>
                        <td colspan="2" align="right">
                            <asp:Button ID="btnNext" runat="server" Text="Next" SkinID="BtnBlue" OnClientClick=" return validation();"  OnClick="btnNext_Click"
                                />
                            &nbsp;&nbsp;
                            <asp:Button ID="btnback1" runat="server" Text="Back" SkinID="BtnBlue" OnClick="btnback1_Click" />
                        </td>
                    </tr>
                </table>
            </div>
            <div id="Divtemplatemain" runat="server" style="width: 100%;" visible="False">
                <table id="trMessage" visible="false" runat="server" width="100%" class="msgStyle">
                    <tr>
                        <td runat="server" valign="top" width="24" align="left">
                            <img border="0" src="../images/icon_info.gif" alt='' />
                        </td>
                        <td align="left">
                            <asp:Literal ID="ltMessage" runat="server"></asp:Literal>
                        </td>
                    </tr>
                </table>
                <table style="text-align: center; width: 99%; margin-left: auto; margin-right: auto"
                    border="0" class="tableStyle">
                    <tr id="dropdowntemplate" runat="server">
                        <td align="left" class="formtxt">
                            <asp:Label ID="lblSelecttemplate" runat="server" Text="Select Template"></asp:Label>
                            <asp:Label ID="lbltemplateNameheading" runat="server" Text="Template Name"></asp:Label>
                        </td>
                        <td align="left">
                            <asp:DropDownList ID="ddltemplatename" Width="200px" onchange="validate2();"
                                runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddltemplatename_SelectedIndexChanged">
                                <asp:ListItem Value="0">Select One</asp:ListItem>
                            </asp:DropDownList>
                            <asp:Label ID="lblTemplatename" runat="server"></asp:Label>
                        </td>
                        <td align="left" class="formtxt">
                            Font Size
                        </td>
                        <td align="left">
                            <asp:DropDownList ID="ddlFontsize" Width="200px" runat="server"  onchange="validate2();">
                                <asp:ListItem Value="0">Select One</asp:ListItem>
                                <asp:ListItem Value="1">8</asp:ListItem>
                                <asp:ListItem Value="2">9</asp:ListItem>
                                <asp:ListItem Value="3">10</asp:ListItem>
                                <asp:ListItem Value="4">11</asp:ListItem>
                                <asp:ListItem Value="5">12</asp:ListItem>
                                <asp:ListItem Value="6">14</asp:ListItem>
                                <asp:ListItem Value="7">16</asp:ListItem>
                                <asp:ListItem Value="8">18</asp:ListItem>
                                <asp:ListItem Value="9">20</asp:ListItem>
                                <asp:ListItem Value="10">22</asp:ListItem>
                                <asp:ListItem Value="11">24</asp:ListItem>
                                <asp:ListItem Value="12">26</asp:ListItem>
                                <asp:ListItem Value="13">28</asp:ListItem>
                                <asp:ListItem Value="14">30</asp:ListItem>
                                <asp:ListItem Value="15">32</asp:ListItem>
                            </asp:DropDownList>
                        </td>
                    </tr>
                    <tr>
                        <td align="left" class="formtxt">
                            Alignment
                        </td>
                        <td align="left">
                            <asp:DropDownList ID="ddlalignment" Width="200px"  runat="server"  onchange="validate2();">
                                <asp:ListItem Value="0">Select One</asp:ListItem>
                                <asp:ListItem Value="1">left</asp:ListItem>
                                <asp:ListItem Value="2">right</asp:ListItem>
                                <asp:ListItem Value="3">center</asp:ListItem>
                            </asp:DropDownList>
                        </td>
                        <td align="left" class="formtxt">
                            Font Name
                        </td>
                        <td align="left">
                            <asp:DropDownList ID="ddlfontname" Width="200px" runat="server" onchange="validate2();">
                            </asp:DropDownList>
                        </td>
                        <td align="left" class="formtxt">
                            Inset Field
                        </td>
                        <td align="left">
                            <asp:DropDownList ID="ddlinsertfield" Width="200px" runat="server"  onchange="validate2(); ">
                                <asp:ListItem Value="0">Select One</asp:ListItem>
                            </asp:DropDownList>
                        </td>
                        <td align="left" class="formtxt">
                            Font Style
                        </td>
                        <td align="left">
                            <asp:DropDownList ID="ddlfontstyle" Width="200px" runat="server" onchange="validate2();">
                                <asp:ListItem Value="0">Select One</asp:ListItem>
                                <asp:ListItem Value="1">normal</asp:ListItem>
                                <asp:ListItem Value="2">bold</asp:ListItem>
                            </asp:DropDownList>
                        </td>
                    </tr>
                    <table id="tblaterHead" runat="server" style="text-align: left; width: 99%; margin-left: auto;
                    margin-right: auto;" border="0" class="tableStyle">
                        <tr>
                            <td style="width: 33%; padding-right: 5px;">
                                <asp:TextBox ID="txttop1" runat="server" SkinID="dd" onblur="validate(this);" onfocus="FillStyle(this);"
                                    TextMode="MultiLine" Style="width: 100%;" Height="60px"></asp:TextBox>
                                <asp:HiddenField ID="txttop1style" runat="server" />
                            </td>
                            <td style="width: 33%; padding-right: 5px;">
                                <asp:TextBox ID="txttop2" runat="server" SkinID="dd" TextMode="MultiLine" onblur="validate(this);"
                                    Style="width: 100%;" Height="60px" onfocus="FillStyle(this);"></asp:TextBox>
                                <asp:HiddenField ID="txttop2style" runat="server" />
                            </td>
                            <td style="width: 33%;">
                                <asp:TextBox ID="txttop3" runat="server" SkinID="dd" TextMode="MultiLine" onblur="validate(this);"
                                    Style="width: 100%;" Height="60px" onfocus="FillStyle(this);"></asp:TextBox>
                                <asp:HiddenField ID="txttop3style" runat="server" />
                            </td>
                        </tr>
                        <tr>
                            <td style="width: 33%; padding-right: 5px;">
                                <asp:TextBox ID="txtmid1" runat="server" SkinID="dd" TextMode="MultiLine" onblur="validate(this);"
                                    Style="width: 100%;" Height="60px" onfocus="FillStyle(this);"></asp:TextBox>
                                <asp:HiddenField ID="txtmid1style" runat="server" />
                            </td>
                            <td style="width: 33%; padding-right: 5px;">
                                <asp:TextBox ID="txtmid2" runat="server" SkinID="dd" TextMode="MultiLine" onblur="validate(this);"
                                    Style="width: 100%;" Height="60px" onfocus="FillStyle(this);"></asp:TextBox>
                                <asp:HiddenField ID="txtmid2style" runat="server" />
                            </td>
                            <td style="width: 33%;">
                                <asp:TextBox ID="txtmid3" runat="server" SkinID="dd" TextMode="MultiLine" onblur="validate(this);"
                                    Style="width: 100%;" Height="60px" onfocus="FillStyle(this);"></asp:TextBox>
                                <asp:HiddenField ID="txtmid3style" runat="server" />
                            </td>
                        </tr>
                        <tr>
                            <td style="width: 33%; padding-right: 5px;">
                                <asp:TextBox ID="txtbot1" runat="server" SkinID="dd" TextMode="MultiLine" onblur="validate(this);"
                                    Style="width: 100%;" Height="60px" onfocus="FillStyle(this);"></asp:TextBox>
                                <asp:HiddenField ID="txtbot1style" runat="server" />
                            </td>
                            <td style="width: 33%; padding-right: 5px;">
                                <asp:TextBox ID="txtbot2" runat="server" SkinID="dd" TextMode="MultiLine" onblur="validate(this);"
                                    Style="width: 100%;" Height="60px" onfocus="FillStyle(this);"></asp:TextBox>
                                <asp:HiddenField ID="txtbot2style" runat="server" />
                            </td>
                            <td style="width: 33%;">
                                <asp:TextBox ID="txtbot3" runat="server" SkinID="dd" TextMode="MultiLine" onblur="validate(this);"
                                    Style="width: 100%;" Height="60px" onfocus="FillStyle(this);"></asp:TextBox>
                                <asp:HiddenField ID="txtbot3style" runat="server" />
                            </td>
                        </tr>
                    </table>
                    <tr>
                        <td>
                            <asp:Button ID="btnAdd" runat="server" Text="Save" SkinID="BtnBlue" OnClick="btnAdd_Click" />
                            &nbsp;&nbsp;
                            <asp:Button ID="btnBack" runat="server" Text="Back" SkinID="BtnBlue" OnClick="btnBack_Click" />
                            &nbsp;&nbsp;
                            
                            <asp:Button ID="btnexport" runat="server" Text="report" OnClick="btnexport_Click"
                                Visible="false" />
                        </td>
                    </tr>
                </table>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
