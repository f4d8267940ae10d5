using System.Windows.Forms;

namespace BelneNor.Views
{
    /// <summary>
    /// The batch settings tab: items to purge, list columns, general options, how drawings are
    /// saved, the row colours and the save version.
    /// </summary>
    public class tabBatchPurgeSettings : UserControl
    {
        #region Constructors
        public tabBatchPurgeSettings()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Getter Methods
        public CheckedListBox getPurgeCheckList() { return chkListPurgeItems; }

        public CheckedListBox getMainCheckList() { return chkListMainColumns; }

        public CheckedListBox getGeneralCheckList() { return chkListGeneral; }

        public RadioButton getRdReplace() { return rdReplaceDwg; }

        public RadioButton getRdSaveFldr() { return rdSaveToFolder; }

        public RadioButton getRdDontSave() { return rdDontSave; }

        public Button getBtnSaveFldr() { return btnSaveFolder; }

        public Button getBtnBackupFldr() { return btnBackupFolder; }

        public Button getBtnSelectAll() { return btnSelectAll; }

        public Button getBtnClearAll() { return btnClearAll; }

        public Button getBtnColorPurged() { return btnColorPurged; }

        public Button getBtnColorFailed() { return btnColorFailed; }

        public Button getBtnColorReset() { return btnColorReset; }

        public Button getBtnRelocateSettings() { return btnRelocateStngFile; }

        public LinkLabel getLblStngLoc() { return lblStngFile; }

        public TextBox getTxtBoxStngFileLoc() { return txtStngFileLoc; }

        public TextBox getTxtBoxSuffix() { return txtSuffix; }

        public TextBox getTxtBoxSaveFldr() { return txtSaveFolder; }

        public TextBox getTxtBoxBackupFldr() { return txtBackupFolder; }

        public ComboBox getCmbVersions() { return cmbVersions; }

        public ToolTip getToolTip() { return ToolTip1; }

        public Label getLblSuffix() { return lblSuffix; }

        public Label getLblVersion() { return lblVersion; }

        public Label getLblWarning() { return lblWarning; }

        public GroupBox getGrpPurge() { return grpPurgeItems; }

        public GroupBox getGrpGenOptns() { return grpGenOptions; }

        public GroupBox getGrpSavePurge() { return grpSavePurge; }
        #endregion Getter Methods

