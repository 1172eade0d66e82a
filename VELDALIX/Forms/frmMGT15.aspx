<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_frmMGT15" EnableEventValidation="false" Theme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="asp" %>
<%@Register Src="~/CONTROLS/txtDate.ascx" TagName="txtDate" TagPrefix="uc1" %>
<asp:Content ID="cnt2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        function validation() {



            if (document.getElementById("<%=txtAGMDate.ClientID %>").value.trim() == '') {

                alert("Please select 'AGM Date'");
                document.getElementById("<%=txtAGMDate.ClientID %>").focus()
                return false;
            }
            if (document.getElementById("<%=txtStartTime.ClientID %>").value.trim() == '' || document.getElementById("<%=txtStartTime.ClientID %>").value == 'HH:MM:SS') {

                alert("Please enter 'Start Time'");
                document.getElementById("<%=txtStartTime.ClientID %>").focus()
                return false;
            }
            if (document.getElementById("<%=txtEndTime.ClientID %>").value.trim() == '' || document.getElementById("<%=txtEndTime.ClientID %>").value == 'HH:MM:SS') {

                alert("Please enter 'End Time'");
                document.getElementById("<%=txtEndTime.ClientID %>").focus()
                return false;
            }
            var s1 = document.getElementById("<%=txtStartTime.ClientID %>").value.split(':')[0];
            var s2 = document.getElementById("<%=txtStartTime.ClientID %>").value.split(':')[1];
            var s3 = document.getElementById("<%=txtStartTime.ClientID %>").value.split(':')[2];
            var e1 = document.getElementById("<%=txtEndTime.ClientID %>").value.split(':')[0];
            var e2 = document.getElementById("<%=txtEndTime.ClientID %>").value.split(':')[1];
            var e3 = document.getElementById("<%=txtEndTime.ClientID %>");
            if (s1 > e1) {
                alert('Start time should not be greater than End time');
                document.getElementById("<%=txtEndTime.ClientID %>").focus();
                return false;
            }

            if (document.getElementById("<%=txtMeetingVenue.ClientID %>").value.trim() == '') {

                alert("Please enter 'Meeting Venue'");
                document.getElementById("<%=txtMeetingVenue.ClientID %>").focus();
                return false;
            }
            if (document.getElementById("<%=rdbYesChairmanAppointed.ClientID %>").checked == true) {

                if (document.getElementById("<%=txtChairmanName.ClientID %>").value.trim() == '') {

                    alert("Please enter 'Chairman Name'");
                    document.getElementById("<%=txtChairmanName.ClientID %>").focus()
                    return false;
                }
            }
            if (document.getElementById("<%=txtNoOfMembersAttended.ClientID %>").value.trim() == '') {

                alert("Please enter 'No. Of Members Attended'");
                document.getElementById("<%=txtNoOfMembersAttended.ClientID %>").focus()
                return false;
            }
            if (document.getElementById("<%=txtTransactedBusiness.ClientID %>").value.trim() == '') {

                alert("Please enter 'Transacted Business & Result'");
                document.getElementById("<%=txtTransactedBusiness.ClientID %>").focus()
                return false;
            }

            if (document.getElementById("<%=txtAdjournParticulars.ClientID %>").value.trim() == '') {

                alert("Please enter 'Adjournment Particulars'");
                document.getElementById("<%=txtAdjournParticulars.ClientID %>").focus()
                return false;
            }
            if (document.getElementById("<%=txtPostponementParticulars.ClientID %>").value.trim() == '') {

                alert("Please enter 'Postponement Particulars'");
                document.getElementById("<%=txtPostponementParticulars.ClientID %>").focus()
                return false;
            }

            if (document.getElementById("<%=txtMeetingProceedingSummary.ClientID %>").value.trim() == '') {

                alert("Please enter 'Meeting Proceeding(Summary)'");
                document.getElementById("<%=txtMeetingProceedingSummary.ClientID %>").focus()
                return false;
            }

            if (document.getElementById("<%=txtConfirmation.ClientID %>").value.trim() == '') {

                alert("Please enter 'Confirmation'");
                document.getElementById("<%=txtConfirmation.ClientID %>").focus()
                return false;
            }

            if (document.getElementById("<%=ddlDesignation.ClientID %>").selectedIndex == 0) {

                alert("Please select 'Designation'");
                document.getElementById("<%=ddlDesignation.ClientID %>").focus()
                return false;
            }

            if (document.getElementById("<%=txtDin.ClientID %>").value.trim() == '') {

                alert("Please enter 'DIN /PAN /MEMBERSHIP No.'");
                document.getElementById("<%=txtDin.ClientID %>").focus()
                return false;
            }

            if (document.getElementById("<%=txtTransactedBusiness.ClientID %>").value.length > 500) {

                alert("'Transacted Business & Result' field should not exceed 500 characters.");
                document.getElementById("<%=txtTransactedBusiness.ClientID %>").focus()
                return false;
            }

            if (document.getElementById("<%=txtAdjournParticulars.ClientID %>").value.length > 500) {

                alert("'Adjournment Particulars' field should not exceed 500 characters.");
                document.getElementById("<%=txtAdjournParticulars.ClientID %>").focus()
                return false;
            }

            if (document.getElementById("<%=txtPostponementParticulars.ClientID %>").value.length > 500) {

                alert("'Postponement Particulars' field should not exceed 500 characters.");
                document.getElementById("<%=txtPostponementParticulars.ClientID %>").focus()
                return false;
            }

            if (document.getElementById("<%=txtOthers.ClientID %>").value.length > 500) {

                alert("'Others' field should not exceed 500 characters.");
                document.getElementById("<%=txtOthers.ClientID %>").focus()
                return false;
            }


            if (document.getElementById("<%=txtMeetingProceedingSummary.ClientID %>").value.length > 500) {

                alert("'Meeting Proceeding(Summary)' field should not exceed 500 characters.");
                document.getElementById("<%=txtMeetingProceedingSummary.ClientID %>").focus()
                return false;
            }

            if (document.getElementById("<%=txtConfirmation.ClientID %>").value.length > 500) {

                alert("'Confirmation' field should not exceed 500 characters.");
                document.getElementById("<%=txtConfirmation.ClientID %>").focus()
                return false;
            }

        } //fun
        function getWeektDay() {

            var dd = new Date();
            if (document.getElementById("<%=txtAGMDate.ClientID %>").value != "") {
                var dates = document.getElementById("<%=txtAGMDate.ClientID %>").value.replace('-', '/');
                var month = months.indexOf(txtAGMDate.substr(3, 3));
                var txtAGMDate = document.getElementById("<%=txtAGMDate.ClientID %>").value;
                var day = Dates.indexOf(txtAGMDate.substr(0, 2));
                document.getElementById("<%=txtAGMDay.ClientID %>").value = day;
                if (day == 'Sunday') {
                    alert('It is national holiday please select another day');
                }
            }
            else {
                document.getElementById("<%=txtAGMDay.ClientID %>").value = '';
                return false;
            }
        }

        function checkDesignation() {

            if (document.getElementById("<%=rdbYesChairmanAppointed.ClientID %>").checked == true) {

                document.getElementById("<%=txtChairmanName.ClientID %>").disabled = false;
            }
            else {
                document.getElementById("<%=txtChairmanName.ClientID %>").value = '';
                document.getElementById("<%=txtChairmanName.ClientID %>").disabled = true;
            }


            if (document.getElementById("<%=ddlDesignation.ClientID %>").selectedIndex == 0) {
                document.getElementById("<%=txtDin.ClientID %>").disabled = true;
                document.getElementById("<%=txtDin.ClientID %>").value = '';
            }
            else {
                document.getElementById("<%=txtDin.ClientID %>").disabled = false;
                document.getElementById("<%=txtDin.ClientID %>").value = '';
            }
        }
        function membervalidation() {

            if (document.getElementById("<%=txtDin.ClientID %>").value != '') {

                if (document.getElementById("<%=ddlDesignation.ClientID %>").selectedIndex == 1) {
                    var x = document.getElementById("<%=txtDin.ClientID %>").value
                    var reg = /^[0-9]{8}$/

                    if (!x.match(reg)) {
                        alert("Please enter valid format of 'DIN'");
                        document.getElementById("<%=txtDin.ClientID %>").focus();
                        document.getElementById("<%=txtDin.ClientID %>").value = '';
                    }
                }
                if (document.getElementById("<%=ddlDesignation.ClientID %>").selectedIndex == 3) {
                    var x = document.getElementById("<%=txtDin.ClientID %>").value
                    var reg = /^[A-Z]{5}[0-9]{4}[A-Z]{1}$/
                    if (!x.match(reg)) {
                        alert("Please enter valid format of 'PAN'");
                        document.getElementById("<%=ddlDesignation.ClientID %>").focus();
                        document.getElementById("<%=txtDin.ClientID %>").focus();
                        document.getElementById("<%=txtDin.ClientID %>").value = '';
                    }
                }
                if (document.getElementById("<%=ddlDesignation.ClientID %>").selectedIndex == 2 || document.getElementById("<%=ddlDesignation.ClientID %>").selectedIndex == 4 || document.getElementById("<%=ddlDesignation.ClientID %>").selectedIndex == 5) {
                    var x = document.getElementById("<%=txtDin.ClientID %>").value
                    var reg = /^ACS[0-9]{5}$/
                    if (!x.match(reg)) {
                        alert("Please enter valid format of membership Number");
                        document.getElementById("<%=ddlDesignation.ClientID %>").focus();
                        document.getElementById("<%=txtDin.ClientID %>").focus();
                        document.getElementById("<%=txtDin.ClientID %>").value = '';
                    }
                }
            }
        }             
    </script>
    <div>
        <div>
            <asp:UpdatePanel ID="up1" runat="server">
                <ContentTemplate>
                    <table width="100%" border="0" cellpadding="0" cellspacing="0">
                        <tr>
                            <td align="left" valign="top" class="pageheading">
                                <asp:Label ID="lblHeading" runat="server" Text="Report on AGM[Form MGT-15]"></asp:Label>
                                <hr style="width: 100%" />
                            </td>
                        </tr>
                        <tr id="trError" runat="server" visible="false" class="heading">
                            <td colspan="2" align="left">
                                <asp:Label ID="lblMessage" runat="server" Style="font-weight: bold; color: Red"></asp:Label>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small" style="width: 35%" align="left" valign="top">
                                <b>AGM Date </b>
                            </td>
                            <td align="left" valign="top">
                                <asp:TextBox ID="txtAGMDate" runat="server" onblur="CheckDate(this);" onchange="CheckDate(this),getWeektDay();"
                                    onkeypress="checkDateEnter(event);"></asp:TextBox>
                                <asp:Image ID="Image1" runat="server" Style="cursor: pointer" ImageUrl="~/Images/calendar.gif" />&nbsp;
                                <asp:CalendarExtender ID="chooserSpan" runat="server" TargetControlID="txtAGMDate"
                                    PopupButtonID="Image1" Format="dd/MMM/yyyy">
                                </asp:CalendarExtender>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>AGM Day </b>
                            </td>
                            <td>
                                <asp:TextBox ID="txtAGMDay" runat="server"></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Start Time </b>
                            </td>
                            <td>
                                <asp:TextBox ID="txtStartTime" runat="server" MaxLength="8" onblur="timeformat(this)"
                                    onkeypress="return isTime(event, this)"></asp:TextBox>
                                <asp:TextBoxWatermarkExtender ID="txtwater" runat="server" Enabled="True" TargetControlID="txtStartTime"
                                    WatermarkText="HH:MM:SS" WatermarkCssClass="water">
                                </asp:TextBoxWatermarkExtender>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>End Time </b>
                            </td>
                            <td>
                                <asp:TextBox ID="txtEndTime" runat="server" MaxLength="8" onblur="timeformat(this)"
                                    onkeypress="return isTime(event, this)"></asp:TextBox>
                                <asp:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender1" runat="server" Enabled="True"
                                    TargetControlID="txtEndTime" WatermarkText="HH:MM:SS" WatermarkCssClass="water">
                                </asp:TextBoxWatermarkExtender>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Meeting Venue </b>
                            </td>
                            <td>
                                <asp:TextBox ID="txtMeetingVenue" runat="server" MaxLength="50"></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Is Chairman Appointed</b>
                            </td>
                            <td class="formtxt">
                                <asp:RadioButton ID="rdbYesChairmanAppointed" runat="server" Checked="True" Text="Yes"
                                    GroupName="b" AutoPostBack="True" OnCheckedChanged="rdbYesChairmanAppointed_CheckedChanged" />
                            </td>
                            <td class="formtxt">
                                <asp:RadioButton ID="rdbNoChairmanAppointed" runat="server" Text="No" GroupName="b"
                                    AutoPostBack="True" OnCheckedChanged="rdbNoChairmanAppointed_CheckedChanged" />
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Name of Chairman </b>
                            </td>
                            <td class="formtxt_small">
                                <asp:TextBox ID="txtChairmanName" runat="server" MaxLength="107"
                                    onBlur="return CheckAlphaNum(this);"></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Is Requisite Quorum</b>
                            </td>
                            <td class="formtxt">
                                <asp:RadioButton ID="rdbYesIsRequisiteQuorum" runat="server" Checked="True" Text="Yes"
                                    GroupName="a" />
                            </td>
                            <td class="formtxt">
                                <asp:RadioButton ID="rdbNoIsRequisiteQuorum" runat="server" Text="No" GroupName="a" />
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>No. of Members Attended </b>
                            </td>
                            <td>
                                <asp:TextBox ID="txtNoOfMembersAttended" runat="server" MaxLength="15" onkeypress="return onlynumber(event)"
                                    onblur="return checkzero(this)"></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Transacted Business &amp; Result </b>
                            </td>
                            <td class="formtxt_small">
                                <div>
                                    <asp:TextBox ID="txtTransactedBusiness" runat="server" MaxLength="500" TextMode="MultiLine"></asp:TextBox></div>
                                <div>
                                    (Not exceed 500 characters)</div>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Adjournment Particulars </b>
                            </td>
                            <td class="formtxt_small">
                                <div>
                                    <asp:TextBox ID="txtAdjournParticulars" runat="server" MaxLength="500" TextMode="MultiLine"></asp:TextBox></div>
                                <div>
                                    (Not exceed 500 characters)</div>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Postponement Particulars </b>
                            </td>
                            <td class="formtxt_small">
                                <div>
                                    <asp:TextBox ID="txtPostponementParticulars" runat="server" MaxLength="500" TextMode="MultiLine"></asp:TextBox></div>
                                <div>
                                    (Not exceed 500 characters)</div>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Others </b>
                            </td>
                            <td class="formtxt_small">
                                <asp:TextBox ID="txtOthers" runat="server" MaxLength="500" TextMode="MultiLine"></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Meeting Proceeding(Summary) </b>
                            </td>
                            <td class="formtxt_small">
                                <div>
                                    <asp:TextBox ID="txtMeetingProceedingSummary" runat="server" MaxLength="500" TextMode="MultiLine"
                                        EnableTheming="False"></asp:TextBox></div>
                                <div>
                                    (Not exceed 500 characters)</div>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Confirmation </b>
                            </td>
                            <td class="formtxt_small">
                                <div>
                                    <asp:TextBox ID="txtConfirmation" runat="server" MaxLength="500" TextMode="MultiLine"
                                        EnableTheming="False"></asp:TextBox></div>
                                <div>
                                    (Not exceed 500 characters)</div>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>Designation </b>
                            </td>
                            <td align="left">
                                <asp:DropDownList ID="ddlDesignation" runat="server" CssClass="_comboboxList" onchange="checkDesignation();">
                                    <asp:ListItem Selected="True" Text="Select One" Value="0"></asp:ListItem>
                                    <asp:ListItem Text="Director" Value="DIRT"></asp:ListItem>
                                    <asp:ListItem Text="Manager" Value="MANG"></asp:ListItem>
                                    <asp:ListItem Text="Company Secretary" Value="SCTY"></asp:ListItem>
                                    <asp:ListItem Text="CEO" Value="CEO"></asp:ListItem>
                                    <asp:ListItem Text="CFO" Value="CFO"></asp:ListItem>
                                </asp:DropDownList>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                                <b>DIN /PAN /MEMBERSHIP No. </b>
                            </td>
                            <td>
                                <asp:TextBox ID="txtDin" runat="server" MaxLength="10" onblur="membervalidation()" onkeyup="return upper(this)"></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt_small">
                            </td>
                            <td align="left">
                                <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" Text="Save" CssClass="bttnColor"
                                    Width="65px" OnClientClick="return validation();" ValidationGroup="BL" OnClick="btnSave_Click" />&nbsp;
                                <asp:Button ID="btnReport" runat="server" SkinID="BtnBlue" Text="Report" CssClass="bttnColor"
                                    Width="65px" CausesValidation="false" OnClick="btnReport_Click" /> &nbsp;
                                <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CssClass="bttnColor"
                                    Width="65px" CausesValidation="false" OnClick="btnReset_Click" />&nbsp;
                                <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CssClass="bttnColor"
                                    Width="65px" CausesValidation="false" OnClick="btnCancel_Click" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
    </div>
</asp:Content>
