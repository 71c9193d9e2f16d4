using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace QuickCopy
{
    public partial class MainForm : Form
    {
        #region Constructor
            public MainForm()
            {
                // This call is required by the Windows Form Designer.
                InitializeComponent();
            }
        #endregion
        
        #region Methods

            #region CopyFilesButton_Click(object sender, EventArgs e)
            /// <summary>
            /// This method handles the Copy Files Button Click
            /// </summary>
            private void CopyFilesButton_Click(object sender, EventArgs e)
            {
                // local
                   // DLL
                   string sourceFile = @"C:\Projects\LorriFen\Web\Controls\LorriFen.Web.Controls.Publlished\bin\LorriFen.Web.Controls.dll";

                    // PDB
                    string sourceFile2 = @"C:\Projects\LorriFen\Web\Controls\LorriFen.Web.Controls.Publlished\bin\LorriFen.Web.Controls.pdb";

                    // remote
                    // DLL
                    string destinationFile = @"C:\Projects\LorriFen\Web\Samples\WebControlsSample\Components\LorriFen.Web.Controls.dll";

                    // PDB
                    string destinationFile2 = @"C:\Projects\LorriFen\Web\Samples\WebControlsSample\Components\LorriFen.Web.Controls.pdb";

                    // count of files copied
                    int numberOfFilesCopied = 0;

                    // message values
                    string message = "";
                    // The success values are the defaults, and only the catch block replaces them.
                    string title = "Success";
                    MessageBoxIcon icon = MessageBoxIcon.Asterisk;

                // Both copies share one try, so if the DLL copy throws, the PDB is not attempted
                // and no count is shown. A missing source file is skipped without counting, so
                // with both missing the result is "Copied 0 files." Existing destination files are
                // overwritten.
                try
                {
                    // make sure the file exists
                    if (File.Exists(sourceFile))
                    {
                        // Copy the file
                        File.Copy(sourceFile, destinationFile, true);

                        // increment
                        numberOfFilesCopied++;
                    }

                    // make sure the file exists
                    if (File.Exists(sourceFile2))
                    {
                        // Copy the file
                        File.Copy(sourceFile2, destinationFile2, true);

                        // increment
                        numberOfFilesCopied++;
                    }

                    // set the message
                    message = "Copied " + numberOfFilesCopied.ToString() + " files.";
                }
                catch (Exception exception)
                {
                    // for debugging only
                    string exception_string = exception.ToString(); 

                    // set the error message
                    message = "Copy Error";
                    // Any failure, such as a missing destination folder or a locked target file,
                    // ends here and shows one generic message.
                    title = "Error";
                    icon = MessageBoxIcon.Exclamation;
                }


                // show a message that the copy is complete
                MessageBox.Show(message, title, MessageBoxButtons.OK, icon);
            }
            #endregion  
        
        #endregion
    }
}
