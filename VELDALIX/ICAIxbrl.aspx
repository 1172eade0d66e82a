<%@ Page Title="" Language="C#" MasterPageFile="~/MasterPage.master"  AutoEventWireup="true" 
Inherits="ICAIxbrl" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    <table width="100%" id="tblMain" border="0">
        <tr> 
            <td id="tcLoginPage">
                <table id="tblSingupMaster">
                    <tr>
                        <td>
                            <table>
                                <tr>
                                    <td align="left">
                                        <asp:RadioButton ID="rbSaaS" runat="server" AutoPostBack="true" 
                                            oncheckedchanged="rbSaaS_CheckedChanged" Text="Software as a Services" 
                                            GroupName="Singup" />
                                    </td>
                                </tr>
                                <tr id="trSaasFeatures" visible="true" runat="server">
                                    <td colspan="3" style="width: 98%">
                                        <table class="tblSignIn" width="80%" cellpadding="4" cellspacing="0">
                                            <tr>
                                                <td style="width: 5%">&nbsp;</td>
                                                <td> <!--SaasFeatures goes here -->
                                                    <ul><li style="font-size:medium;">No Software Installation required</li>
                                                    <li style="font-size:medium;">No IT Infrastructure & </br>maintenance cost.</li>
                                                    <li style="font-size:medium;">Economic Pay per Use model</li>
                                                    <li style="font-size:medium;">All time updated software </li>
                                                    <li style="font-size:medium;">Faster roll out</li>
                                                    <li style="font-size:medium;">Disaster recovery with backup</li>
                                                    <li style="font-size:medium;">More than one user can work simultaneously</li>
                                                    <li style="font-size:medium;">More than one user can work simultaneously</li>
                                                    <li style="font-size:medium;">More than one user can work simultaneously</li>
                                                    <li style="font-size:medium;">More than one user can work simultaneously</li>
                                                    </ul>
                                                </td>
                                            </tr>
                                        </table>
                                    </td>
                                </tr>
                                <tr id="trSignup" visible="false" runat="server">
                                    <td>
                                    </td>
                                    <td colspan="2">
                                        <asp:HyperLink ID="hyLogin" runat="server" Text="Already User Sign In" 
                                            NavigateUrl="~/Index.aspx"></asp:HyperLink>
                                    </td>
                                </tr>
                                <tr>
                                    <td align="left">
                                        <asp:RadioButton ID="rbPremise" runat="server" AutoPostBack="true" 
                                            oncheckedchanged="rbPremise_CheckedChanged" 
                                            Text="On Premise Installation EVROTEC-XBRL Software" 
                                            GroupName="Singup" />
                                    </td>
                                </tr>
                                <tr id="trPremisefeatures" visible="true" runat="server">
                                    <td colspan="3" style="width: 98%">
                                         <table class="tblSignIn" width="80%" cellpadding="4" cellspacing="0">
                                            <tr>
                                                <td style="width: 5%">&nbsp;</td>
                                                <td> <!--PremiseFeatures goes here -->
                                                   <ul><li style="font-size:medium;">Assured Security for Data transfer.</li>
                                                    <li style="font-size:medium;">Critically important documents of Firm </br>and Clients remain safe 
                                                        and otherwise should.</li>
                                                    <li style="font-size:medium;">Internally managed Security protocols </br>by the Software Architecture</li>
                                                    <li style="font-size:medium;">Owner Purchase once and use always software</li>
                                                 </ul>
                                                </td>
                                            </tr>
                                        </table>
                                    </td>
                                </tr>
                                <tr id="trDownload" visible="false" runat="server">
                                    <td colspan="3">
                                        <table class="tblSignIn" width="80%" cellpadding="4" cellspacing="0">
                                            <tr>
                                                <td style="width: 5%">&nbsp;</td>
                                                <td>
                                                    <ul>
                                            <span style="font:9px;">
                                                                
                                                Dear customer your Payment process is over and we wish to send the
                                                    EVROTEC-XBRL CD by courier for the ease of installation. 
                                                 <br />                                                    
                                                Please provide the delivery address for the courier in the Registrtaion form
                                                    or CLICK below on the answer yes button below for the delivery of the CD
                                                    at your Firm address. The CD will be delivered within 1 week at your Firm 
                                                    address provided during the sign up process. If you would like to change 
                                                    the shipping address please email us at support@company.example or call 011 
                                                    55501234/55505678 and give your shipping address and the software CD will 
                                                    be send to the shipping address given by you</li>
                                                </span>
                                                  <asp:CheckBox ID="chkshippingreq" runat="server" 
                                                        Text="I want the delivery of software CD at my Firm address." />
                                                    
                                                </td>
                                            </tr>
                                        </table>
                                    </td>
                                </tr>
                                <tr id="trCdKey" visible="false" runat="server">
                                    <td colspan="3">
                                        <table class="tblSignIn" width="80%" cellpadding="4" cellspacing="0">
                                            <tr>
                                                <td style="width: 5%">&nbsp;</td>
                                                <td>
                                                    <ul>
                                            Congratulations, <br />
                                                <span style="font:9px;">

                                                Your company has been successfully signed up for the EVROTEC-XBRL software <br />
                                                    CDKEY= <asp:Label ID="lblCDkey" runat="server"></asp:Label> <br />
                                                    LICSERVERIP= <asp:Label ID="lblLicKey" runat="server"></asp:Label><br />
                                                    The EVROTEC-XBRL software and the manual can be <asp:HyperLink ID="hyDownload" 
                                                        runat="server" Visible="false" Target="_blank"></asp:HyperLink>
                                                </td>
                                            </tr>
                                        </table>
                                    </td>
                                </tr>
                            </table>
                        </td>
                    </tr>
                    <tr>
                        <td style="width:98%" align="center">
                            <asp:Button SkinID="BtnNew" ID="btnNext" runat="server" 
                                Text="Next" onclick="btnNext_Click" 
                                OnClientClick="aspnetForm.target = '_blank';"/>
                            <asp:Button SkinID="BtnNew" ID="btnCancel" runat="server" Text="Cancel" 
                                onclick="btnCancel_Click" CausesValidation="false"/>
                        </td>
                    </tr>
                </table>
                <br />
            </td>
        </tr>
    </table>
</asp:Content>
