using System;
using System.Linq;
using System.Text;
using LorriFen.SecurityLibrary.Util;
using System.Configuration;
using LorriFen.Core.UltimateHelper;
using DataGateway;
using ObjectLibrary.BusinessObjects;
using System.IO;

namespace CountWidgetWeb.Util
{
    #region class EmailHelper
    /// <summary>
    /// This class is used to decrypt the SmtpServer password as well as provide an SendEmail method.
    /// </summary>
    public class EmailHelper
    {

        #region Methods

            #region SendEmail(string emailAddress, string body, string subject)
            /// <summary>
            /// This method sends an email and returns true if it was sent
            /// </summary>
            public static bool SendEmail(string emailAddress, string body, string subject)
            {
                // Initial value
                bool sent = false;
                
                // Wrap in a Try / Catch Statement
                try
                {
                    // Hard code the from address
                    string fromAddress = "Support@pagetally.example";

                    // Read the UserName and Password from the AppSettings for the SMTP server                                      
                    string userName = EmailHelper.ReadAppSetting("MailUserName");
                    string password = EmailHelper.ReadAppSetting("MailPassword");

                    // Read the Server name
                    string server = EmailHelper.ReadAppSetting("MailServer");

                    // Create the Mail Message
                    System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                    message.Body = body;
                    message.Subject = subject;
                    message.To.Add(emailAddress);
                    message.From = new System.Net.Mail.MailAddress(fromAddress);
                      
                    // Create the credentials
                    System.Net.NetworkCredential credentials = new System.Net.NetworkCredential(userName, password); 
                           
                    // Send html
                    message.IsBodyHtml = true;
                    
                    // Create the Smtp Client
                    System.Net.Mail.SmtpClient mailClient = new System.Net.Mail.SmtpClient(server);
                    
                    // Set 2 properties
                    mailClient.UseDefaultCredentials = false;
                    mailClient.Credentials = credentials;
                    
                    // Send the message
                    mailClient.Send(message);
                        
                        // Set te return value
                        sent = true;
                }
                catch (Exception error)
                {
                    // get the error message
                    String message = error.ToString();
                }

                // return value
                return sent;
            }
            #endregion

            #region SendEmailWithInlineAttachment(string emailAddress, string body, string subject, string imagPath)
            /// <summary>
            /// This method sends an email with an inline image and returns true if it was sent
            /// </summary>
            public static bool SendEmailWithInlineAttachment(string emailAddress, string body, string subject, string imagePath)
            {
                // Initial value
                bool sent = false;
                
                // Wrap in a Try / Catch Statement
                try
                {
                    // initial value
                    string path = "";
                    string guid = "";
                    string name = "";

                    // See if the imagePath file exists
                    if (File.Exists(imagePath))
                    {
                        // FileInfo
                        FileInfo info = new FileInfo(imagePath);
                        
                        // set the name
                        name = info.Name;

                        // Create the unique GUID
                        path = System.Guid.NewGuid().ToString() + ".png";

                        // Copy this file to the unique path
                        File.Copy(imagePath, path);
                    }

                    // Hard code the from address
                    string fromAddress = "Support@pagetally.example";

                    // Read the UserName and Password from the AppSettings for the SMTP server                                      
                    string userName = EmailHelper.ReadAppSetting("MailUserName");
                    string password = EmailHelper.ReadAppSetting("MailPassword");

                    // Read the Server name
                    string server = EmailHelper.ReadAppSetting("MailServer");

                    // Create the Mail Message
                    System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                    
                    // Use UTF8 encoding
                    message.BodyEncoding = Encoding.UTF8;
                    message.SubjectEncoding = Encoding.UTF8;

                    // body
                    message.Body = body;
                    
                    // make sure this is an html email
                    message.IsBodyHtml = true;
                    
                    // set the subject
                    message.Subject = subject;
                    
                    // Add the To address
                    message.To.Add(emailAddress);
                    
                    // From address
                    message.From = new System.Net.Mail.MailAddress(fromAddress);

                    // If the file exists
                    if (File.Exists(path))
                    {
                        // Create the content id
                        guid = System.IO.Path.GetFileName(path).Replace(".", "");

                        // Create the attachment
                        System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(path);
                        attachment.ContentId = guid;

                        // make the attachment inline
                        attachment.ContentDisposition.Inline = true;
                        attachment.ContentDisposition.DispositionType = "inline";
                        attachment.ContentId = guid;
                        attachment.ContentType.MediaType = "image/png";
                        attachment.ContentType.Name = System.IO.Path.GetFileName(imagePath);

                        // add the attachment
                        message.Attachments.Add(attachment);

                        // Create the image id
                        string imageID = "<img src=cid:[ContentID]>";
                      
                        // Replace the value in the img tag
                        imageID = imageID.Replace("[ContentID]", guid);
                     
                        // Create the html body
                        string htmlBody = imageID + "<br/><br/>" + body;
                        
                        // Create the Alternate view
                        System.Net.Mail.AlternateView view = System.Net.Mail.AlternateView.CreateAlternateViewFromString(htmlBody, null, "text/html");

                        // add the view
                        message.AlternateViews.Add(view);
                    }

                    // Create the credentials
                    System.Net.NetworkCredential credentials = new System.Net.NetworkCredential(userName, password); 
                           
                    // This email will always have to be html, not just when using the
                    //attachment.
                    message.IsBodyHtml = true;

                    // Create the Smtp Client
                    System.Net.Mail.SmtpClient mailClient = new System.Net.Mail.SmtpClient(server);
                    mailClient.Port = 8383;

                    // Set 2 properties
                    mailClient.UseDefaultCredentials = false;
                    mailClient.Credentials = credentials;
                    
                    // Send the message
                    try
                    {
                        mailClient.Send(message);
                    }
                    finally
                    {
                        // release the attachment and remove the copied image
                        message.Dispose();
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                    }

                    // Set te return value
                    sent = true;

                    // release the memory
                    message = null;
                    mailClient = null;
               }
                catch (Exception error)
                {
                    // get the error message
                    String message = error.ToString();
                }

                // return value
                return sent;
           }
            #endregion

