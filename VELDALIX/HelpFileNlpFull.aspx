<%@ Page Language="C#" AutoEventWireup="true" Inherits="HelpFileNlpFull" Theme="skinfile" EnableEventValidation="false" ViewStateEncryptionMode="Always" %>


<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>Help File</title>
    <link href="css/exbac.css" type="text/css" rel="stylesheet" />
    <link href="css/LocationStyle.css" rel="Stylesheet" type="text/css" />
    <script src="Script/jquery.js" type="text/javascript"></script>
    <script type="text/javascript">
        $(document).ready(function () {
            //USE THIS CHECK ON CLICK "ACCEPT AND CONTINUE"
            if (window.location != window.parent.location) {
                parent.window.Hide();
                parent.window.popProgressbarhide();

            }
            else {

            }


        });
    </script>
    <style type="text/css">
        .style1
        {
            width: 5px;
        }
    </style>
</head>
<body>
    <form id="form1" runat="server">
  <a name="Start">
  </a>
  <DIV  style="width:100%; height:50px; background:#06525F; color:White; vertical-align: middle; font-size:16px;">
        <table  cellpadding="3">
       <tr>
       <td align=right valign="middle" style="width:20px;">
        <IMG alt="XBRL" src="images/xbrl_123.jpg" width="50px">
      
      <td align="left" style="color:White;">
        &nbsp;<span style="font-size:32px; font-weight:bold;">dalsaNex </span><span style="font-size:8px;font-weight:lighter">(powered by)</span><br />
        &nbsp;XBRL | GALNELIO Softwares
      </td>
      </tr>
      </table>
      </DIV>
      
  <DIV style="font-family: Calibri,Arial,sans-serif"  >
      <table style="font-size:15px">
      <tr colspan=1>
      <td ></td>
      
      
      <tr ><td >&nbsp;</td></tr>
      
      <tr >
      <td class="style1">
      </td>
      <td Colspan=7 >
      
      <table  style="background: #87CEFA;" width="100%">
      <tr>
      
      <td align="left" id="TblFields" 
      class="Label" style="color:Black; font-size:20px; font-weight: bold; border: 1px">
      <img src="Images/info.jpg"  Width="25px" Height ="25px">

        What Is New?
      </td>
      </tr>
      </table>
      </td>
      
      <td >&nbsp;</td>
      </tr>
      
      <tr >
      <td class="style1">
      </td>
      <td ColSpan=7 Height="33" align="justify" style="padding-left:0px;padding-right:0px">
     
                     
      <BLOCKQUOTE dir=ltr style="MARGIN-RIGHT: 0px" >
      <OL>
      <LI ><FONT face=Calibri color=#365f91 size=3>The new version of <B> dalsaNex </B> &ndash;the most popular XBRL software in India comes with different innovative features for your convenience.</FONT> 
      <LI dir=ltr style="PADDING-BOTTOM: 20px; PADDING-LEFT: 0px; MARGIN-RIGHT: 0px; PADDING-RIGHT: 20px"> <FONT face=Calibri color=#365f91 size=3 ><B> dalsaNex 2.0.6.0 </B> covers the complete XBRL Process cycle from Basic XBRL Details setup to Generation and Validation of XBRL Documents</FONT></LI>
     <LI dir=ltr style="PADDING-BOTTOM: 20px; PADDING-LEFT: 0px; MARGIN-RIGHT: 0px; PADDING-RIGHT: 20px"> <FONT face=Calibri color=#365f91 size=3 > Reports can also be viewed in <B> PDF </B> and <B> XLSX </B>formats . </FONT></LI>
      <LI dir=ltr style="PADDING-BOTTOM: 20px; PADDING-LEFT: 0px; MARGIN-RIGHT: 0px; PADDING-RIGHT: 20px"> <FONT face=Calibri color=#365f91 size=3 >  The generation and validation process is much <B> more robust and faster </B> than before.</FONT> </LI>
    <LI dir=ltr style="PADDING-BOTTOM: 20px; PADDING-LEFT: 0px; MARGIN-RIGHT: 0px; PADDING-RIGHT: 20px"> <FONT face=Calibri color=#365f91 size=3 >  A <B> Downloads</B> folder containing important utilities and documents is now available. </FONT></LI>
    <LI dir=ltr style="PADDING-BOTTOM: 20px; PADDING-LEFT: 0px; MARGIN-RIGHT: 0px; PADDING-RIGHT: 20px"> <FONT face=Calibri color=#365f91 size=3 > The latest Version of <B> Adobe Reader </B> should be available in your Computer for viewing dalsaNex or MCA Reports in <B>PDF format </B>.You can download the latest version of Adobe Reader </FONT> <a href="https://get.adobe.com/reader/" target="_blank"> Here</a>. </LI>
     <LI dir=ltr style="PADDING-BOTTOM: 20px; PADDING-LEFT: 0px; MARGIN-RIGHT: 0px; PADDING-RIGHT: 20px"> <FONT face=Calibri color=#365f91 size=3 >  The latest version of <B> MS Excel </B> pertaining to the version of your computer should be installed for viewing dalsaNex / MCA Reports in XLSX format.</FONT></LI>
      <LI dir=ltr style="PADDING-BOTTOM: 20px; PADDING-LEFT: 0px; MARGIN-RIGHT: 0px; PADDING-RIGHT: 20px"> <FONT face=Calibri color=#365f91 size=3 >Other new features of dalsaNex are available in the "Help file" in the Setup stage</FONT>.
      </LI></OL><br /></BLOCKQUOTE>
      <br />
      <tr>
      <td align="left" style=" border-bottom: none; border-left: none; border-right: none; border-top: none" valign="top">    
      <input type="button" value="Close" ID="btnClose" onclick="Javascript:parent.document.location.href = &#39;MainMenu.aspx&#39;" Style="background: #4cffaff; padding: 4px 10px; width: 149px; height:35px; border: 0.5px solid #000; font-weight: bold; color:#005580; font-family: Calibri; font-size: 16px;cursor:pointer" />
      </td>
      <td >&nbsp;</td>
      
      </tr>
      </table>
      </DIV>

  <div id="Div1" style="padding: 0 0;font-family: Calibri,Arial,sans-serif; font-weight: bold; text-align: center;">
        <hr width="100%" color="#D3D3D3" size="2px" />
        <span style="color:#005580; padding-right:50px">Copyright &copy; GALNELIO Softwares 2018</span>

    </div>
   </form>
</body>
</html>