        #region Components
        private System.ComponentModel.IContainer components = null;
        private GroupBox grpPurgeItems;
        private CheckedListBox chkListPurgeItems;
        private Button btnSelectAll;
        private Button btnClearAll;
        private GroupBox grpGenOptions;
        private CheckedListBox chkListGeneral;
        private CheckedListBox chkListMainColumns;
        private Button btnColorPurged;
        private Button btnColorFailed;
        private Button btnColorReset;
        private GroupBox grpSavePurge;
        private RadioButton rdReplaceDwg;
        private Label lblWarning;
        private TextBox txtBackupFolder;
        private Button btnBackupFolder;
        private RadioButton rdSaveToFolder;
        private TextBox txtSaveFolder;
        private Button btnSaveFolder;
        private RadioButton rdDontSave;
        private Label lblSuffix;
        private TextBox txtSuffix;
        private Label lblVersion;
        private ComboBox cmbVersions;
        private LinkLabel lblStngFile;
        private TextBox txtStngFileLoc;
        private Button btnRelocateStngFile;
        private ToolTip ToolTip1;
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpPurgeItems = new System.Windows.Forms.GroupBox();
            this.chkListPurgeItems = new System.Windows.Forms.CheckedListBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.grpGenOptions = new System.Windows.Forms.GroupBox();
            this.chkListGeneral = new System.Windows.Forms.CheckedListBox();
            this.chkListMainColumns = new System.Windows.Forms.CheckedListBox();
            this.btnColorPurged = new System.Windows.Forms.Button();
            this.btnColorFailed = new System.Windows.Forms.Button();
            this.btnColorReset = new System.Windows.Forms.Button();
            this.grpSavePurge = new System.Windows.Forms.GroupBox();
            this.rdReplaceDwg = new System.Windows.Forms.RadioButton();
            this.lblWarning = new System.Windows.Forms.Label();
            this.txtBackupFolder = new System.Windows.Forms.TextBox();
            this.btnBackupFolder = new System.Windows.Forms.Button();
            this.rdSaveToFolder = new System.Windows.Forms.RadioButton();
            this.txtSaveFolder = new System.Windows.Forms.TextBox();
            this.btnSaveFolder = new System.Windows.Forms.Button();
            this.rdDontSave = new System.Windows.Forms.RadioButton();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.cmbVersions = new System.Windows.Forms.ComboBox();
            this.lblStngFile = new System.Windows.Forms.LinkLabel();
            this.txtStngFileLoc = new System.Windows.Forms.TextBox();
            this.btnRelocateStngFile = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpPurgeItems.SuspendLayout();
            this.grpGenOptions.SuspendLayout();
            this.grpSavePurge.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPurgeItems
            // 
            this.grpPurgeItems.Controls.Add(this.chkListPurgeItems);
            this.grpPurgeItems.Controls.Add(this.btnSelectAll);
            this.grpPurgeItems.Controls.Add(this.btnClearAll);
            this.grpPurgeItems.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grpPurgeItems.Location = new System.Drawing.Point(13, 3);
            this.grpPurgeItems.Size = new System.Drawing.Size(300, 372);
            this.grpPurgeItems.TabIndex = 0;
            this.grpPurgeItems.TabStop = false;
            this.grpPurgeItems.Text = "Items to Purge";
            this.grpPurgeItems.Name = "grpPurgeItems";
            // 
            // chkListPurgeItems
            // 
            this.chkListPurgeItems.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkListPurgeItems.CheckOnClick = true;
            this.chkListPurgeItems.Location = new System.Drawing.Point(8, 22);
            this.chkListPurgeItems.Size = new System.Drawing.Size(284, 310);
            this.chkListPurgeItems.TabIndex = 0;
            this.chkListPurgeItems.Name = "chkListPurgeItems";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSelectAll.Location = new System.Drawing.Point(8, 338);
            this.btnSelectAll.Size = new System.Drawing.Size(90, 25);
            this.btnSelectAll.TabIndex = 0;
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Name = "btnSelectAll";
            // 
            // btnClearAll
            // 
            this.btnClearAll.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnClearAll.Location = new System.Drawing.Point(104, 338);
            this.btnClearAll.Size = new System.Drawing.Size(90, 25);
            this.btnClearAll.TabIndex = 0;
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Name = "btnClearAll";
            // 
            // grpGenOptions
            // 
            this.grpGenOptions.Controls.Add(this.chkListGeneral);
            this.grpGenOptions.Controls.Add(this.chkListMainColumns);
            this.grpGenOptions.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grpGenOptions.Location = new System.Drawing.Point(322, 3);
            this.grpGenOptions.Size = new System.Drawing.Size(300, 300);
            this.grpGenOptions.TabIndex = 1;
            this.grpGenOptions.TabStop = false;
            this.grpGenOptions.Text = "General Options";
            this.grpGenOptions.Name = "grpGenOptions";
            // 
            // chkListGeneral
            // 
            this.chkListGeneral.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkListGeneral.CheckOnClick = true;
            this.chkListGeneral.Location = new System.Drawing.Point(8, 22);
            this.chkListGeneral.Size = new System.Drawing.Size(284, 130);
            this.chkListGeneral.TabIndex = 0;
            this.chkListGeneral.Name = "chkListGeneral";
            // 
            // chkListMainColumns
            // 
            this.chkListMainColumns.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkListMainColumns.CheckOnClick = true;
            this.chkListMainColumns.Location = new System.Drawing.Point(8, 160);
            this.chkListMainColumns.Size = new System.Drawing.Size(284, 130);
            this.chkListMainColumns.TabIndex = 1;
            this.chkListMainColumns.Name = "chkListMainColumns";
            // 
            // btnColorPurged
            // 
            this.btnColorPurged.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnColorPurged.Location = new System.Drawing.Point(322, 312);
            this.btnColorPurged.Size = new System.Drawing.Size(96, 25);
            this.btnColorPurged.TabIndex = 0;
            this.btnColorPurged.UseVisualStyleBackColor = true;
            this.btnColorPurged.Name = "btnColorPurged";
            // 
            // btnColorFailed
            // 
            this.btnColorFailed.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnColorFailed.Location = new System.Drawing.Point(424, 312);
            this.btnColorFailed.Size = new System.Drawing.Size(96, 25);
            this.btnColorFailed.TabIndex = 0;
            this.btnColorFailed.UseVisualStyleBackColor = true;
            this.btnColorFailed.Name = "btnColorFailed";
            // 
            // btnColorReset
            // 
            this.btnColorReset.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnColorReset.Location = new System.Drawing.Point(526, 312);
            this.btnColorReset.Size = new System.Drawing.Size(96, 25);
            this.btnColorReset.TabIndex = 0;
            this.btnColorReset.UseVisualStyleBackColor = true;
            this.btnColorReset.Name = "btnColorReset";
            // 
            // grpSavePurge
            // 
            this.grpSavePurge.Controls.Add(this.rdReplaceDwg);
            this.grpSavePurge.Controls.Add(this.lblWarning);
            this.grpSavePurge.Controls.Add(this.txtBackupFolder);
            this.grpSavePurge.Controls.Add(this.btnBackupFolder);
            this.grpSavePurge.Controls.Add(this.rdSaveToFolder);
            this.grpSavePurge.Controls.Add(this.txtSaveFolder);
            this.grpSavePurge.Controls.Add(this.btnSaveFolder);
            this.grpSavePurge.Controls.Add(this.rdDontSave);
            this.grpSavePurge.Controls.Add(this.lblSuffix);
            this.grpSavePurge.Controls.Add(this.txtSuffix);
            this.grpSavePurge.Controls.Add(this.lblVersion);
            this.grpSavePurge.Controls.Add(this.cmbVersions);
            this.grpSavePurge.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grpSavePurge.Location = new System.Drawing.Point(631, 3);
            this.grpSavePurge.Size = new System.Drawing.Size(305, 372);
            this.grpSavePurge.TabIndex = 2;
            this.grpSavePurge.TabStop = false;
            this.grpSavePurge.Text = "Save Drawings";
            this.grpSavePurge.Name = "grpSavePurge";
            // 
            // rdReplaceDwg
            // 
            this.rdReplaceDwg.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdReplaceDwg.AutoSize = true;
            this.rdReplaceDwg.Location = new System.Drawing.Point(10, 22);
            this.rdReplaceDwg.Size = new System.Drawing.Size(100, 19);
            this.rdReplaceDwg.TabIndex = 0;
            this.rdReplaceDwg.UseVisualStyleBackColor = true;
            this.rdReplaceDwg.Name = "rdReplaceDwg";
            // 
            // lblWarning
            // 
            this.lblWarning.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblWarning.ForeColor = System.Drawing.Color.Firebrick;
            this.lblWarning.Location = new System.Drawing.Point(28, 46);
            this.lblWarning.Size = new System.Drawing.Size(268, 34);
            this.lblWarning.TabIndex = 1;
            this.lblWarning.Name = "lblWarning";
            // 
            // txtBackupFolder
            // 
            this.txtBackupFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtBackupFolder.Location = new System.Drawing.Point(28, 48);
            this.txtBackupFolder.Size = new System.Drawing.Size(228, 23);
            this.txtBackupFolder.TabIndex = 2;
            this.txtBackupFolder.Name = "txtBackupFolder";
            // 
            // btnBackupFolder
            // 
            this.btnBackupFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnBackupFolder.Location = new System.Drawing.Point(262, 47);
            this.btnBackupFolder.Size = new System.Drawing.Size(34, 25);
            this.btnBackupFolder.TabIndex = 0;
            this.btnBackupFolder.Text = "...";
            this.btnBackupFolder.UseVisualStyleBackColor = true;
            this.btnBackupFolder.Name = "btnBackupFolder";
            // 
            // rdSaveToFolder
            // 
            this.rdSaveToFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdSaveToFolder.AutoSize = true;
            this.rdSaveToFolder.Location = new System.Drawing.Point(10, 90);
            this.rdSaveToFolder.Size = new System.Drawing.Size(100, 19);
            this.rdSaveToFolder.TabIndex = 4;
            this.rdSaveToFolder.UseVisualStyleBackColor = true;
            this.rdSaveToFolder.Name = "rdSaveToFolder";
            // 
            // txtSaveFolder
            // 
            this.txtSaveFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtSaveFolder.Location = new System.Drawing.Point(28, 114);
            this.txtSaveFolder.Size = new System.Drawing.Size(228, 23);
            this.txtSaveFolder.TabIndex = 5;
            this.txtSaveFolder.Name = "txtSaveFolder";
            // 
            // btnSaveFolder
            // 
            this.btnSaveFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSaveFolder.Location = new System.Drawing.Point(262, 113);
            this.btnSaveFolder.Size = new System.Drawing.Size(34, 25);
            this.btnSaveFolder.TabIndex = 0;
            this.btnSaveFolder.Text = "...";
            this.btnSaveFolder.UseVisualStyleBackColor = true;
            this.btnSaveFolder.Name = "btnSaveFolder";
            // 
            // rdDontSave
            // 
            this.rdDontSave.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdDontSave.AutoSize = true;
            this.rdDontSave.Location = new System.Drawing.Point(10, 150);
            this.rdDontSave.Size = new System.Drawing.Size(100, 19);
            this.rdDontSave.TabIndex = 7;
            this.rdDontSave.UseVisualStyleBackColor = true;
            this.rdDontSave.Name = "rdDontSave";
            // 
            // lblSuffix
            // 
            this.lblSuffix.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Location = new System.Drawing.Point(10, 190);
            this.lblSuffix.Size = new System.Drawing.Size(40, 15);
            this.lblSuffix.TabIndex = 8;
            this.lblSuffix.Name = "lblSuffix";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtSuffix.Location = new System.Drawing.Point(110, 187);
            this.txtSuffix.Size = new System.Drawing.Size(146, 23);
            this.txtSuffix.TabIndex = 9;
            this.txtSuffix.Name = "txtSuffix";
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(10, 226);
            this.lblVersion.Size = new System.Drawing.Size(40, 15);
            this.lblVersion.TabIndex = 10;
            this.lblVersion.Name = "lblVersion";
            // 
            // cmbVersions
            // 
            this.cmbVersions.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbVersions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersions.Location = new System.Drawing.Point(110, 223);
            this.cmbVersions.Size = new System.Drawing.Size(186, 23);
            this.cmbVersions.TabIndex = 11;
            this.cmbVersions.Name = "cmbVersions";
            // 
            // lblStngFile
            // 
            this.lblStngFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblStngFile.AutoSize = true;
            this.lblStngFile.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblStngFile.Location = new System.Drawing.Point(13, 381);
            this.lblStngFile.Size = new System.Drawing.Size(80, 15);
            this.lblStngFile.TabIndex = 3;
            this.lblStngFile.TabStop = true;
            this.lblStngFile.Name = "lblStngFile";
            // 
            // txtStngFileLoc
            // 
            this.txtStngFileLoc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtStngFileLoc.BackColor = System.Drawing.SystemColors.Menu;
            this.txtStngFileLoc.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtStngFileLoc.Location = new System.Drawing.Point(13, 402);
            this.txtStngFileLoc.ReadOnly = true;
            this.txtStngFileLoc.Size = new System.Drawing.Size(883, 23);
            this.txtStngFileLoc.TabIndex = 4;
            this.txtStngFileLoc.Name = "txtStngFileLoc";
            // 
            // btnRelocateStngFile
            // 
            this.btnRelocateStngFile.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRelocateStngFile.Location = new System.Drawing.Point(902, 400);
            this.btnRelocateStngFile.Size = new System.Drawing.Size(34, 25);
            this.btnRelocateStngFile.TabIndex = 0;
            this.btnRelocateStngFile.Text = "...";
            this.btnRelocateStngFile.UseVisualStyleBackColor = true;
            this.btnRelocateStngFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnRelocateStngFile.Name = "btnRelocateStngFile";
            // 
            // ToolTip1
            // 
            // 
            // tabBatchPurgeSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(953, 430);
            this.Controls.Add(this.btnRelocateStngFile);
            this.Controls.Add(this.txtStngFileLoc);
            this.Controls.Add(this.lblStngFile);
            this.Controls.Add(this.grpSavePurge);
            this.Controls.Add(this.btnColorReset);
            this.Controls.Add(this.btnColorFailed);
            this.Controls.Add(this.btnColorPurged);
            this.Controls.Add(this.grpGenOptions);
            this.Controls.Add(this.grpPurgeItems);
            this.Name = "tabBatchPurgeSettings";
            this.grpPurgeItems.ResumeLayout(false);
            this.grpPurgeItems.PerformLayout();
            this.grpGenOptions.ResumeLayout(false);
            this.grpGenOptions.PerformLayout();
            this.grpSavePurge.ResumeLayout(false);
            this.grpSavePurge.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion Methods
    }
}
