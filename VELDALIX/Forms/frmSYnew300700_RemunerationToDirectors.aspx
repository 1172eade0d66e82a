<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    CodeBehind="frmSYnew300700_RemunerationToDirectors.aspx.cs" Inherits="Forms_frmSYnew300700_RemunerationToDirectors"
    EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // the footnote of a tag of the record (opened by the footnote buttons)
        function OpenFootNote(tagid, year, title, tempID) {
            window.open('frmSYFootnote1415.aspx?frmId=300701&tagid=' + tagid + '&year=' + year + '&title=' + encodeURIComponent(title)
                + '&tempID=' + tempID, 'footnote', 'width=700,height=450,resizable=yes,scrollbars=yes');
            return false;
        }
        // the totals: gross salary (salary, perquisites, profits in lieu of salary) and the total remuneration
        function FillAllControl() {
            function v(id) { var n = parseFloat(document.getElementById(id).value); return isNaN(n) ? 0 : n; }
            var gross = v('<%= SalaryKeyManagerialPersonnelOrDirector.ClientID %>') + v('<%= PerquisitesKeyManagerialPersonnelOrDirector.ClientID %>')
                + v('<%= ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector.ClientID %>');
            document.getElementById('<%= GrosssalaryToKeyManagerialPersonnelOrDirector.ClientID %>').value = gross;
            document.getElementById('<%= KeyManagerialPersonnelOrDirectorRemuneration.ClientID %>').value = gross
                + v('<%= SittingFeesKeyManagerialPersonnelOrDirector.ClientID %>') + v('<%= StockOptionKeyManagerialPersonnelOrDirector.ClientID %>')
                + v('<%= SweatEquityKeyManagerialPersonnelOrDirector.ClientID %>') + v('<%= CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector.ClientID %>')
                + v('<%= OtherCommissionKeyManagerialPersonnelOrDirector.ClientID %>') + v('<%= OtherCompensationKeyManagerialPersonnelOrDirector.ClientID %>');
            return true;
        }
        // a computed box takes no typing (Tab moves on)
        function disableAllkey(e) { return (e || window.event).keyCode == 9; }
        function CallPrint(strid) {
            var prtContent = document.getElementById(strid);
            var WinPrint = window.open('', '');
            document.getElementById('<%= imgPrint.ClientID %>').style.display = 'none';
            document.getElementById('<%= BackLink.ClientID %>').style.display = 'none';
            document.getElementById('<%= btnSave.ClientID %>').style.display = 'none';
            document.getElementById('<%= btnCancel.ClientID %>').style.display = 'none';
            if ('<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) %>' != '')
                document.getElementById('<%= btnDelete.ClientID %>').style.display = 'none';
            WinPrint.document.write(prtContent.innerHTML);
            WinPrint.document.close();
            WinPrint.focus();
            WinPrint.print();
            WinPrint.close();
            if ('<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) %>' != '')
                document.getElementById('<%= btnDelete.ClientID %>').style.display = 'block';
            document.getElementById('<%= btnCancel.ClientID %>').style.display = 'block';
            document.getElementById('<%= btnSave.ClientID %>').style.display = 'block';
            document.getElementById('<%= BackLink.ClientID %>').style.display = 'block';
            document.getElementById('<%= imgPrint.ClientID %>').style.display = 'block';
        }
    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="div1">
                <table id="Table1" runat="server" style="width: 100%">
                    <tr>
                        <td align="right" colspan="2">
                            <asp:ImageButton ID="imgPrint" runat="server" ImageUrl="~/images/Print.gif" Width="20px"
                                AlternateText="Print" OnClientClick="CallPrint('div1');" />
                        </td>
                    </tr>
                    <tr>
                        <td align="left" style="width: 45%">
                            Year&nbsp;&nbsp;&nbsp;
                            <asp:DropDownList ID="ddl" runat="server">
                                <asp:ListItem Text="Current Year" Value="Current Year"></asp:ListItem>
                            </asp:DropDownList>
                        </td>
                        <td align="right" style="width: 35%">
                            <asp:LinkButton ID="BackLink" runat="server" CausesValidation="false" Text="Back"></asp:LinkButton>
                        </td>
                    </tr>
                </table>
                <asp:Panel ID="ContentPanel" runat="server" GroupingText="Disclosure of key managerial personnels and directors and remuneration to key managerial personnels and directors [Table]"
                    Style="width: 100%; padding: 2px; color: Navy;">
                    <table style="text-align: left; width: 99%; margin-left: auto; margin-right: auto"
                        border="0">
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="DinLabel" runat="server" Text="Director identification number of key managerial personnel or director"></asp:Literal>
                                <span style="color: Red">*</span>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:DropDownList ID="DirectorIdentificationNumberOfDirector" runat="server" ToolTip="Should be valid DIN. DIN entered in repetitive tuple elements should be unique."
                                    AutoPostBack="true" Style="width: 250px;" OnSelectedIndexChanged="DirectorIdentificationNumberOfDirector_SelectedIndexChanged">
                                </asp:DropDownList>
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" Display="None"
                                    InitialValue="0" ErrorMessage="Please select DIN." ControlToValidate="DirectorIdentificationNumberOfDirector"
                                    SetFocusOnError="true"></asp:RequiredFieldValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="RequiredFieldValidator1">
                                </cc1:ValidatorCalloutExtender>
                            </td>
                        </tr>
                         <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltNameofDir" runat="server" Text="Name of key managerial personnel or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="NameofDirector" runat="server" ToolTip="Name should be based on DIN in any order"
                                    Enabled="false" MaxLength="512"></asp:TextBox>
                            </td>
                        </tr>
                         <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltPan" runat="server" Text="Permanent account number of key managerial personnel or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="txtPAN" runat="server" Enabled="false" MaxLength="512" ToolTip="It should be a valid PAN as per the income tax PAN format. PAN should be associated with Company."></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltDOB" runat="server" Text="Date of birth of key managerial personnel or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="DateOfBirthOfDirector" runat="server" Enabled="false" MaxLength="12"
                                    Style="width: 160px;" ToolTip="Should be less than system date. Difference between this date and system date should be greater than or equal to 18 years."></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltDesignation" runat="server" Text="Designation of key managerial personnel or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="DesignationOfDirector" runat="server" Enabled="false" MaxLength="512"
                                    ToolTip="KMP should be associated with the company during the reporting period."></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltQulification" runat="server" Text="Qualification of key managerial personnel or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="QualificationofDirector" runat="server" Enabled="false" MaxLength="512"></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltShares" runat="server" Text="Shares held by Key managerial personnel or director"></asp:Literal>
                                <span style="color: Red">*</span>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="SharesHeldByKeyManagerialPersonnelOrDirector" runat="server" Style="text-align: right"
                                    EnableTheming="false" MaxLength="20" ToolTip="Should be greater than or equal to zero"></asp:TextBox>
                                <asp:ImageButton ID="ImgShares" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="'Shares held by Key managerial personnel or director"
                                    OnClick="ImgShares_Click" />
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender10" runat="server" TargetControlID="SharesHeldByKeyManagerialPersonnelOrDirector"
                                    FilterType="Numbers">
                                </cc1:FilteredTextBoxExtender>
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="SharesHeldByKeyManagerialPersonnelOrDirector"
                                    ErrorMessage="'Shares held by Key managerial personnel or director cannot be blank."
                                    Display="None"></asp:RequiredFieldValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender11" runat="server" PopupPosition="Left"
                                    TargetControlID="RequiredFieldValidator2" Enabled="true">
                                </cc1:ValidatorCalloutExtender>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltSalary" runat="server" Text="Salary key managerial personnel  or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="SalaryKeyManagerialPersonnelOrDirector" runat="server" Style="text-align: right"
                                    MaxLength="23" onblur="return FillAllControl();" EnableTheming="false"></asp:TextBox>
                                <asp:ImageButton ID="ImageButton1" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Salary key managerial personnel  or director"
                                    OnClick="imgFootnote_Click" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ErrorMessage="Please enter valid Total salary to director."
                                    ControlToValidate="SalaryKeyManagerialPersonnelOrDirector" SetFocusOnError="true"
                                    Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender9" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator3">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="filetr" runat="server" TargetControlID="SalaryKeyManagerialPersonnelOrDirector"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltPrequistes" runat="server" Text="Perquisites key managerial personnel or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="PerquisitesKeyManagerialPersonnelOrDirector" runat="server" Style="text-align: right"
                                    MaxLength="23" onblur="return FillAllControl();" EnableTheming="false"></asp:TextBox>
                                <asp:ImageButton ID="ImageButton4" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Perquisites key managerial personnel  or director"
                                    OnClick="imgFootnote_Click" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ErrorMessage="Please enter valid Perquisites key managerial personnel or director."
                                    ControlToValidate="PerquisitesKeyManagerialPersonnelOrDirector" SetFocusOnError="true"
                                    Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator4">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender3" runat="server" TargetControlID="PerquisitesKeyManagerialPersonnelOrDirector"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".-">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                            <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltProfitsInLieuOfSalary" runat="server" Text="Profits in lieu of salary key managerial personnel  or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector" runat="server"
                                    Style="text-align: right" MaxLength="23" onblur="return FillAllControl();" EnableTheming="false"></asp:TextBox>
                                <asp:ImageButton ID="ImageButton2" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Profits in lieu of salary key managerial personnel  or director"
                                    OnClick="imgFootnote_Click" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ErrorMessage="Please enter valid Profits in lieu of salary key managerial personnel or director."
                                    ControlToValidate="ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector" SetFocusOnError="true"
                                    Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator1">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                           <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltGrossSalary" runat="server" Text="Gross salary to key managerial personnel or director"></asp:Literal> <span style="color: Red">*</span>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="GrosssalaryToKeyManagerialPersonnelOrDirector" runat="server" EnableTheming="false"
                                    Style="text-align: right" OnKeyDown="return disableAllkey(event);" CssClass="formfieldsReadonly"
                                    MaxLength="20" ToolTip="Should be greater than or equal to zero. Salary should be Mandatory if key managerial personnel or director details are entered."></asp:TextBox>
                                <asp:ImageButton ID="ImageButton3" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Gross salary to key managerial personnel  or director"
                                    OnClick="imgFootnote_Click" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="GrosssalaryToKeyManagerialPersonnelOrDirector"
                                    ErrorMessage="Gross Salary key managerial personnel  or director cannot be blank."
                                    Display="None"></asp:RequiredFieldValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" PopupPosition="Left"
                                    TargetControlID="RequiredFieldValidator3" Enabled="true">
                                </cc1:ValidatorCalloutExtender>
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ErrorMessage="Please enter valid Gross salary to key managerial personnel or director."
                                    ControlToValidate="GrosssalaryToKeyManagerialPersonnelOrDirector" SetFocusOnError="true"
                                    Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender12" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator2">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="GrosssalaryToKeyManagerialPersonnelOrDirector"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltSittingFees" runat="server" Text="Sitting fees key managerial personnel  or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="SittingFeesKeyManagerialPersonnelOrDirector" runat="server" Style="text-align: right"
                                    MaxLength="23" onkeyup="FillAllControl();" EnableTheming="false"></asp:TextBox>
                                <asp:ImageButton ID="ImageButton6" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Sitting fees key managerial personnel  or director"
                                    OnClick="imgFootnote_Click" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator6" runat="server" ErrorMessage="Please enter valid Sitting Fees for key managerial personnel or director."
                                    ControlToValidate="SittingFeesKeyManagerialPersonnelOrDirector" SetFocusOnError="true"
                                    Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator6">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender5" runat="server" TargetControlID="SittingFeesKeyManagerialPersonnelOrDirector"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltStock" runat="server" Text="Stock Option key managerial personnel  or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="StockOptionKeyManagerialPersonnelOrDirector" runat="server" Style="text-align: right"
                                    MaxLength="23" onkeyup="FillAllControl();" EnableTheming="false"></asp:TextBox>
                                <asp:ImageButton ID="ImageButton7" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Stock Option key managerial personnel  or director"
                                    OnClick="imgFootnote_Click" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator7" runat="server" ErrorMessage="Please enter valid Stock Option key managerial personnel or director."
                                    ControlToValidate="StockOptionKeyManagerialPersonnelOrDirector" SetFocusOnError="true"
                                    Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator7">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender6" runat="server" TargetControlID="StockOptionKeyManagerialPersonnelOrDirector"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".-">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltSweatEquity" runat="server" Text="Sweat equity key managerial personnel or director"></asp:Literal>
                            </td>
                           
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="SweatEquityKeyManagerialPersonnelOrDirector" runat="server" Style="text-align: right"
                                    MaxLength="23" onkeyup="FillAllControl();" EnableTheming="false"></asp:TextBox>
                                <asp:ImageButton ID="ImageButton8" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Sweat equity key managerial personnel  or director"
                                    OnClick="imgFootnote_Click" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator8" runat="server" ErrorMessage="Please enter valid Sweat equity key managerial personnel or director."
                                    ControlToValidate="SweatEquityKeyManagerialPersonnelOrDirector" SetFocusOnError="true"
                                    Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"> ></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator8">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender7" runat="server" TargetControlID="SweatEquityKeyManagerialPersonnelOrDirector"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                          <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltCommission" runat="server" Text="Commission as percentage of profit key managerial personnel or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector" runat="server"
                                    Style="text-align: right" MaxLength="23" ToolTip="Should be greater than or equal to zero (if entered)"
                                    onblur="return FillAllControl();" EnableTheming="false"></asp:TextBox>
                                <asp:ImageButton ID="ImageButton5" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Commission as percentage of profit key managerial personnel  or director"
                                    OnClick="imgFootnote_Click" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ErrorMessage="Please enter valid Commission as percentage of profit key managerial personnel or director."
                                    ControlToValidate="CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector"
                                    SetFocusOnError="true" Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator5">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender4" runat="server" TargetControlID="CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                         <tr>
                            <td class="formtxt">
                                <asp:Literal ID="Literal1" runat="server" Text="Other commission key managerial personnel  or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="OtherCommissionKeyManagerialPersonnelOrDirector" runat="server" Style="text-align: right"
                                    MaxLength="23" onkeyup="FillAllControl();" EnableTheming="false"></asp:TextBox>
                                <asp:ImageButton ID="ImageButton12" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Other commission key managerial personnel  or director"
                                    OnClick="imgFootnote_Click" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator12" runat="server" ErrorMessage="Please enter valid Other commission key managerial personnel or director."
                                    ControlToValidate="OtherCommissionKeyManagerialPersonnelOrDirector" SetFocusOnError="true"
                                    Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender14" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator12">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender12" runat="server" TargetControlID="OtherCommissionKeyManagerialPersonnelOrDirector"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                         <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltOtherCompensation" runat="server" Text="Other compensation key managerial personnel or director"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="OtherCompensationKeyManagerialPersonnelOrDirector" runat="server"
                                    Style="text-align: right" MaxLength="23" onkeyup="FillAllControl();" EnableTheming="false"></asp:TextBox>
                                <asp:ImageButton ID="ImageButton9" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Other compensation key managerial personnel  or director"
                                    OnClick="imgFootnote_Click" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator9" runat="server" ErrorMessage="Please enter valid Other compensation key managerial personnel or director."
                                    ControlToValidate="OtherCompensationKeyManagerialPersonnelOrDirector" SetFocusOnError="true"
                                    Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender8" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator9">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender8" runat="server" TargetControlID="OtherCompensationKeyManagerialPersonnelOrDirector"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltDirRem" runat="server" Text="Total key managerial personnel or director remuneration"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="KeyManagerialPersonnelOrDirectorRemuneration" runat="server" Style="text-align: right"
                                    MaxLength="23" OnKeyDown="return disableAllkey(event);" CssClass="formfieldsReadonly"
                                    EnableTheming="false"></asp:TextBox>
                                <asp:ImageButton ID="ImageButton10" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Total key managerial personnel or director remuneration"
                                    OnClick="imgFootnote_Click" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator10" runat="server" ErrorMessage="Please enter valid Total key managerial personnel or director remuneration."
                                    ControlToValidate="KeyManagerialPersonnelOrDirectorRemuneration" SetFocusOnError="true"
                                    Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender10" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator10">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender9" runat="server" TargetControlID="KeyManagerialPersonnelOrDirectorRemuneration"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                         <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltceiling" runat="server" Text="Ceiling as per act key managerial personnel or director remuneration"></asp:Literal>
                            </td>
                            <td colspan="2" width="56%" align="left">
                                <asp:TextBox ID="CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration" runat="server"
                                    Style="text-align: right" MaxLength="23" onkeyup="FillAllControl();" EnableTheming="false"></asp:TextBox>
                                <asp:ImageButton ID="ImageButton11" runat="server" Style="cursor: pointer; width: 16px;"
                                    ImageUrl="~/Images/tooltip.png" Visible="true" CommandArgument="Ceiling as per act key managerial personnel  or director remuneration"
                                    OnClick="imgFootnote_Click" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator11" runat="server" ErrorMessage="Please enter valid Ceiling as per act key managerial personnel  or director remuneration."
                                    ControlToValidate="CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration"
                                    SetFocusOnError="true" Display="None" Enabled="true" ValidationExpression="^(-)?\d+(\.\d{1,2})?$"></asp:RegularExpressionValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender13" runat="server" Enabled="true"
                                    TargetControlID="RegularExpressionValidator11">
                                </cc1:ValidatorCalloutExtender>
                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender11" runat="server" TargetControlID="CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration"
                                    FilterType="Custom, Numbers" FilterMode="ValidChars" ValidChars=".">
                                </cc1:FilteredTextBoxExtender>
                            </td>
                        </tr>
                        <tr>
                            <td align="center" colspan="3">
                                <asp:Button ID="btnSave" runat="server" CausesValidation="true" Text="Save" OnClientClick="return SYBusinessRulesValidations();"
                                    OnClick="btnSave_Click" />
                                <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                                <asp:Button ID="btnDelete" runat="server" OnClientClick="return window.confirm('Are you sure you want to Delete?');"
                                    Text="Delete" Visible="false" OnClick="btnDelete_Click" />
                                <asp:Button ID="btnCancel" runat="server" CausesValidation="false" Text="Cancel" OnClick="btnCancel_Click" />
                            </td>
                        </tr>
                    </table>
                </asp:Panel>
                <asp:HiddenField ID="hfMasterInfo" runat="server" Value="" />
                <asp:HiddenField ID="FormIdField" runat="server" Value="300701" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
