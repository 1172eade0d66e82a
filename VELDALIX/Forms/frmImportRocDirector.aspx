<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmImportRocDirector"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // Import needs at least one ticked director, and a qualification for each ticked one.
        function validationCheck() {
            var boxes = document.querySelectorAll("input[type=checkbox][id$='_chk'], input[type=checkbox][id*='_chk_']"), any = false;
            for (var i = 0; i < boxes.length; i++) {
                if (!boxes[i].checked) continue;
                any = true;
                var q = document.getElementById(boxes[i].id.replace(/_chk(_\d+)?$/, "_txtQualification$1"));
                if (q && q.value.replace(/\s/g, "") == "") { alert("Please enter the qualification of each selected director."); q.focus(); return false; }
            }
            if (!any) alert("Please select at least one director.");
            return any;
        }
        function checkAll(all) {
            var boxes = document.querySelectorAll("input[type=checkbox][id$='_chk'], input[type=checkbox][id*='_chk_']");
            for (var i = 0; i < boxes.length; i++) boxes[i].checked = all.checked;
        }
    </script>
    <table id="trMessage" runat="server" width="100%" class="msgStyle" visible="false">
        <tr>
            <td valign="top" width="24" align="left"><img border="0" src="../images/icon_info.gif" alt='' /></td>
            <td align="left"><asp:Literal ID="ltMessage" runat="server" /></td>
        </tr>
    </table>
    <table cellspacing="1" width="100%" class="tableStyle" cellpadding="5px" id="tbMain">
        <tr>
            <td align="left" colspan="2" class="heading"><asp:Literal ID="ltTitle" runat="server" Text="Import From eROC [ Director Master ]" /></td>
        </tr>
        <tr id="trBackup" runat="server">
            <td colspan="2" align="left" style="width: 100%">
                <table width="100%">
                    <tr>
                        <td align="right" style="width: 20%">Company</td>
                        <td align="left" style="width: 50%">
                            <asp:DropDownList ID="ddlClientList" runat="server" AutoPostBack="true" Width="90%" CssClass="_comboboxList"
                                OnSelectedIndexChanged="ddlClientList_SelectedIndexChanged" />
                        </td>
                        <td align="right" style="width: 30%">
                            <asp:Button ID="btnImport" runat="server" Text="Import" OnClientClick="return validationCheck();" OnClick="btnImport_Click" />
                            <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
                        </td>
                    </tr>
                    <tr>
                        <td colspan="3" style="width: 98%">
                            <asp:Repeater ID="rptOscarNominees" runat="server">
                                <HeaderTemplate>
                                    <table width="100%" class="tableStyle">
                                    <thead>
                                    <tr>
                                        <th style="width: 10%"><asp:CheckBox ID="chkAll" runat="server" onclick="checkAll(this);" /></th>
                                        <th style="width: 10%">DIN</th>
                                        <th style="width: 40%">Name</th>
                                        <th style="width: 20%">Qualification</th>
                                        <th style="width: 20%">Date of Birth</th>
                                    </tr>
                                    </thead>
                                    <tbody>
                                </HeaderTemplate>
                                <ItemTemplate>
                                    <tr>
                                        <td style="width: 10%">
                                            <asp:CheckBox ID="chk" runat="server" />
                                        </td>
                                        <td style="width: 10%">
                                            <asp:Label ID="lblDinNo" runat="server" Text='<%# Eval("DINno") %>' />
                                        </td>
                                        <td style="width: 40%">
                                            <asp:Label ID="lblFirstName" runat="server" Text='<%# Eval("Name") %>' />
                                            <asp:HiddenField ID="hfMName" runat="server" Value='<%# Eval("MidName") %>' />
                                            <asp:HiddenField ID="hfLName" runat="server" Value='<%# Eval("LastName") %>' />
                                        </td>
                                        <td style="width: 20%">
                                            <asp:TextBox ID="txtQualification" runat="server" EnableTheming="false" Width="125px" MaxLength="75" />
                                            <asp:HiddenField ID="hfDesignation" runat="server" Value='<%# Eval("DesiName") %>' />
                                        </td>
                                        <td style="width: 20%">
                                            <asp:Label ID="lblDOB" runat="server" Text='<%# Eval("DOB") %>' />
                                        </td>
                                    </tr>
                                </ItemTemplate>
                                <FooterTemplate>
                                    </tbody>
                                    <tfoot>
                                    </tfoot>
                                    </table>
                                </FooterTemplate>
                            </asp:Repeater>
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
    </table>
</asp:Content>
