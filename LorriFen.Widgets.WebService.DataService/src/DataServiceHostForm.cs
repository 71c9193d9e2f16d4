#region using statements

using System;
using System.Windows.Forms;

#endregion

namespace LorriFen.Widgets.WebService.DataService
{
    #region class DataServiceHostForm : Form
    /// <summary>
    /// This form shows the messages of the widget services this program hosts
    /// </summary>
    public partial class DataServiceHostForm : Form
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of a DataServiceHostForm
        /// </summary>
        public DataServiceHostForm()
        {
            // Create Controls
            InitializeComponent();
        }
        #endregion

        #region Methods

            #region ShowMessage(string message)
            /// <summary>
            /// This method adds a message to the messages list; service calls arrive
            /// on worker threads, so the message is passed to the form's thread.
            /// </summary>
            public void ShowMessage(string message)
            {
                // if this call is not on the form's thread
                if (this.InvokeRequired)
                {
                    // add the message on the form's thread
                    this.BeginInvoke(new Action<string>(ShowMessage), message);
                }
                else
                {
                    // Add this message to the messages
                    this.MessagesListBox.Items.Add(message);
                }
            }
            #endregion

        #endregion
    }
    #endregion
}
