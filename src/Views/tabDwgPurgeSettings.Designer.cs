using System.Drawing;
using System.Windows.Forms;
namespace BelneNor.Views
{
    public class tabDwgPurgeSettings: UserControl
    {
        #region Constructors
        public tabDwgPurgeSettings()
        {
            InitializeComponent();

            // Map global fields to controls once they exist
            purgecheck       = chkListDWGPurgeOptions;
            rdxrefdont       = rdNeverPurgeXref;
            rdxrefprompt     = rdPromptPurgeXref;
            rdxrefpurge      = rdAlwaysPurgeXref;
            rdshowinwindow   = rdShowInNewWindow;
            rdpurgeprgrsstatus = rdPurgePrgrsInStatus;
            rdshowdgncmd     = rdDGNShowInCommand;
            rdshowdgninfo    = rdDGNShowInInfoCenter;
            rdshowdgnstatus  = rdDGNShowInStatus;
            btnrelocate      = btnRelocateDwgPurgeStngsFile;
            btnclearall      = btnDwgPurgeClearAll;
            btnselectall     = btnDwgPurgeSelectAll;
            chkshowslctdrslt = chkShowDwgPurgeRsltsSlctd;
            chkshowpopwindow = chkPopupTextWindow;
            chkscanfordgn    = chkScanforDGNonStart;
            tooltip          = ToolTip1;
            txtstngfileloc   = txtDWGPurgeXMLFileLocation;
            lblstngfile      = linkLabel2;
            grpboxscandgnoptns = grpboxScanDGN;
            grpgenopt        = grpGenOpts;
            grppurgeitms     = grpPurgeItems;
            grpprgrrslt      = grpPrgrsRslts;
            grpxrfpurge      = grpXrefPurge;


        }
        #endregion Constructors

        #region Getter Methods
        public GroupBox getGrpScanDGNOptns() { return grpboxscandgnoptns; }

        public GroupBox getGrpGenOpt() { return grpgenopt; }

        public GroupBox getGrpPurgeItems() { return grppurgeitms; }

        public GroupBox getGrpPrgrsRslt() { return grpprgrrslt; }

        public GroupBox getGrpXrfPurge() { return grpxrfpurge; }

        public LinkLabel getLblStngLoc() { return lblstngfile; }

        public CheckedListBox getPurgeCheckList() { return purgecheck; }

        public RadioButton getRdXrefPurge() { return rdxrefpurge; }

        public RadioButton getRdXrefDont() { return rdxrefdont; }

        public RadioButton getRdXrefPrompt() { return rdxrefprompt; }

        public RadioButton getRdShowInWindow() { return rdshowinwindow; }

        public RadioButton getRdPurgePrgrsStatus() { return rdpurgeprgrsstatus; }

        public RadioButton getRdShowDGNCmd() { return rdshowdgncmd; }

        public RadioButton getRdShowDGNStatus() { return rdshowdgnstatus; }

        public RadioButton getRdShowDGNInfo() { return rdshowdgninfo; }

        public Button getBtnRelocateSettings() { return btnrelocate; }

        public ToolTip getToolTip() { return tooltip; }

        public Button getBtnSelectAll() { return btnselectall; }

        public Button getBtnClearAll() { return btnclearall; }

        public CheckBox getChkShowSlctdRslt() { return chkshowslctdrslt; }

        public CheckBox getChkShowPopWindow() { return chkshowpopwindow; }

        public CheckBox getChkScanDGN() { return chkscanfordgn; }

        public TextBox getTxtBoxStngFileLoc() { return txtstngfileloc; }
        #endregion Getter Methods

