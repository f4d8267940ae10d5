using System;
using System.Windows.Forms;
using BelneNor.Other;

namespace BelneNor.Views
{
    /// <summary>
    /// Lets the user point the plug-in at another DwgPurgeSettings folder and shows what the check
    /// of that folder found.
    /// </summary>
    public class frmResetStngsFldr : Form
    {
        #region Constructors
        public frmResetStngsFldr()
        {
            InitializeComponent();
            txtFolder.Text = PurgeSettings.folderStngs.TrimEnd('\\', '/');
            btnBrowse.Click += BtnBrowse_Click;
            btnReset.Click += BtnReset_Click;
        }
        #endregion Constructors

        #region Events
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fd = new FolderBrowserDialog())
            {
                if (fd.ShowDialog() == DialogResult.OK)
                    txtFolder.Text = fd.SelectedPath;
            }
        }

        /// <summary>
        /// The folder is checked and, when good, stored for the next start.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            lblResult.Text = PurgeSettings.ResetDwgPurgeSettingsFldr(txtFolder.Text.TrimEnd('\\', '/'));
        }
        #endregion Events

        #region Components
        private System.ComponentModel.IContainer components = null;
        private Label lblInfo;
        private TextBox txtFolder;
        private Button btnBrowse;
        private Label lblResult;
        private Button btnReset;
        private Button btnClose;
        #endregion Components

        #region Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Size = new System.Drawing.Size(456, 34);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Choose the folder named DwgPurgeSettings that holds the settings files and the Lang folder.";
            this.lblInfo.Name = "lblInfo";
            // 
            // txtFolder
            // 
            this.txtFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtFolder.Location = new System.Drawing.Point(12, 52);
            this.txtFolder.Size = new System.Drawing.Size(416, 23);
            this.txtFolder.TabIndex = 1;
            this.txtFolder.Name = "txtFolder";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnBrowse.Location = new System.Drawing.Point(434, 51);
            this.btnBrowse.Size = new System.Drawing.Size(34, 25);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Name = "btnBrowse";
            // 
            // lblResult
            // 
            this.lblResult.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblResult.Location = new System.Drawing.Point(12, 84);
            this.lblResult.Size = new System.Drawing.Size(456, 34);
            this.lblResult.TabIndex = 3;
            this.lblResult.Name = "lblResult";
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnReset.Location = new System.Drawing.Point(282, 124);
            this.btnReset.Size = new System.Drawing.Size(90, 25);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Name = "btnReset";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnClose.Location = new System.Drawing.Point(378, 124);
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Name = "btnClose";
            // 
            // frmResetStngsFldr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(480, 160);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reset the Drawing Purge settings folder";
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblInfo);
            this.Name = "frmResetStngsFldr";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion Methods
    }
}
