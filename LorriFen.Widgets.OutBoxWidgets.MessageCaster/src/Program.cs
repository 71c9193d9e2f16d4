using System;
using System.Windows.Forms;

namespace LorriFen.Widgets.OutBoxWidgets.MessageCaster
{

    #region class Program
    /// <summary>
    /// This class starts this application
    /// </summary>
    static class Program
    {
        #region Main()
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // show the MainForm; its timer processes the outBox
            Application.Run(new MainForm());
        }
        #endregion
    }
    #endregion

}