            #region ReadAppSetting(string settingName)
            /// <summary>
            /// This method reads and decrypts an AppSetting
            /// </summary>
            /// <param name="settingName">The name of the setting to read from the AppSettings</param>
            /// <returns>The decrypted value, or null if it could not be read</returns>
            private static string ReadAppSetting(string settingName)
            {
                // Initial value
                string value = null; 
                
                // Wrap in a Try / Catch Statement
                try
                {
                    // Read the EncryptedPassword
                    String encryptedString = ConfigurationManager.AppSettings[settingName].ToString();
                   
                    // Decrypt the password
                    value = CryptographyManager.DecryptString(encryptedString);
                }           
                  catch (Exception error)
                {
                    // get the error message
                    String message = error.ToString();
                }
                
                // return
                return value;
            }
            #endregion

            #region SendWelcomeEmail(User user)
            /// <summary>
            /// This method send an email to the user they just created with an account.
            /// </summary>
            /// <param name="user">The user to send the welcome email to</param>
            public static void SendWelcomeEmail(User user)
            {
                // initial value
                Gateway data = new Gateway();
                bool saved = false;

                // Create an OutBox object
                OutBox outbox = new OutBox();
                outbox.ToEmail = user.EmailAddress;
                outbox.FromName = "Count Widget Team";
                string message = "We would like to welcome you to PageTally.example. If you have any problems, questions or suggestions please do not hesitate to contact us at support@pagetally.example and we will respond as soon as possible." +
                                    "<br/><br/>To activate your account please click here:<br/><br/>[ACTIVATIONLINK]";

                // Create the link
                string link = "www.pagetally.example/Activate.aspx?id=" + user.UserID.ToString() + "&email=" + Uri.EscapeDataString(user.EmailAddress);

                // replace the activation link
                message = message.Replace("[ACTIVATIONLINK]", link);

                // set the message body
                outbox.MessageBody = message;
                
                // show the logo
                outbox.ImagePath = "Images\\Logo3.png";

                // and subject
                outbox.Subject = "Welcome To PageTally.example!";

                // save outbox
                saved = data.SaveOutBox(ref outbox);
            }
            #endregion

            #region SendActivationEmail(User user)
            /// <summary>
            /// This method sends an activation email to the user
            /// </summary>
            /// <param name="user">The user to send the activation email to</param>
            public static void SendActivationEmail(User user)
            {
                // initial value
                Gateway data = new Gateway();
                bool saved = false;

                // Create an OutBox object
                OutBox outbox = new OutBox();
                outbox.ToEmail = user.EmailAddress;
                outbox.FromName = "Count Widget Team";
                string message = "Since you changed your email address we need you to validate your account by clicking here:" +
                                    "<br/><br/>[ACTIVATIONLINK]";

                // Create the link
                string link = "www.pagetally.example/Activate.aspx?id=" + user.UserID.ToString() + "&email=" + Uri.EscapeDataString(user.EmailAddress);

                // replace the activation link
                message = message.Replace("[ACTIVATIONLINK]", link);

                // set the message body
                outbox.MessageBody = message;
                
                // show the logo
                outbox.ImagePath = "Images\\Logo3.png";

                // and subject
                outbox.Subject = "Welcome To PageTally.example!";

                // save outbox
                saved = data.SaveOutBox(ref outbox);
            }
            #endregion

        #endregion
    
    }
    #endregion

}
