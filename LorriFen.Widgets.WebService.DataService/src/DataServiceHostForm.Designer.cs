namespace LorriFen.Widgets.WebService.DataService
{
    #region class DataServiceHostForm : System.Windows.Forms.Form
    public partial class DataServiceHostForm : System.Windows.Forms.Form
    {
        #region Private Controls
        private System.Windows.Forms.ListBox MessagesListBox;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Windows Form Designer generated code

            #region Dispose(bool disposing)
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                // ask the base to dispose
                base.Dispose(disposing);
            }
            #endregion

            #region InitializeComponent()
            /// <summary>
            /// PRIVATE: InitializeComponent
            /// This method is called to Initialize the Components of this form.
            /// </summary>
            private void InitializeComponent()
            {
                // instantiate the MessagesListBox object
                this.MessagesListBox = new System.Windows.Forms.ListBox();

                // suspend layout while the form is built
                this.SuspendLayout();

                // MessagesListBox
                this.MessagesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.MessagesListBox.HorizontalScrollbar = true;
                this.MessagesListBox.IntegralHeight = false;
                this.MessagesListBox.Name = "MessagesListBox";
                this.MessagesListBox.TabIndex = 0;

                // DataServiceHostForm
                this.ClientSize = new System.Drawing.Size(640, 320);
                this.Controls.Add(this.MessagesListBox);
                this.Name = "DataServiceHostForm";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "DataService Host";
                this.ResumeLayout(false);
            }
            #endregion

        #endregion
    }
    #endregion
}
