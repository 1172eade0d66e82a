/*
 * Takes an uploaded .xml file, saves it under attachments, then walks every node and lists each
 * non-empty node value in a grid. Each row holds the value with the local name of the latest named
 * node and the last contextRef attribute seen. A missing file or a wrong extension shows a message
 * in tblMessage, while a save or parse failure redirects to the message page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.IO;

using System.Data.SqlClient; 

using System.IO.Compression;

public partial class Forms_FrmXmlViewer : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
     

    }

    protected void BtnView_Click(object sender, EventArgs e)
    {
        DataTable dt = new DataTable();

        LblError.Text = "";
        DataRow dr = null;
        string sFilePathName = "";
        // A missing posted file or a zero-length one produces the same "Select File" message.
        if (ofdAttachment1.PostedFile != null)
        {

            HttpPostedFile myFile = ofdAttachment1.PostedFile;
            int nFileLen = myFile.ContentLength;
          
            if (nFileLen > 0)
            {
                // The last four characters are upper-cased, so "report.xml" passes as ".XML".
                if (myFile.FileName.Substring(myFile.FileName.Length - 4, 4).ToUpper() != ".XML")
                {
                    tblMessage.Visible = true;
                    imgShowMessage.Src = "../Images/info.png";
                    LblError.Text = "Select XBRL File Only ";
                    return;
                }
                try
                {
                    string MapPath = Server.MapPath("~");
                    //Check attachment folder is exit,If not then create a folder named attachments

                    if (!Directory.Exists(MapPath + "/attachments"))
                    {
                        Directory.CreateDirectory(MapPath + "/attachments");
                    }

                    // GetFileName strips any client-side folder, so only the bare name is kept
                    // under attachments.
                    sFilePathName = Path.GetFileName(ofdAttachment1.PostedFile.FileName);
                    sFilePathName = "../attachments/" + sFilePathName;
                    ofdAttachment1.PostedFile.SaveAs(Server.MapPath(sFilePathName));
                }
                catch (Exception)
                {

                    Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
                    return;
                }
            }
            else
            {
                tblMessage.Visible = true;
                imgShowMessage.Src = "../Images/info.png";
                LblError.Text = "Select File";
                return;
            }


        }
        else
        {
            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/info.png";
            LblError.Text = "Select File";
            return;
        }
        dr = null;
        dt.Columns.Add("Year");
        dt.Columns.Add("Tag Name");
        dt.Columns.Add("Tag Value");
        string sTagName = "";
        string sContextRef = "";
        try
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities named in the file.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(Server.MapPath(sFilePathName));
            System.Xml.XmlNodeReader nodeReader = new System.Xml.XmlNodeReader(xmlDoc);
            while (nodeReader.Read())
            {
                dr = null;
                
                // Text nodes have an empty Name, so they keep the tag name set by the element
                // before them.
                if (nodeReader.Name != "" && nodeReader.NodeType != XmlNodeType.EndElement)
                {
                    sTagName = nodeReader.LocalName;

                    if (nodeReader.AttributeCount > 0)
                    {

                        // Every attribute is scanned and the last contextRef, matched in any case,
                        // is kept. MoveToElement puts the reader back on the element so the next
                        // Read continues normally.
                        for (int j = 1; j <= nodeReader.AttributeCount; j++)
                        {
                            nodeReader.MoveToAttribute(j - 1);
                            if (nodeReader.Name.ToLower() == "contextref")
                            {

                                sContextRef = nodeReader.Value;

                            }

                        }
                        nodeReader.MoveToElement();

                    }
                   
                  
                }

                if (nodeReader.Value != "")
                {
                   
                    dr = dt.NewRow();
                    // The Year column holds the contextRef value.
                    dr[0] = sContextRef;
                    // An 80-character tag name becomes its first 75 characters, a space, then the
                    // last 5, which lets the grid wrap it.
                    if (sTagName.Length > 75)
                    {
                        dr[1] = sTagName.Substring(0, 75) + " " + sTagName.Substring(75);
                    }
                    else
                    {
                        dr[1] = sTagName;
                    }

                    dr[2] = nodeReader.Value;
                }
              
                  // The values are reset after each emitted row so the next value does not reuse
                  // this tag or context.
                  if (nodeReader.Value != "")
                    {
                        sTagName = "";
                        sContextRef = "";
                    }
                    if (dr != null)
                    {
                        dt.Rows.Add(dr);
                    }

                    
              
                
            
            }
            Datagrid1.DataSource = dt.DefaultView;
            Datagrid1.DataBind();
            tblMessage.Visible = false;
        }
        catch (Exception)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("wrong XBRL file selected or Tag is not valid of this XBRL!"));
            return;
        }


    }
}
