using LorriFen.Core.UltimateHelper;
using ObjectLibrary.BusinessObjects;
using System;
using System.Net;
using System.Net.Mail;
using System.IO;

namespace LorriFen.Widgets.OutBoxWidgets.MessageCaster
{

    #region class EmailHelper
    /// <summary>
    /// This class is used to send emails
    /// </summary>
    public class EmailHelper
    {
        #region Methods

            #region SendEmail(OutBox outBox, EmailAccount emailAccount, ref Exception exception)
            /// <summary>
            /// This method send the email represented by an OutBox object
            /// </summary>
            public static bool SendEmail(OutBox outBox, EmailAccount emailAccount, ref Exception exception)
            {
                // initial value
                bool sentSuccessfully = false;

                // Any failure, such as a bad address, an unreadable image or an SMTP error, is
                // caught below. The method then returns false and hands the error back through the
                // ref parameter. If either argument is null it returns false and leaves the
                // exception untouched.
                // the Guid copy of the image and the message that holds it open
                string path = "";
                MailMessage msg = null;

                try
                {
                    // ensure the parameters are both valid
                    if ((outBox != null) && (emailAccount != null))
                    {
                        // locals
                        // Built from the Guid copy's file name with the dots removed, so
                        // "<guid>.png" gives the id "<guid>png", which the HTML references as
                        // cid:<guid>png.
                        string contentID = "";
                        string imageName = "";
                        string email = outBox.FromEmail;
                        // File.Exists returns false for a null, empty or missing ImagePath, so
                        // path stays empty and the mail goes out with no inline image.
                        string imagePath = outBox.ImagePath;
                        string fileExtension = "";
                        // Set only for the four extensions below, compared case-insensitively; any
                        // other file type is ignored and no copy is made.
                        bool hasImage = false;
                        
                        // if the image path file exists
                        if (File.Exists(imagePath))
                        {
                            // create a new FileInfo object
                            FileInfo fileInfo = new FileInfo(imagePath);
                            
                            // get the file extension (without the leading dot)
                            fileExtension = fileInfo.Extension.TrimStart('.');

                            // if the file extension exists
                            if (TextHelper.Exists(fileExtension))
                            {
                                // switch on the fileExtension
                                switch (fileExtension.ToLower())
                                {
                                    // The extension is reused as the MIME subtype exactly as
                                    // written in the file name, so "photo.jpg" gives "image/jpg".
                                    case "jpeg":
                                    case "jpg":
                                    case "gif":
                                    case "png":

                                        // set hasImage
                                        hasImage = true;

                                        // stop switching
                                        break;
                                }
                            }

                            // if hasImage
                            if (hasImage)
                            {
                                // Get the image name
                                imageName = fileInfo.Name;
                                
                                // Create a new Guid
                                Guid newGuid = Guid.NewGuid();

                                // Get the path
                                path = newGuid.ToString() + "." + fileExtension;

                                // Copy the file
                                File.Copy(imagePath, path);
                            }
                        }
                        
                        // Get the SMTP credentials
                        string username = emailAccount.MailUserName;
                        string password = emailAccount.MailPassword;

                        // Get the SMTP Server
                        string server = emailAccount.MailServer;
                    
                        // Instantiate a new MailMessage
                        msg = new MailMessage();
                    
                        // populating the properties
                        msg.Body = outBox.MessageBody;
                        // IsBodyHtml is set to true below for every message, so MessageBody is
                        // always treated as HTML. With an image it is also repeated after the img
                        // tag in the HTML alternate view.
                        msg.Subject = outBox.Subject;
                        // An empty or malformed address throws here or in the MailAddress
                        // constructor below; the catch turns that into a false return.
                        msg.To.Add(outBox.ToEmail);
                    
                        // create the from mail address
                        msg.From = new MailAddress(email);

                        // if a file exists
                        if (File.Exists(path))
                        {
                            // get the filename with the dots removed
                            contentID = Path.GetFileName(path).Replace(".", "");
                            
                            // Create a new Attachement object
                            Attachment inline = new Attachment(path);
                            
                            // populate the properties
                            inline.ContentId = contentID;
                            // The inline disposition and the Content-ID let the HTML view show the
                            // image in place through its cid reference.
                            inline.ContentDisposition.Inline = true;
                            inline.ContentDisposition.DispositionType = "inline";
                            inline.ContentId = contentID;
                            inline.ContentType.MediaType = "image/[Extension]".Replace("[Extension]", fileExtension);
                            // Recipients see the source file's name, not the name of the Guid
                            // copy.
                            inline.ContentType.Name = Path.GetFileName(imagePath);
                            
                            // add the inline (attachment)
                            msg.Attachments.Add(inline);

                            // create the inner HTML
                            string innerHTML = "<img src=cid:[ContentID]>";

                            // populate the inline content id
                            innerHTML = innerHTML.Replace("[ContentID]", contentID);

                            // build html body((must be in html format)
                            string htmlBody = innerHTML + "<br/><br/>" + outBox.MessageBody;
                            
                            // Create an AlternateView
                            AlternateView avHtml = AlternateView.CreateAlternateViewFromString(htmlBody, null, "text/html");
                            
                            // Add the AlternateView
                            msg.AlternateViews.Add(avHtml);
                        }

                        // Create the NetworkCredential object
                        NetworkCredential loginInfo = new NetworkCredential(username, password);
                        
                        // serialize in html format
                        msg.IsBodyHtml = true;

                        // Create a new SmtpClient using the account's mail server
                        SmtpClient client = new SmtpClient(server);
                        
                        // set the properties
                        client.UseDefaultCredentials = false;
                        // With UseDefaultCredentials false, the account's user name and password
                        // are the ones sent. Only the host is given, so the port is the client's
                        // default or comes from configuration.
                        client.Credentials = loginInfo;                        
                        
                        // send the message
                        client.Send(msg);

                        // set the return value
                        sentSuccessfully = true;
                    }
                }
                catch (Exception error)
                {
                    // debug
                    exception = error;
                }
                finally
                {
                    // release the attachment's handle, then remove the temporary copy
                    if (msg != null)
                    {
                        msg.Dispose();
                    }

                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
                
                // return value
                return sentSuccessfully;
            }
            #endregion

        #endregion
    }
    #endregion

}
