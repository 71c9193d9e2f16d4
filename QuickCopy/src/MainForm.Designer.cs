using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuickCopy
{
    // Main Form
    public partial class MainForm
    {
        #region Private Variables
            private System.Windows.Forms.Button CopyFilesButton;
            private System.ComponentModel.IContainer components = null;
        #endregion

        #region ProtectedMethod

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

                base.Dispose(disposing);
            }
            #endregion

        #endregion

        #region Methods

            #region InitializeComponent()
            
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                this.CopyFilesButton = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // CopyFilesButton
                // 
                this.CopyFilesButton.BackColor = System.Drawing.Color.AliceBlue;
                this.CopyFilesButton.Location = new System.Drawing.Point(81, 49);
                this.CopyFilesButton.Name = "CopyFilesButton";
                this.CopyFilesButton.Size = new System.Drawing.Size(75, 23);
                this.CopyFilesButton.TabIndex = 0;
                this.CopyFilesButton.Text = "Copy Files";
                this.CopyFilesButton.UseVisualStyleBackColor = false;
                this.CopyFilesButton.Click += new System.EventHandler(this.CopyFilesButton_Click);
                // 
                // MainForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(239, 115);
                this.Controls.Add(this.CopyFilesButton);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Name = "MainForm";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Quick Copy";
                this.ResumeLayout(false);

            }
            #endregion

        #endregion
    }
}
