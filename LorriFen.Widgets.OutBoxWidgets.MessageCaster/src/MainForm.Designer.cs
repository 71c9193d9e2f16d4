using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LorriFen.Widgets.OutBoxWidgets.MessageCaster
{
    #region class MainForm : System.Windows.Forms.Form
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Private Controls
        private System.Windows.Forms.Timer MessagesTimer;
        private System.Windows.Forms.Panel BottomMarginPanel;
        private System.Windows.Forms.Panel RightMarginPanel;
        private System.Windows.Forms.Panel LeftMarginPanel;
        private System.Windows.Forms.ListBox MessagesListBox;
        private System.Windows.Forms.Panel TopMarginPanel;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Panel panel1;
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
               // Create the component container
                components = new System.ComponentModel.Container();
                
                // Resources
                System.ComponentModel.ComponentResourceManager resources =
                    new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                    
                // instantiate the MessagesTimer object
                this.MessagesTimer = new System.Windows.Forms.Timer(components);

                this.BottomMarginPanel = new System.Windows.Forms.Panel();

                // instantiate the RightMarginPanel object
                this.RightMarginPanel = new System.Windows.Forms.Panel();

                // instantiate the LeftMarginPanel object
                this.LeftMarginPanel = new System.Windows.Forms.Panel();

                // instantiate the MessagesListBox object
                this.MessagesListBox = new System.Windows.Forms.ListBox();

                // instantiate the TopMarginPanel object
                this.TopMarginPanel = new System.Windows.Forms.Panel();

                // instantiate the StatusLabel object
                this.StatusLabel = new System.Windows.Forms.Label();

                // instantiate the panel1 object
                this.panel1 = new System.Windows.Forms.Panel();

                // suspend layout while the form is built
                this.SuspendLayout();

                // propert initialization for this object
                MessagesTimer.Enabled = true;
                MessagesTimer.Tick += new EventHandler(MessagesTimer_Tick);

                //
                // BottomMarginPanel
                // 
                this.BottomMarginPanel.BackColor = System.Drawing.Color.Transparent;
                this.BottomMarginPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.BottomMarginPanel.Location = new System.Drawing.Point(27, 376);
                this.BottomMarginPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
                this.BottomMarginPanel.Name = "BottomMarginPanel";
                this.BottomMarginPanel.Size = new System.Drawing.Size(738, 16);
                this.BottomMarginPanel.TabIndex = 29;
                // 
                // RightMarginPanel
                // 
                this.RightMarginPanel.BackColor = System.Drawing.Color.Transparent;
                this.RightMarginPanel.Dock = System.Windows.Forms.DockStyle.Right;
                this.RightMarginPanel.Location = new System.Drawing.Point(765, 0);
                this.RightMarginPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
                this.RightMarginPanel.Name = "RightMarginPanel";
                this.RightMarginPanel.Size = new System.Drawing.Size(27, 392);
                this.RightMarginPanel.TabIndex = 28;
                // 
                // LeftMarginPanel
                // 
                this.LeftMarginPanel.BackColor = System.Drawing.Color.Transparent;
                this.LeftMarginPanel.Dock = System.Windows.Forms.DockStyle.Left;
                this.LeftMarginPanel.Location = new System.Drawing.Point(0, 0);
                this.LeftMarginPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
                this.LeftMarginPanel.Name = "LeftMarginPanel";
                this.LeftMarginPanel.Size = new System.Drawing.Size(27, 392);
                this.LeftMarginPanel.TabIndex = 27;
                //
                // MessagesListBox
                //
                this.MessagesListBox.BorderStyle = BorderStyle.FixedSingle;
                this.MessagesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.MessagesListBox.Font = new System.Drawing.Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.MessagesListBox.FormattingEnabled = true;
                this.MessagesListBox.ItemHeight = 18;
                this.MessagesListBox.Location = new System.Drawing.Point(27, 30);
                this.MessagesListBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
                this.MessagesListBox.Name = "MessagesListBox";
                this.MessagesListBox.Size = new System.Drawing.Size(738, 346);
                this.MessagesListBox.TabIndex = 31;
                // 
                // TopMarginPanel
                // 
                this.TopMarginPanel.BackColor = System.Drawing.Color.Transparent;
                this.TopMarginPanel.Dock = System.Windows.Forms.DockStyle.Top;
                this.TopMarginPanel.Location = new System.Drawing.Point(27, 0);
                this.TopMarginPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
                this.TopMarginPanel.Name = "TopMarginPanel";
                this.TopMarginPanel.Size = new System.Drawing.Size(738, 8);
                this.TopMarginPanel.TabIndex = 32;
                // 
                // StatusLabel
                // 
                this.StatusLabel.BackColor = System.Drawing.Color.Transparent;
                this.StatusLabel.Dock = System.Windows.Forms.DockStyle.Top;
                this.StatusLabel.Font = new System.Drawing.Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.StatusLabel.Location = new System.Drawing.Point(27, 8);
                this.StatusLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
                this.StatusLabel.Name = "StatusLabel";
                this.StatusLabel.Size = new System.Drawing.Size(738, 20);
                this.StatusLabel.TabIndex = 33;
                this.StatusLabel.Text = "Messages:";
                // 
                // panel1
                // 
                this.panel1.BackColor = System.Drawing.Color.Transparent;
                this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
                this.panel1.Location = new System.Drawing.Point(27, 28);
                this.panel1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
                this.panel1.Name = "panel1";
                this.panel1.Size = new System.Drawing.Size(738, 2);
                this.panel1.TabIndex = 34;

                // form properties
                AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
                AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
                BackgroundImageLayout = ImageLayout.Stretch;

                // size the client area of the form to 792 by 392
                this.ClientSize = new System.Drawing.Size(792, 392);

                // add the controls to the form
                this.Controls.Add(this.MessagesListBox);
                this.Controls.Add(this.panel1);
                this.Controls.Add(this.StatusLabel);
                this.Controls.Add(this.TopMarginPanel);
                this.Controls.Add(this.BottomMarginPanel);
                this.Controls.Add(this.RightMarginPanel);
                this.Controls.Add(this.LeftMarginPanel);

                this.DoubleBuffered = true;
                this.Font = new System.Drawing.Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);

                // Set the Icon for the form
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
                this.Name = "MainForm";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Message Caster 1.0.0";

                // call standard method to tell .NET that we are done laying out the form
                this.ResumeLayout(false);
            }
            #endregion
            
        #endregion
    }
    #endregion

}