        #region Fields
        CheckedListBox purgecheck;
        Button btnrelocate;
        Button btnclearall;
        Button btnselectall;
        RadioButton rdxrefpurge;
        RadioButton rdxrefdont;
        RadioButton rdxrefprompt;
        RadioButton rdshowinwindow;
        RadioButton rdpurgeprgrsstatus;
        RadioButton rdshowdgncmd;
        RadioButton rdshowdgnstatus;
        RadioButton rdshowdgninfo;
        CheckBox chkshowslctdrslt;
        CheckBox chkshowpopwindow;
        CheckBox chkscanfordgn;
        ToolTip tooltip;
        TextBox txtstngfileloc;
        LinkLabel lblstngfile;
        GroupBox grpboxscandgnoptns;
        GroupBox grpgenopt;
        GroupBox grpxrfpurge;
        GroupBox grpprgrrslt;
        GroupBox grppurgeitms;
        #endregion Fields
        #region Components
        private System.ComponentModel.IContainer components = null;



        private GroupBox grpPrgrsRslts;
        internal CheckBox chkShowDwgPurgeRsltsSlctd;
        internal RadioButton rdShowInNewWindow;
        internal RadioButton rdPurgePrgrsInStatus;
        internal CheckBox chkPopupTextWindow;
        internal GroupBox grpGenOpts;
        private LinkLabel linkLabel2;
        private RadioButton rdDGNShowInStatus;
        private RadioButton rdDGNShowInInfoCenter;
        private RadioButton rdDGNShowInCommand;
        internal CheckBox chkScanforDGNonStart;
        internal Button btnRelocateDwgPurgeStngsFile;
        internal TextBox txtDWGPurgeXMLFileLocation;
        internal GroupBox grpPurgeItems;
        internal Button btnDwgPurgeClearAll;
        internal Button btnDwgPurgeSelectAll;
        internal CheckedListBox chkListDWGPurgeOptions;
        internal GroupBox grpXrefPurge;
        internal RadioButton rdNeverPurgeXref;
        internal RadioButton rdPromptPurgeXref;
        internal RadioButton rdAlwaysPurgeXref;
        internal ToolTip ToolTip1;
        private GroupBox grpboxScanDGN;
        #endregion Components
        #region Methods
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpPrgrsRslts = new System.Windows.Forms.GroupBox();
            this.chkShowDwgPurgeRsltsSlctd = new System.Windows.Forms.CheckBox();
            this.rdShowInNewWindow = new System.Windows.Forms.RadioButton();
            this.rdPurgePrgrsInStatus = new System.Windows.Forms.RadioButton();
            this.chkPopupTextWindow = new System.Windows.Forms.CheckBox();
            this.grpGenOpts = new System.Windows.Forms.GroupBox();
            this.grpboxScanDGN = new System.Windows.Forms.GroupBox();
            this.rdDGNShowInInfoCenter = new System.Windows.Forms.RadioButton();
            this.rdDGNShowInCommand = new System.Windows.Forms.RadioButton();
            this.rdDGNShowInStatus = new System.Windows.Forms.RadioButton();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.chkScanforDGNonStart = new System.Windows.Forms.CheckBox();
            this.btnRelocateDwgPurgeStngsFile = new System.Windows.Forms.Button();
            this.txtDWGPurgeXMLFileLocation = new System.Windows.Forms.TextBox();
            this.grpPurgeItems = new System.Windows.Forms.GroupBox();
            this.btnDwgPurgeClearAll = new System.Windows.Forms.Button();
            this.btnDwgPurgeSelectAll = new System.Windows.Forms.Button();
            this.chkListDWGPurgeOptions = new System.Windows.Forms.CheckedListBox();
            this.grpXrefPurge = new System.Windows.Forms.GroupBox();
            this.rdNeverPurgeXref = new System.Windows.Forms.RadioButton();
            this.rdPromptPurgeXref = new System.Windows.Forms.RadioButton();
            this.rdAlwaysPurgeXref = new System.Windows.Forms.RadioButton();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpPrgrsRslts.SuspendLayout();
            this.grpGenOpts.SuspendLayout();
            this.grpboxScanDGN.SuspendLayout();
            this.grpPurgeItems.SuspendLayout();
            this.grpXrefPurge.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPrgrsRslts
            // 
            this.grpPrgrsRslts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpPrgrsRslts.Controls.Add(this.chkShowDwgPurgeRsltsSlctd);
            this.grpPrgrsRslts.Controls.Add(this.rdShowInNewWindow);
            this.grpPrgrsRslts.Controls.Add(this.rdPurgePrgrsInStatus);
            this.grpPrgrsRslts.Controls.Add(this.chkPopupTextWindow);
            this.grpPrgrsRslts.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grpPrgrsRslts.Location = new System.Drawing.Point(226, 3);
            this.grpPrgrsRslts.Name = "grpPrgrsRslts";
            this.grpPrgrsRslts.Size = new System.Drawing.Size(439, 134);
            this.grpPrgrsRslts.TabIndex = 47;
            this.grpPrgrsRslts.TabStop = false;
            this.grpPrgrsRslts.Text = "Purge Progress and Results";
            // 
            // chkShowDwgPurgeRsltsSlctd
            // 
            this.chkShowDwgPurgeRsltsSlctd.AutoSize = true;
            this.chkShowDwgPurgeRsltsSlctd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkShowDwgPurgeRsltsSlctd.Location = new System.Drawing.Point(39, 75);
            this.chkShowDwgPurgeRsltsSlctd.Name = "chkShowDwgPurgeRsltsSlctd";
            this.chkShowDwgPurgeRsltsSlctd.Size = new System.Drawing.Size(284, 19);
            this.chkShowDwgPurgeRsltsSlctd.TabIndex = 54;
            this.chkShowDwgPurgeRsltsSlctd.Text = "Show only the Selected items result after purging";
            this.chkShowDwgPurgeRsltsSlctd.UseVisualStyleBackColor = true;
            // 
            // rdShowInNewWindow
            // 
            this.rdShowInNewWindow.AutoSize = true;
            this.rdShowInNewWindow.Checked = true;
            this.rdShowInNewWindow.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdShowInNewWindow.Location = new System.Drawing.Point(39, 21);
            this.rdShowInNewWindow.Name = "rdShowInNewWindow";
            this.rdShowInNewWindow.Size = new System.Drawing.Size(248, 19);
            this.rdShowInNewWindow.TabIndex = 39;
            this.rdShowInNewWindow.TabStop = true;
            this.rdShowInNewWindow.Text = "Show the Purge Progress in a new window";
            this.rdShowInNewWindow.UseVisualStyleBackColor = true;
            // 
            // rdPurgePrgrsInStatus
            // 
            this.rdPurgePrgrsInStatus.AutoSize = true;
            this.rdPurgePrgrsInStatus.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdPurgePrgrsInStatus.Location = new System.Drawing.Point(39, 48);
            this.rdPurgePrgrsInStatus.Name = "rdPurgePrgrsInStatus";
            this.rdPurgePrgrsInStatus.Size = new System.Drawing.Size(223, 19);
            this.rdPurgePrgrsInStatus.TabIndex = 40;
            this.rdPurgePrgrsInStatus.Text = "Show the Purge Progress in status bar";
            this.rdPurgePrgrsInStatus.UseVisualStyleBackColor = true;
            // 
            // chkPopupTextWindow
            // 
            this.chkPopupTextWindow.AutoSize = true;
            this.chkPopupTextWindow.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkPopupTextWindow.Location = new System.Drawing.Point(39, 102);
            this.chkPopupTextWindow.Name = "chkPopupTextWindow";
            this.chkPopupTextWindow.Size = new System.Drawing.Size(261, 19);
            this.chkPopupTextWindow.TabIndex = 38;
            this.chkPopupTextWindow.Text = "Pop up AutoCAD Text Window after purging";
            this.chkPopupTextWindow.UseVisualStyleBackColor = true;
            // 
            // grpGenOpts
            // 
            this.grpGenOpts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGenOpts.Controls.Add(this.grpboxScanDGN);
            this.grpGenOpts.Controls.Add(this.linkLabel2);
            this.grpGenOpts.Controls.Add(this.chkScanforDGNonStart);
            this.grpGenOpts.Controls.Add(this.btnRelocateDwgPurgeStngsFile);
            this.grpGenOpts.Controls.Add(this.txtDWGPurgeXMLFileLocation);
            this.grpGenOpts.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grpGenOpts.Location = new System.Drawing.Point(3, 143);
            this.grpGenOpts.Name = "grpGenOpts";
            this.grpGenOpts.Size = new System.Drawing.Size(662, 250);
            this.grpGenOpts.TabIndex = 46;
            this.grpGenOpts.TabStop = false;
            this.grpGenOpts.Text = "General Options";
            // 
            // grpboxScanDGN
            // 
            this.grpboxScanDGN.Controls.Add(this.rdDGNShowInInfoCenter);
            this.grpboxScanDGN.Controls.Add(this.rdDGNShowInCommand);
            this.grpboxScanDGN.Controls.Add(this.rdDGNShowInStatus);
            this.grpboxScanDGN.Location = new System.Drawing.Point(38, 49);
            this.grpboxScanDGN.Name = "grpboxScanDGN";
            this.grpboxScanDGN.Size = new System.Drawing.Size(426, 135);
            this.grpboxScanDGN.TabIndex = 59;
            this.grpboxScanDGN.TabStop = false;
            this.grpboxScanDGN.Text = "Where you would like to see the message, if any DGN data found ?";
            // 
            // rdDGNShowInInfoCenter
            // 
            this.rdDGNShowInInfoCenter.AutoSize = true;
            this.rdDGNShowInInfoCenter.Checked = true;
            this.rdDGNShowInInfoCenter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdDGNShowInInfoCenter.Location = new System.Drawing.Point(48, 31);
            this.rdDGNShowInInfoCenter.Name = "rdDGNShowInInfoCenter";
            this.rdDGNShowInInfoCenter.Size = new System.Drawing.Size(198, 19);
            this.rdDGNShowInInfoCenter.TabIndex = 55;
            this.rdDGNShowInInfoCenter.TabStop = true;
            this.rdDGNShowInInfoCenter.Text = "Show the message in Info Center";
            this.rdDGNShowInInfoCenter.UseVisualStyleBackColor = true;
            // 
            // rdDGNShowInCommand
            // 
            this.rdDGNShowInCommand.AutoSize = true;
            this.rdDGNShowInCommand.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdDGNShowInCommand.Location = new System.Drawing.Point(48, 105);
            this.rdDGNShowInCommand.Name = "rdDGNShowInCommand";
            this.rdDGNShowInCommand.Size = new System.Drawing.Size(241, 19);
            this.rdDGNShowInCommand.TabIndex = 54;
            this.rdDGNShowInCommand.Text = "Show the message at the Command Line";
            this.rdDGNShowInCommand.UseVisualStyleBackColor = true;
            // 
            // rdDGNShowInStatus
            // 
            this.rdDGNShowInStatus.AutoSize = true;
            this.rdDGNShowInStatus.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdDGNShowInStatus.Location = new System.Drawing.Point(48, 68);
            this.rdDGNShowInStatus.Name = "rdDGNShowInStatus";
            this.rdDGNShowInStatus.Size = new System.Drawing.Size(175, 19);
            this.rdDGNShowInStatus.TabIndex = 56;
            this.rdDGNShowInStatus.Text = "Show at AutoCAD Status bar";
            this.rdDGNShowInStatus.UseVisualStyleBackColor = true;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.linkLabel2.LinkColor = System.Drawing.Color.DodgerBlue;
            this.linkLabel2.Location = new System.Drawing.Point(6, 197);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(119, 15);
            this.linkLabel2.TabIndex = 58;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Settings File Location";
            // 
            // chkScanforDGNonStart
            // 
            this.chkScanforDGNonStart.AutoSize = true;
            this.chkScanforDGNonStart.Checked = true;
            this.chkScanforDGNonStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkScanforDGNonStart.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkScanforDGNonStart.Location = new System.Drawing.Point(18, 24);
            this.chkScanforDGNonStart.Name = "chkScanforDGNonStart";
            this.chkScanforDGNonStart.Size = new System.Drawing.Size(344, 19);
            this.chkScanforDGNonStart.TabIndex = 53;
            this.chkScanforDGNonStart.Text = "Scan for DGN data automatically while opening any drawing";
            this.chkScanforDGNonStart.UseVisualStyleBackColor = true;
            // 
            // btnRelocateDwgPurgeStngsFile
            // 
            this.btnRelocateDwgPurgeStngsFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnRelocateDwgPurgeStngsFile.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRelocateDwgPurgeStngsFile.ImageIndex = 5;
            this.btnRelocateDwgPurgeStngsFile.Location = new System.Drawing.Point(625, 216);
            this.btnRelocateDwgPurgeStngsFile.Name = "btnRelocateDwgPurgeStngsFile";
            this.btnRelocateDwgPurgeStngsFile.Size = new System.Drawing.Size(31, 25);
            this.btnRelocateDwgPurgeStngsFile.TabIndex = 52;
            this.btnRelocateDwgPurgeStngsFile.UseVisualStyleBackColor = true;
            // 
            // txtDWGPurgeXMLFileLocation
            // 
            this.txtDWGPurgeXMLFileLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDWGPurgeXMLFileLocation.BackColor = System.Drawing.SystemColors.Menu;
            this.txtDWGPurgeXMLFileLocation.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtDWGPurgeXMLFileLocation.Location = new System.Drawing.Point(6, 218);
            this.txtDWGPurgeXMLFileLocation.Name = "txtDWGPurgeXMLFileLocation";
            this.txtDWGPurgeXMLFileLocation.ReadOnly = true;
            this.txtDWGPurgeXMLFileLocation.Size = new System.Drawing.Size(613, 23);
            this.txtDWGPurgeXMLFileLocation.TabIndex = 51;
            // 
            // grpPurgeItems
            // 
            this.grpPurgeItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPurgeItems.Controls.Add(this.btnDwgPurgeClearAll);
            this.grpPurgeItems.Controls.Add(this.btnDwgPurgeSelectAll);
            this.grpPurgeItems.Controls.Add(this.chkListDWGPurgeOptions);
            this.grpPurgeItems.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grpPurgeItems.Location = new System.Drawing.Point(671, 3);
            this.grpPurgeItems.Margin = new System.Windows.Forms.Padding(1);
            this.grpPurgeItems.Name = "grpPurgeItems";
            this.grpPurgeItems.Size = new System.Drawing.Size(231, 390);
            this.grpPurgeItems.TabIndex = 45;
            this.grpPurgeItems.TabStop = false;
            this.grpPurgeItems.Text = "Select items to Purge for Drawing Purge";
            // 
            // btnDwgPurgeClearAll
            // 
            this.btnDwgPurgeClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDwgPurgeClearAll.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDwgPurgeClearAll.Location = new System.Drawing.Point(119, 364);
            this.btnDwgPurgeClearAll.Name = "btnDwgPurgeClearAll";
            this.btnDwgPurgeClearAll.Size = new System.Drawing.Size(98, 24);
            this.btnDwgPurgeClearAll.TabIndex = 31;
            this.btnDwgPurgeClearAll.Text = "Clear All";
            this.btnDwgPurgeClearAll.UseVisualStyleBackColor = true;
            // 
            // btnDwgPurgeSelectAll
            // 
            this.btnDwgPurgeSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDwgPurgeSelectAll.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDwgPurgeSelectAll.Location = new System.Drawing.Point(6, 364);
            this.btnDwgPurgeSelectAll.Name = "btnDwgPurgeSelectAll";
            this.btnDwgPurgeSelectAll.Size = new System.Drawing.Size(98, 24);
            this.btnDwgPurgeSelectAll.TabIndex = 30;
            this.btnDwgPurgeSelectAll.Text = "Select All";
            this.btnDwgPurgeSelectAll.UseVisualStyleBackColor = true;
            // 
            // chkListDWGPurgeOptions
            // 
            this.chkListDWGPurgeOptions.CheckOnClick = true;
            this.chkListDWGPurgeOptions.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkListDWGPurgeOptions.FormattingEnabled = true;
            this.chkListDWGPurgeOptions.Location = new System.Drawing.Point(6, 19);
            this.chkListDWGPurgeOptions.Margin = new System.Windows.Forms.Padding(1);
            this.chkListDWGPurgeOptions.Name = "chkListDWGPurgeOptions";
            this.chkListDWGPurgeOptions.Size = new System.Drawing.Size(221, 346);
            this.chkListDWGPurgeOptions.TabIndex = 29;
            // 
            // grpXrefPurge
            // 
            this.grpXrefPurge.Controls.Add(this.rdNeverPurgeXref);
            this.grpXrefPurge.Controls.Add(this.rdPromptPurgeXref);
            this.grpXrefPurge.Controls.Add(this.rdAlwaysPurgeXref);
            this.grpXrefPurge.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grpXrefPurge.Location = new System.Drawing.Point(3, 3);
            this.grpXrefPurge.Name = "grpXrefPurge";
            this.grpXrefPurge.Size = new System.Drawing.Size(206, 134);
            this.grpXrefPurge.TabIndex = 44;
            this.grpXrefPurge.TabStop = false;
            this.grpXrefPurge.Text = "Xref Purge Options";
            // 
            // rdNeverPurgeXref
            // 
            this.rdNeverPurgeXref.AutoSize = true;
            this.rdNeverPurgeXref.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdNeverPurgeXref.Location = new System.Drawing.Point(18, 91);
            this.rdNeverPurgeXref.Name = "rdNeverPurgeXref";
            this.rdNeverPurgeXref.Size = new System.Drawing.Size(114, 19);
            this.rdNeverPurgeXref.TabIndex = 55;
            this.rdNeverPurgeXref.Text = "Never Purge Xref";
            this.rdNeverPurgeXref.UseVisualStyleBackColor = true;
            // 
            // rdPromptPurgeXref
            // 
            this.rdPromptPurgeXref.AutoSize = true;
            this.rdPromptPurgeXref.Checked = true;
            this.rdPromptPurgeXref.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdPromptPurgeXref.Location = new System.Drawing.Point(18, 58);
            this.rdPromptPurgeXref.Name = "rdPromptPurgeXref";
            this.rdPromptPurgeXref.Size = new System.Drawing.Size(157, 19);
            this.rdPromptPurgeXref.TabIndex = 54;
            this.rdPromptPurgeXref.TabStop = true;
            this.rdPromptPurgeXref.Text = "Prompt me to Purge Xref";
            this.rdPromptPurgeXref.UseVisualStyleBackColor = true;
            // 
            // rdAlwaysPurgeXref
            // 
            this.rdAlwaysPurgeXref.AutoSize = true;
            this.rdAlwaysPurgeXref.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rdAlwaysPurgeXref.Location = new System.Drawing.Point(18, 25);
            this.rdAlwaysPurgeXref.Name = "rdAlwaysPurgeXref";
            this.rdAlwaysPurgeXref.Size = new System.Drawing.Size(120, 19);
            this.rdAlwaysPurgeXref.TabIndex = 53;
            this.rdAlwaysPurgeXref.Text = "Always Purge Xref";
            this.rdAlwaysPurgeXref.UseVisualStyleBackColor = true;
            // 
            // ToolTip1
            // 
            this.ToolTip1.ShowAlways = true;
            this.ToolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ToolTip1.ToolTipTitle = "Drawing Purge";
            // 
            // tabDwgPurgeSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPrgrsRslts);
            this.Controls.Add(this.grpGenOpts);
            this.Controls.Add(this.grpPurgeItems);
            this.Controls.Add(this.grpXrefPurge);
            this.Name = "tabDwgPurgeSettings";
            this.Size = new System.Drawing.Size(905, 422);
            this.grpPrgrsRslts.ResumeLayout(false);
            this.grpPrgrsRslts.PerformLayout();
            this.grpGenOpts.ResumeLayout(false);
            this.grpGenOpts.PerformLayout();
            this.grpboxScanDGN.ResumeLayout(false);
            this.grpboxScanDGN.PerformLayout();
            this.grpPurgeItems.ResumeLayout(false);
            this.grpXrefPurge.ResumeLayout(false);
            this.grpXrefPurge.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion




        #endregion

    }
}
