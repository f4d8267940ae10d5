namespace BelneNor.Views
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using PurgeSet = BelneNor.Other.PurgeSettings;

    using enumBatchPurgeGeneralTags   = BelneNor.Models.enumBatchPurgeGeneralTags;
    using enumBatchInfoTexts          = BelneNor.Models.enumBatchInfoTexts;

    public partial class tabBatchPurge : UserControl
    {
        private System.Windows.Forms.Button btnbrowsefile;
        private System.Windows.Forms.Button btnbrowsefolder;
        private System.Windows.Forms.Button btnpurge;
        private System.Windows.Forms.Button btnchkfldr;
        private System.Windows.Forms.Button btnshowdwginfo;
        private System.Windows.Forms.Button btnremoveall;
        private System.Windows.Forms.Button btncancl;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.ListView listviewfiles;
        private BelneNor.Other.TextProgressBar custPbar;
        private System.Windows.Forms.ComboBox cmbdwgversion;
        private System.Windows.Forms.CheckBox chksubdir;
        private System.Windows.Forms.CheckBox chkclear;
        private System.Windows.Forms.CheckBox chkxref;
        private System.Windows.Forms.CheckBox chkexport;
        private System.Windows.Forms.CheckBox chkskip;
        private System.Windows.Forms.ContextMenuStrip rightmenu;
        private System.Windows.Forms.TextBox txtpastefldr;
        private System.Windows.Forms.ToolTip tooltip;
        private System.Windows.Forms.Panel toolbar;

        public tabBatchPurge()
        {
            InitializeComponent();
            btnbrowsefile       = btnSelectDrawings;
            btnbrowsefolder     = btnSelectFolder;
            btnpurge            = btnPurge;
            btnchkfldr          = btn_CheckFldr;
            btnshowdwginfo      = btnShowInfo;
            btnremoveall        = btnRemoveAll;
            btncancl            = btnCancel;
            listviewfiles       = listView1;
            txtpastefldr        = txtSlctedFldr;
            toolbar             = panelTopToolBar;
            addcustomProgressAndClose();
            cmbdwgversion       = cmbVersionBatch;
            chksubdir           = chkQuickToolIncludeSubDir;
            chkclear            = chkQuickClearSelection;
            chkxref             = chkQuickCreateListXrefs;
            chkexport           = chkQuickExportItems;
            chkskip             = chkQuickSkipItems;
            rightmenu           = ContextMenuStrip1;

            tooltip             = ToolTip1;
        }

        private void addcustomProgressAndClose()
        {
            custPbar = new BelneNor.Other.TextProgressBar();
            custPbar.Location     = new System.Drawing.Point(0, 0);
            custPbar.Size         = new System.Drawing.Size(801, 24);
            custPbar.MarqueeAnimationSpeed = 50;
            custPbar.Anchor       = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            custPbar.Text         = PurgeSet.dictInfoText[enumBatchInfoTexts.Info10];
            custPbar.ForeColor    = Color.Black;

            panelBottomTool.Controls.Add(custPbar);

            btnclose            = new Button();
            btnclose.Size       = btncancl.Size;
            btnclose.Location   = btncancl.Location;
            btnclose.Anchor     = btncancl.Anchor;
            btnclose.DialogResult = DialogResult.Cancel;

            panelBottomTool.Controls.Add(btnclose);
        }

        public System.Windows.Forms.ContextMenuStrip getContextMenu()
        {
            return ContextMenuStrip1;
        }

        public System.Windows.Forms.Button getBrowseFileButton()
        {
            return btnbrowsefile;
        }

        public System.Windows.Forms.Button getBrowseFolderButton()
        {
            return btnbrowsefolder;
        }

        public System.Windows.Forms.Label getLblDummy()
        {
            return lbldummy;
        }

        public System.Windows.Forms.Panel getToolBarPanel()
        {
            return toolbar;
        }

        public System.Windows.Forms.ToolStripStatusLabel getStatusLabelDwgInfo()
        {
            return this.tlstrplbldwginfo;
        }

        public System.Windows.Forms.ToolStripStatusLabel getStatusLabelSaveInfo()
        {
            return this.tlstrplblsaveinfo;
        }

        public System.Windows.Forms.ToolStripStatusLabel getStatusLabelDirctryInfo()
        {
            return this.tlstrplbldirctryinfo;
        }

        public System.Windows.Forms.ToolStripStatusLabel getStatusLabelSkipPurgedInfo()
        {
            return this.tlstrplblskippurged;
        }

        public System.Windows.Forms.ToolStripStatusLabel getStatusLabelCrntProcess()
        {
            return tlstrplbllcrntprocess;
        }

        public System.Windows.Forms.Button getPurgeButton()
        {
            return btnpurge;
        }

        public System.Windows.Forms.Button getCheckPastedFldrBtn()
        {
            return btnchkfldr;
        }

        public System.Windows.Forms.Button getShowDwgInfoBtn()
        {
            return btnshowdwginfo;
        }

        public System.Windows.Forms.Button getRemoveAll()
        {
            return btnremoveall;
        }

        public System.Windows.Forms.Button getCancelBtn()
        {
            return btncancl;
        }

        public System.Windows.Forms.Button getCloseBtn()
        {
            return btnclose;
        }

        public System.Windows.Forms.ListView getFilesListView()
        {
            return listviewfiles;
        }

        public BelneNor.Other.TextProgressBar getProgressBar()
        {
            return custPbar;
        }

        public System.Windows.Forms.ComboBox getCmbDwgVersion()
        {
            return cmbdwgversion;
        }

        public CheckBox getChkQuick(enumBatchPurgeGeneralTags tag)
        {
            switch (tag)
            {
                case enumBatchPurgeGeneralTags.ClearSelection:
                    return chkclear;
                case enumBatchPurgeGeneralTags.CreateListofXrefs:
                    return chkxref;
                case enumBatchPurgeGeneralTags.IncludeSubdir:
                    return chksubdir;
                case enumBatchPurgeGeneralTags.SkipFilesPurged:
                    return chkskip;
                case enumBatchPurgeGeneralTags.ExportOnlySelected:
                    return chkexport;
                default:
                    return null;
            }
        }

        public System.Windows.Forms.ContextMenuStrip getRightClickMenu()
        {
            return rightmenu;
        }

        public System.Windows.Forms.TextBox getTxtPastdFldr()
        {
            return txtpastefldr;
        }

        public ToolTip getToolTip()
        {
            return tooltip;
        }

        public void ScanFolderProgressing(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateProgressHandler(UpdateDrawingInfo), new object[] { text });
                return;
            }

            tlstrplbldwginfo.Text = text;
        }

        private void UpdateDrawingInfo(string txt)
        {
            tlstrplbldwginfo.Text = txt; 
        }

        public void CurrentProcessProgressing(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateProgressHandler(UpdateCurrentLabel), new object[] { text });
                return;
            }
            tlstrplbllcrntprocess.Text = text;
        }

        private void UpdateCurrentLabel(string txt)
        {
            tlstrplbllcrntprocess.Text = txt; 
        }

        public void CurrentFileItemProgressing(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateProgressHandler(UpdateProgressBar), new object[] { text });
                return;
            }
            custPbar.Text = text;
        }
        private void UpdateProgressBar(string txt)
        {
            custPbar.Text = txt; 
        }


        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(tabBatchPurge));
            this.panelTopToolBar = new System.Windows.Forms.Panel();
            this.lbldummy = new System.Windows.Forms.Label();
            this.panelQuickTools = new System.Windows.Forms.Panel();
            this.chkQuickSkipItems = new System.Windows.Forms.CheckBox();
            this.img_Xref_Icons = new System.Windows.Forms.ImageList(this.components);
            this.chkQuickExportItems = new System.Windows.Forms.CheckBox();
            this.chkQuickCreateListXrefs = new System.Windows.Forms.CheckBox();
            this.chkQuickClearSelection = new System.Windows.Forms.CheckBox();
            this.btnShowInfo = new System.Windows.Forms.Button();
            this.cmbVersionBatch = new System.Windows.Forms.ComboBox();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.chkQuickToolIncludeSubDir = new System.Windows.Forms.CheckBox();
            this.txtSlctedFldr = new System.Windows.Forms.TextBox();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.btnSelectDrawings = new System.Windows.Forms.Button();
            this.btn_CheckFldr = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolstripSelectDrawings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripSelectFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripItemsToPurge = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripRemoveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripRemoveAllPurged = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripRemoveAllFailed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripShowFileInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripExportResults = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripExportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripExportTAB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPurge = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelBottomTool = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tlstrplbldwginfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlstrplblsaveinfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlstrplbldirctryinfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlstrplblskippurged = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlstrplbllcrntprocess = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelTopToolBar.SuspendLayout();
            this.panelQuickTools.SuspendLayout();
            this.ContextMenuStrip1.SuspendLayout();
            this.panelBottomTool.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTopToolBar
            // 
            this.panelTopToolBar.BackColor = System.Drawing.Color.Gainsboro;
            this.panelTopToolBar.Controls.Add(this.lbldummy);
            this.panelTopToolBar.Controls.Add(this.panelQuickTools);
            this.panelTopToolBar.Controls.Add(this.txtSlctedFldr);
            this.panelTopToolBar.Controls.Add(this.btnSelectFolder);
            this.panelTopToolBar.Controls.Add(this.btnSelectDrawings);
            this.panelTopToolBar.Controls.Add(this.btn_CheckFldr);
            this.panelTopToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopToolBar.Location = new System.Drawing.Point(0, 0);
            this.panelTopToolBar.Margin = new System.Windows.Forms.Padding(1);
            this.panelTopToolBar.Name = "panelTopToolBar";
            this.panelTopToolBar.Size = new System.Drawing.Size(950, 35);
            this.panelTopToolBar.TabIndex = 45;
            // 
            // lbldummy
            // 
            this.lbldummy.AutoSize = true;
            this.lbldummy.Font = new System.Drawing.Font("Microsoft Sans Serif", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldummy.Location = new System.Drawing.Point(116, 24);
            this.lbldummy.Margin = new System.Windows.Forms.Padding(0);
            this.lbldummy.Name = "lbldummy";
            this.lbldummy.Size = new System.Drawing.Size(3, 2);
            this.lbldummy.TabIndex = 41;
            this.lbldummy.Text = ".";
            // 
            // panelQuickTools
            // 
            this.panelQuickTools.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.panelQuickTools.BackColor = System.Drawing.Color.Silver;
            this.panelQuickTools.Controls.Add(this.chkQuickSkipItems);
            this.panelQuickTools.Controls.Add(this.chkQuickExportItems);
            this.panelQuickTools.Controls.Add(this.chkQuickCreateListXrefs);
            this.panelQuickTools.Controls.Add(this.chkQuickClearSelection);
            this.panelQuickTools.Controls.Add(this.btnShowInfo);
            this.panelQuickTools.Controls.Add(this.cmbVersionBatch);
            this.panelQuickTools.Controls.Add(this.btnRemoveAll);
            this.panelQuickTools.Controls.Add(this.chkQuickToolIncludeSubDir);
            this.panelQuickTools.Location = new System.Drawing.Point(651, 3);
            this.panelQuickTools.Name = "panelQuickTools";
            this.panelQuickTools.Size = new System.Drawing.Size(294, 29);
            this.panelQuickTools.TabIndex = 40;
            // 
            // chkQuickSkipItems
            // 
            this.chkQuickSkipItems.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.chkQuickSkipItems.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkQuickSkipItems.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.chkQuickSkipItems.FlatAppearance.BorderSize = 0;
            this.chkQuickSkipItems.FlatAppearance.CheckedBackColor = System.Drawing.Color.SkyBlue;
            this.chkQuickSkipItems.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.chkQuickSkipItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkQuickSkipItems.ImageIndex = 11;
            this.chkQuickSkipItems.ImageList = this.img_Xref_Icons;
            this.chkQuickSkipItems.Location = new System.Drawing.Point(149, 2);
            this.chkQuickSkipItems.Margin = new System.Windows.Forms.Padding(0);
            this.chkQuickSkipItems.Name = "chkQuickSkipItems";
            this.chkQuickSkipItems.Size = new System.Drawing.Size(24, 24);
            this.chkQuickSkipItems.TabIndex = 13;
            this.chkQuickSkipItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkQuickSkipItems.UseVisualStyleBackColor = true;
            // 
            // img_Xref_Icons
            // 
            this.img_Xref_Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img_Xref_Icons.ImageStream")));
            this.img_Xref_Icons.TransparentColor = System.Drawing.SystemColors.ScrollBar;
            this.img_Xref_Icons.Images.SetKeyName(0, "1456056924_12.File.png");
            this.img_Xref_Icons.Images.SetKeyName(1, "iconsineed-accepted_48.png");
            this.img_Xref_Icons.Images.SetKeyName(2, "1456056924_12.File - Copy.png");
            this.img_Xref_Icons.Images.SetKeyName(3, "1455994472_folder-saved-search.png");
            this.img_Xref_Icons.Images.SetKeyName(4, "iconsineed-Library_Alt_2.png");
            this.img_Xref_Icons.Images.SetKeyName(5, "1455994412_folder-search.png");
            this.img_Xref_Icons.Images.SetKeyName(6, "Details.png");
            this.img_Xref_Icons.Images.SetKeyName(7, "trash.png");
            this.img_Xref_Icons.Images.SetKeyName(8, "iconsineed-checkround-24-128.png");
            this.img_Xref_Icons.Images.SetKeyName(9, "1455994761_add_folder.png");
            this.img_Xref_Icons.Images.SetKeyName(10, "1456057615_flow_chart.png");
            this.img_Xref_Icons.Images.SetKeyName(11, "1455993891_skip_to_start.png");
            this.img_Xref_Icons.Images.SetKeyName(12, "1456057118_BT_line_remove.png");
            this.img_Xref_Icons.Images.SetKeyName(13, "1456057443_Export.png");
            this.img_Xref_Icons.Images.SetKeyName(14, "iconsineed-add_file.png");
            this.img_Xref_Icons.Images.SetKeyName(15, "iconsineed-file_warning - Copy.png");
            this.img_Xref_Icons.Images.SetKeyName(16, "1456223088_megaphone.png");
            // 
            // chkQuickExportItems
            // 
            this.chkQuickExportItems.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.chkQuickExportItems.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkQuickExportItems.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.chkQuickExportItems.FlatAppearance.BorderSize = 0;
            this.chkQuickExportItems.FlatAppearance.CheckedBackColor = System.Drawing.Color.SkyBlue;
            this.chkQuickExportItems.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.chkQuickExportItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkQuickExportItems.ImageIndex = 13;
            this.chkQuickExportItems.ImageList = this.img_Xref_Icons;
            this.chkQuickExportItems.Location = new System.Drawing.Point(127, 2);
            this.chkQuickExportItems.Margin = new System.Windows.Forms.Padding(0);
            this.chkQuickExportItems.Name = "chkQuickExportItems";
            this.chkQuickExportItems.Size = new System.Drawing.Size(24, 24);
            this.chkQuickExportItems.TabIndex = 12;
            this.chkQuickExportItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkQuickExportItems.UseVisualStyleBackColor = true;
            // 
            // chkQuickCreateListXrefs
            // 
            this.chkQuickCreateListXrefs.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.chkQuickCreateListXrefs.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkQuickCreateListXrefs.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.chkQuickCreateListXrefs.FlatAppearance.BorderSize = 0;
            this.chkQuickCreateListXrefs.FlatAppearance.CheckedBackColor = System.Drawing.Color.SkyBlue;
            this.chkQuickCreateListXrefs.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.chkQuickCreateListXrefs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkQuickCreateListXrefs.ImageIndex = 10;
            this.chkQuickCreateListXrefs.ImageList = this.img_Xref_Icons;
            this.chkQuickCreateListXrefs.Location = new System.Drawing.Point(101, 2);
            this.chkQuickCreateListXrefs.Margin = new System.Windows.Forms.Padding(0);
            this.chkQuickCreateListXrefs.Name = "chkQuickCreateListXrefs";
            this.chkQuickCreateListXrefs.Size = new System.Drawing.Size(24, 24);
            this.chkQuickCreateListXrefs.TabIndex = 11;
            this.chkQuickCreateListXrefs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkQuickCreateListXrefs.UseVisualStyleBackColor = true;
            // 
            // chkQuickClearSelection
            // 
            this.chkQuickClearSelection.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.chkQuickClearSelection.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkQuickClearSelection.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.chkQuickClearSelection.FlatAppearance.BorderSize = 0;
            this.chkQuickClearSelection.FlatAppearance.CheckedBackColor = System.Drawing.Color.SkyBlue;
            this.chkQuickClearSelection.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.chkQuickClearSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkQuickClearSelection.ImageIndex = 12;
            this.chkQuickClearSelection.ImageList = this.img_Xref_Icons;
            this.chkQuickClearSelection.Location = new System.Drawing.Point(77, 2);
            this.chkQuickClearSelection.Margin = new System.Windows.Forms.Padding(0);
            this.chkQuickClearSelection.Name = "chkQuickClearSelection";
            this.chkQuickClearSelection.Size = new System.Drawing.Size(24, 24);
            this.chkQuickClearSelection.TabIndex = 10;
            this.chkQuickClearSelection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkQuickClearSelection.UseVisualStyleBackColor = true;
            // 
            // btnShowInfo
            // 
            this.btnShowInfo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnShowInfo.AutoSize = true;
            this.btnShowInfo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnShowInfo.FlatAppearance.BorderSize = 0;
            this.btnShowInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowInfo.ImageKey = "Details.png";
            this.btnShowInfo.ImageList = this.img_Xref_Icons;
            this.btnShowInfo.Location = new System.Drawing.Point(5, 2);
            this.btnShowInfo.Margin = new System.Windows.Forms.Padding(0);
            this.btnShowInfo.Name = "btnShowInfo";
            this.btnShowInfo.Size = new System.Drawing.Size(24, 24);
            this.btnShowInfo.TabIndex = 7;
            this.btnShowInfo.UseVisualStyleBackColor = true;
            // 
            // cmbVersionBatch
            // 
            this.cmbVersionBatch.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cmbVersionBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersionBatch.FormattingEnabled = true;
            this.cmbVersionBatch.Location = new System.Drawing.Point(176, 5);
            this.cmbVersionBatch.Name = "cmbVersionBatch";
            this.cmbVersionBatch.Size = new System.Drawing.Size(115, 21);
            this.cmbVersionBatch.TabIndex = 14;
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnRemoveAll.AutoSize = true;
            this.btnRemoveAll.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRemoveAll.FlatAppearance.BorderSize = 0;
            this.btnRemoveAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveAll.ImageIndex = 7;
            this.btnRemoveAll.ImageList = this.img_Xref_Icons;
            this.btnRemoveAll.Location = new System.Drawing.Point(29, 2);
            this.btnRemoveAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(24, 24);
            this.btnRemoveAll.TabIndex = 8;
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            // 
            // chkQuickToolIncludeSubDir
            // 
            this.chkQuickToolIncludeSubDir.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.chkQuickToolIncludeSubDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkQuickToolIncludeSubDir.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.chkQuickToolIncludeSubDir.FlatAppearance.BorderSize = 0;
            this.chkQuickToolIncludeSubDir.FlatAppearance.CheckedBackColor = System.Drawing.Color.SkyBlue;
            this.chkQuickToolIncludeSubDir.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.chkQuickToolIncludeSubDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkQuickToolIncludeSubDir.ImageIndex = 3;
            this.chkQuickToolIncludeSubDir.ImageList = this.img_Xref_Icons;
            this.chkQuickToolIncludeSubDir.Location = new System.Drawing.Point(53, 2);
            this.chkQuickToolIncludeSubDir.Margin = new System.Windows.Forms.Padding(0);
            this.chkQuickToolIncludeSubDir.Name = "chkQuickToolIncludeSubDir";
            this.chkQuickToolIncludeSubDir.Size = new System.Drawing.Size(24, 24);
            this.chkQuickToolIncludeSubDir.TabIndex = 9;
            this.chkQuickToolIncludeSubDir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkQuickToolIncludeSubDir.UseVisualStyleBackColor = true;
            // 
            // txtSlctedFldr
            // 
            this.txtSlctedFldr.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.txtSlctedFldr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSlctedFldr.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtSlctedFldr.Location = new System.Drawing.Point(222, 6);
            this.txtSlctedFldr.Name = "txtSlctedFldr";
            this.txtSlctedFldr.Size = new System.Drawing.Size(399, 23);
            this.txtSlctedFldr.TabIndex = 5;
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSelectFolder.FlatAppearance.BorderSize = 0;
            this.btnSelectFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSelectFolder.ImageIndex = 9;
            this.btnSelectFolder.Location = new System.Drawing.Point(120, 4);
            this.btnSelectFolder.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(98, 27);
            this.btnSelectFolder.TabIndex = 2;
            this.btnSelectFolder.Text = "Select &Folder";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            // 
            // btnSelectDrawings
            // 
            this.btnSelectDrawings.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSelectDrawings.FlatAppearance.BorderSize = 0;
            this.btnSelectDrawings.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSelectDrawings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectDrawings.ImageIndex = 14;
            this.btnSelectDrawings.Location = new System.Drawing.Point(2, 4);
            this.btnSelectDrawings.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectDrawings.Name = "btnSelectDrawings";
            this.btnSelectDrawings.Size = new System.Drawing.Size(113, 27);
            this.btnSelectDrawings.TabIndex = 1;
            this.btnSelectDrawings.Text = "Select &Drawings";
            this.btnSelectDrawings.UseVisualStyleBackColor = true;
            // 
            // btn_CheckFldr
            // 
            this.btn_CheckFldr.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btn_CheckFldr.AutoSize = true;
            this.btn_CheckFldr.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_CheckFldr.FlatAppearance.BorderSize = 0;
            this.btn_CheckFldr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CheckFldr.ImageIndex = 8;
            this.btn_CheckFldr.ImageList = this.img_Xref_Icons;
            this.btn_CheckFldr.Location = new System.Drawing.Point(624, 4);
            this.btn_CheckFldr.Margin = new System.Windows.Forms.Padding(0);
            this.btn_CheckFldr.Name = "btn_CheckFldr";
            this.btn_CheckFldr.Size = new System.Drawing.Size(24, 24);
            this.btn_CheckFldr.TabIndex = 6;
            this.btn_CheckFldr.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            this.listView1.AllowColumnReorder = true;
            this.listView1.AllowDrop = true;
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.listView1.ContextMenuStrip = this.ContextMenuStrip1;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 39);
            this.listView1.Name = "listView1";
            this.listView1.ShowGroups = false;
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(947, 439);
            this.listView1.SmallImageList = this.img_Xref_Icons;
            this.listView1.TabIndex = 43;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // ContextMenuStrip1
            // 
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstripSelectDrawings,
            this.toolstripSelectFolder,
            this.toolstripItemsToPurge,
            this.ToolStripSeparator2,
            this.toolstripRemoveItem,
            this.toolstripRemoveAll,
            this.toolStripSeparator3,
            this.toolstripRemoveAllPurged,
            this.toolstripRemoveAllFailed,
            this.toolStripSeparator4,
            this.toolstripShowFileInfo,
            this.toolstripExportResults,
            this.toolstripHelp});
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new System.Drawing.Size(191, 242);
            // 
            // toolstripSelectDrawings
            // 
            this.toolstripSelectDrawings.Name = "toolstripSelectDrawings";
            this.toolstripSelectDrawings.Size = new System.Drawing.Size(190, 22);
            this.toolstripSelectDrawings.Text = "Select Drawings..";
            // 
            // toolstripSelectFolder
            // 
            this.toolstripSelectFolder.Name = "toolstripSelectFolder";
            this.toolstripSelectFolder.Size = new System.Drawing.Size(190, 22);
            this.toolstripSelectFolder.Text = "Select Folder..";
            // 
            // toolstripItemsToPurge
            // 
            this.toolstripItemsToPurge.Name = "toolstripItemsToPurge";
            this.toolstripItemsToPurge.Size = new System.Drawing.Size(190, 22);
            this.toolstripItemsToPurge.Text = "Select items to purge";
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(187, 6);
            // 
            // toolstripRemoveItem
            // 
            this.toolstripRemoveItem.Name = "toolstripRemoveItem";
            this.toolstripRemoveItem.Size = new System.Drawing.Size(190, 22);
            this.toolstripRemoveItem.Text = "Remove";
            // 
            // toolstripRemoveAll
            // 
            this.toolstripRemoveAll.Name = "toolstripRemoveAll";
            this.toolstripRemoveAll.Size = new System.Drawing.Size(190, 22);
            this.toolstripRemoveAll.Text = "Remove All";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(187, 6);
            // 
            // toolstripRemoveAllPurged
            // 
            this.toolstripRemoveAllPurged.Name = "toolstripRemoveAllPurged";
            this.toolstripRemoveAllPurged.Size = new System.Drawing.Size(190, 22);
            this.toolstripRemoveAllPurged.Text = "Remove all Purged";
            // 
            // toolstripRemoveAllFailed
            // 
            this.toolstripRemoveAllFailed.Name = "toolstripRemoveAllFailed";
            this.toolstripRemoveAllFailed.Size = new System.Drawing.Size(190, 22);
            this.toolstripRemoveAllFailed.Text = "Remove all Failed";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(187, 6);
            // 
            // toolstripShowFileInfo
            // 
            this.toolstripShowFileInfo.Name = "toolstripShowFileInfo";
            this.toolstripShowFileInfo.Size = new System.Drawing.Size(190, 22);
            this.toolstripShowFileInfo.Text = "Show File Information";
            // 
            // toolstripExportResults
            // 
            this.toolstripExportResults.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstripExportCSV,
            this.toolstripExportTAB});
            this.toolstripExportResults.Name = "toolstripExportResults";
            this.toolstripExportResults.Size = new System.Drawing.Size(190, 22);
            this.toolstripExportResults.Text = "Export the Results";
            // 
            // toolstripExportCSV
            // 
            this.toolstripExportCSV.Name = "toolstripExportCSV";
            this.toolstripExportCSV.Size = new System.Drawing.Size(202, 22);
            this.toolstripExportCSV.Text = "CSV (Comma delimited)";
            // 
            // toolstripExportTAB
            // 
            this.toolstripExportTAB.Name = "toolstripExportTAB";
            this.toolstripExportTAB.Size = new System.Drawing.Size(202, 22);
            this.toolstripExportTAB.Text = "Text (TAB delimited)";
            // 
            // toolstripHelp
            // 
            this.toolstripHelp.Name = "toolstripHelp";
            this.toolstripHelp.Size = new System.Drawing.Size(190, 22);
            this.toolstripHelp.Text = "Help";
            // 
            // btnPurge
            // 
            this.btnPurge.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPurge.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPurge.FlatAppearance.BorderSize = 0;
            this.btnPurge.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPurge.ImageIndex = 4;
            this.btnPurge.Location = new System.Drawing.Point(870, 0);
            this.btnPurge.Margin = new System.Windows.Forms.Padding(0);
            this.btnPurge.Name = "btnPurge";
            this.btnPurge.Size = new System.Drawing.Size(80, 45);
            this.btnPurge.TabIndex = 3;
            this.btnPurge.Text = "&Purge";
            this.btnPurge.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(801, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ToolTip1
            // 
            this.ToolTip1.ShowAlways = true;
            this.ToolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ToolTip1.ToolTipTitle = "Drawing Purge";
            // 
            // panelBottomTool
            // 
            this.panelBottomTool.Controls.Add(this.statusStrip1);
            this.panelBottomTool.Controls.Add(this.btnPurge);
            this.panelBottomTool.Controls.Add(this.btnCancel);
            this.panelBottomTool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottomTool.Location = new System.Drawing.Point(0, 480);
            this.panelBottomTool.Name = "panelBottomTool";
            this.panelBottomTool.Size = new System.Drawing.Size(950, 45);
            this.panelBottomTool.TabIndex = 48;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.statusStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlstrplbldwginfo,
            this.tlstrplblsaveinfo,
            this.tlstrplbldirctryinfo,
            this.tlstrplblskippurged,
            this.tlstrplbllcrntprocess});
            this.statusStrip1.Location = new System.Drawing.Point(0, 23);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(870, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 48;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tlstrplbldwginfo
            // 
            this.tlstrplbldwginfo.BackColor = System.Drawing.Color.LightGray;
            this.tlstrplbldwginfo.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tlstrplbldwginfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlstrplbldwginfo.Margin = new System.Windows.Forms.Padding(1);
            this.tlstrplbldwginfo.Name = "tlstrplbldwginfo";
            this.tlstrplbldwginfo.Size = new System.Drawing.Size(30, 20);
            this.tlstrplbldwginfo.Text = "dwg";
            // 
            // tlstrplblsaveinfo
            // 
            this.tlstrplblsaveinfo.BackColor = System.Drawing.SystemColors.Control;
            this.tlstrplblsaveinfo.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tlstrplblsaveinfo.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tlstrplblsaveinfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlstrplblsaveinfo.Margin = new System.Windows.Forms.Padding(1);
            this.tlstrplblsaveinfo.Name = "tlstrplblsaveinfo";
            this.tlstrplblsaveinfo.Size = new System.Drawing.Size(39, 20);
            this.tlstrplblsaveinfo.Tag = "";
            this.tlstrplblsaveinfo.Text = "save?";
            // 
            // tlstrplbldirctryinfo
            // 
            this.tlstrplbldirctryinfo.BackColor = System.Drawing.SystemColors.Control;
            this.tlstrplbldirctryinfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tlstrplbldirctryinfo.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.tlstrplbldirctryinfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlstrplbldirctryinfo.Margin = new System.Windows.Forms.Padding(1);
            this.tlstrplbldirctryinfo.Name = "tlstrplbldirctryinfo";
            this.tlstrplbldirctryinfo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tlstrplbldirctryinfo.Size = new System.Drawing.Size(31, 20);
            this.tlstrplbldirctryinfo.Tag = "";
            this.tlstrplbldirctryinfo.Text = "dirc";
            // 
            // tlstrplblskippurged
            // 
            this.tlstrplblskippurged.BackColor = System.Drawing.SystemColors.Control;
            this.tlstrplblskippurged.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.tlstrplblskippurged.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlstrplblskippurged.Margin = new System.Windows.Forms.Padding(1);
            this.tlstrplblskippurged.Name = "tlstrplblskippurged";
            this.tlstrplblskippurged.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tlstrplblskippurged.Size = new System.Drawing.Size(28, 20);
            this.tlstrplblskippurged.Tag = "";
            this.tlstrplblskippurged.Text = "skip";
            // 
            // tlstrplbllcrntprocess
            // 
            this.tlstrplbllcrntprocess.BackColor = System.Drawing.SystemColors.Info;
            this.tlstrplbllcrntprocess.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tlstrplbllcrntprocess.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.tlstrplbllcrntprocess.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlstrplbllcrntprocess.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tlstrplbllcrntprocess.Margin = new System.Windows.Forms.Padding(1);
            this.tlstrplbllcrntprocess.Name = "tlstrplbllcrntprocess";
            this.tlstrplbllcrntprocess.Size = new System.Drawing.Size(717, 20);
            this.tlstrplbllcrntprocess.Spring = true;
            this.tlstrplbllcrntprocess.Text = ".";
            this.tlstrplbllcrntprocess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabBatchPurge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBottomTool);
            this.Controls.Add(this.panelTopToolBar);
            this.Controls.Add(this.listView1);
            this.Name = "tabBatchPurge";
            this.Size = new System.Drawing.Size(950, 525);
            this.panelTopToolBar.ResumeLayout(false);
            this.panelTopToolBar.PerformLayout();
            this.panelQuickTools.ResumeLayout(false);
            this.panelQuickTools.PerformLayout();
            this.ContextMenuStrip1.ResumeLayout(false);
            this.panelBottomTool.ResumeLayout(false);
            this.panelBottomTool.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel panelTopToolBar;
        private System.Windows.Forms.TextBox txtSlctedFldr;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.Button btnSelectDrawings;
        private System.Windows.Forms.Button btn_CheckFldr;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button btnPurge;
        private System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Panel panelQuickTools;
        private System.Windows.Forms.CheckBox chkQuickSkipItems;
        private System.Windows.Forms.CheckBox chkQuickExportItems;
        private System.Windows.Forms.CheckBox chkQuickCreateListXrefs;
        private System.Windows.Forms.CheckBox chkQuickClearSelection;
        private System.Windows.Forms.Button btnShowInfo;
        private System.Windows.Forms.ComboBox cmbVersionBatch;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.CheckBox chkQuickToolIncludeSubDir;
        private System.Windows.Forms.ImageList img_Xref_Icons;
        internal System.Windows.Forms.ToolStripMenuItem toolstripSelectDrawings;
        internal System.Windows.Forms.ToolStripMenuItem toolstripSelectFolder;
        internal System.Windows.Forms.ToolStripMenuItem toolstripItemsToPurge;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        internal System.Windows.Forms.ToolStripMenuItem toolstripRemoveItem;
        internal System.Windows.Forms.ToolStripMenuItem toolstripRemoveAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolstripRemoveAllPurged;
        private System.Windows.Forms.ToolStripMenuItem toolstripRemoveAllFailed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripMenuItem toolstripShowFileInfo;
        internal System.Windows.Forms.ToolStripMenuItem toolstripExportResults;
        private System.Windows.Forms.ToolStripMenuItem toolstripExportCSV;
        private System.Windows.Forms.ToolStripMenuItem toolstripExportTAB;
        internal System.Windows.Forms.ToolStripMenuItem toolstripHelp;
        internal System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Panel panelBottomTool;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tlstrplbldwginfo;
        private System.Windows.Forms.ToolStripStatusLabel tlstrplblsaveinfo;
        private System.Windows.Forms.ToolStripStatusLabel tlstrplbllcrntprocess;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tlstrplbldirctryinfo;
        private System.Windows.Forms.ToolStripStatusLabel tlstrplblskippurged;
        private System.Windows.Forms.Label lbldummy;

        #endregion


    }
}
