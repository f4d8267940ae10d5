using System.Windows.Forms;

namespace BelneNor.Views
{
    /// <summary>
    /// The extra tools tab: what a batch purge also changes in each drawing, the system variables
    /// taken from the template drawing and the side files to delete.
    /// </summary>
    public class tabExtraTools : UserControl
    {
        #region Constructors
        public tabExtraTools()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Getter Methods
        public CheckBox getchkApplyExtra() { return chkApplyExtraTools; }

        public CheckBox getchkZoom() { return chkZoomExtent; }

        public CheckBox getchkChangeSpace() { return chkChangeSpace; }

        public CheckBox getchkUnits() { return chkChangeUnits; }

        public CheckBox getchkLayer0() { return chkLayer; }

        public CheckBox getchkDeleteFiles() { return chkDeleteFiles; }

        public CheckBox getchkSysVar() { return chkChangeSysVar; }

        public ComboBox getcmbChangeSpace() { return cmbChangeSpace; }

        public ComboBox getcmbDwgUnits() { return cmbDwgUnits; }

        public CheckedListBox getchklstboxDeleteFiles() { return chklstboxDeleteFiles; }

        public ListView getlstboxSysVar() { return lstboxSysVar; }

        public ContextMenuStrip getSysVarContextMenu() { return ctxSysVar; }

        public LinkLabel getlblHelp() { return lblHelp; }

        public LinkLabel getlblDwgSysVar() { return lblDwgSysVar; }

        public TextBox gettxtDwgSysVar() { return txtDwgSysVar; }

        public GroupBox getGrpbxExtra() { return grpbxExtraTools; }

        public Panel getpanelFiles() { return panelFiles; }

        public ToolTip getToolTip() { return ToolTip1; }
        #endregion Getter Methods

        #region Components
        private System.ComponentModel.IContainer components = null;
        private CheckBox chkApplyExtraTools;
        private GroupBox grpbxExtraTools;
        private CheckBox chkZoomExtent;
        private CheckBox chkChangeSpace;
        private ComboBox cmbChangeSpace;
        private CheckBox chkChangeUnits;
        private ComboBox cmbDwgUnits;
        private CheckBox chkLayer;
        private CheckBox chkDeleteFiles;
        private Panel panelFiles;
        private CheckedListBox chklstboxDeleteFiles;
        private CheckBox chkChangeSysVar;
        private LinkLabel lblHelp;
        private ListView lstboxSysVar;
        private ColumnHeader colSysVarName;
        private ColumnHeader colSysVarValue;
        private LinkLabel lblDwgSysVar;
        private TextBox txtDwgSysVar;
        private ContextMenuStrip ctxSysVar;
        private ToolStripMenuItem toolstripSelectAll;
        private ToolStripMenuItem toolstripClearAll;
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
            this.chkApplyExtraTools = new System.Windows.Forms.CheckBox();
            this.grpbxExtraTools = new System.Windows.Forms.GroupBox();
            this.chkZoomExtent = new System.Windows.Forms.CheckBox();
            this.chkChangeSpace = new System.Windows.Forms.CheckBox();
            this.cmbChangeSpace = new System.Windows.Forms.ComboBox();
            this.chkChangeUnits = new System.Windows.Forms.CheckBox();
            this.cmbDwgUnits = new System.Windows.Forms.ComboBox();
            this.chkLayer = new System.Windows.Forms.CheckBox();
            this.chkDeleteFiles = new System.Windows.Forms.CheckBox();
            this.panelFiles = new System.Windows.Forms.Panel();
            this.chklstboxDeleteFiles = new System.Windows.Forms.CheckedListBox();
            this.chkChangeSysVar = new System.Windows.Forms.CheckBox();
            this.lblHelp = new System.Windows.Forms.LinkLabel();
            this.lstboxSysVar = new System.Windows.Forms.ListView();
            this.colSysVarName = new System.Windows.Forms.ColumnHeader();
            this.colSysVarValue = new System.Windows.Forms.ColumnHeader();
            this.lblDwgSysVar = new System.Windows.Forms.LinkLabel();
            this.txtDwgSysVar = new System.Windows.Forms.TextBox();
            this.ctxSysVar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolstripSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpbxExtraTools.SuspendLayout();
            this.panelFiles.SuspendLayout();
            this.ctxSysVar.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkApplyExtraTools
            // 
            this.chkApplyExtraTools.AutoSize = true;
            this.chkApplyExtraTools.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkApplyExtraTools.Location = new System.Drawing.Point(13, 10);
            this.chkApplyExtraTools.Size = new System.Drawing.Size(100, 19);
            this.chkApplyExtraTools.TabIndex = 0;
            this.chkApplyExtraTools.UseVisualStyleBackColor = true;
            this.chkApplyExtraTools.Name = "chkApplyExtraTools";
            // 
            // grpbxExtraTools
            // 
            this.grpbxExtraTools.Controls.Add(this.chkZoomExtent);
            this.grpbxExtraTools.Controls.Add(this.chkChangeSpace);
            this.grpbxExtraTools.Controls.Add(this.cmbChangeSpace);
            this.grpbxExtraTools.Controls.Add(this.chkChangeUnits);
            this.grpbxExtraTools.Controls.Add(this.cmbDwgUnits);
            this.grpbxExtraTools.Controls.Add(this.chkLayer);
            this.grpbxExtraTools.Controls.Add(this.chkDeleteFiles);
            this.grpbxExtraTools.Controls.Add(this.panelFiles);
            this.grpbxExtraTools.Controls.Add(this.chkChangeSysVar);
            this.grpbxExtraTools.Controls.Add(this.lblHelp);
            this.grpbxExtraTools.Controls.Add(this.lstboxSysVar);
            this.grpbxExtraTools.Controls.Add(this.lblDwgSysVar);
            this.grpbxExtraTools.Controls.Add(this.txtDwgSysVar);
            this.grpbxExtraTools.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpbxExtraTools.Enabled = false;
            this.grpbxExtraTools.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grpbxExtraTools.Location = new System.Drawing.Point(13, 35);
            this.grpbxExtraTools.Size = new System.Drawing.Size(923, 390);
            this.grpbxExtraTools.TabIndex = 1;
            this.grpbxExtraTools.TabStop = false;
            this.grpbxExtraTools.Name = "grpbxExtraTools";
            // 
            // chkZoomExtent
            // 
            this.chkZoomExtent.AutoSize = true;
            this.chkZoomExtent.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkZoomExtent.Location = new System.Drawing.Point(10, 22);
            this.chkZoomExtent.Size = new System.Drawing.Size(100, 19);
            this.chkZoomExtent.TabIndex = 0;
            this.chkZoomExtent.UseVisualStyleBackColor = true;
            this.chkZoomExtent.Name = "chkZoomExtent";
            // 
            // chkChangeSpace
            // 
            this.chkChangeSpace.AutoSize = true;
            this.chkChangeSpace.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkChangeSpace.Location = new System.Drawing.Point(10, 52);
            this.chkChangeSpace.Size = new System.Drawing.Size(100, 19);
            this.chkChangeSpace.TabIndex = 1;
            this.chkChangeSpace.UseVisualStyleBackColor = true;
            this.chkChangeSpace.Name = "chkChangeSpace";
            // 
            // cmbChangeSpace
            // 
            this.cmbChangeSpace.Enabled = false;
            this.cmbChangeSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChangeSpace.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbChangeSpace.Location = new System.Drawing.Point(210, 50);
            this.cmbChangeSpace.Size = new System.Drawing.Size(140, 23);
            this.cmbChangeSpace.TabIndex = 2;
            this.cmbChangeSpace.Name = "cmbChangeSpace";
            // 
            // chkChangeUnits
            // 
            this.chkChangeUnits.AutoSize = true;
            this.chkChangeUnits.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkChangeUnits.Location = new System.Drawing.Point(10, 82);
            this.chkChangeUnits.Size = new System.Drawing.Size(100, 19);
            this.chkChangeUnits.TabIndex = 3;
            this.chkChangeUnits.UseVisualStyleBackColor = true;
            this.chkChangeUnits.Name = "chkChangeUnits";
            // 
            // cmbDwgUnits
            // 
            this.cmbDwgUnits.Enabled = false;
            this.cmbDwgUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDwgUnits.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbDwgUnits.Location = new System.Drawing.Point(210, 80);
            this.cmbDwgUnits.Size = new System.Drawing.Size(140, 23);
            this.cmbDwgUnits.TabIndex = 4;
            this.cmbDwgUnits.Name = "cmbDwgUnits";
            // 
            // chkLayer
            // 
            this.chkLayer.AutoSize = true;
            this.chkLayer.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkLayer.Location = new System.Drawing.Point(10, 112);
            this.chkLayer.Size = new System.Drawing.Size(100, 19);
            this.chkLayer.TabIndex = 5;
            this.chkLayer.UseVisualStyleBackColor = true;
            this.chkLayer.Name = "chkLayer";
            // 
            // chkDeleteFiles
            // 
            this.chkDeleteFiles.AutoSize = true;
            this.chkDeleteFiles.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkDeleteFiles.Location = new System.Drawing.Point(10, 142);
            this.chkDeleteFiles.Size = new System.Drawing.Size(100, 19);
            this.chkDeleteFiles.TabIndex = 6;
            this.chkDeleteFiles.UseVisualStyleBackColor = true;
            this.chkDeleteFiles.Name = "chkDeleteFiles";
            // 
            // panelFiles
            // 
            this.panelFiles.Controls.Add(this.chklstboxDeleteFiles);
            this.panelFiles.Enabled = false;
            this.panelFiles.Location = new System.Drawing.Point(28, 166);
            this.panelFiles.Size = new System.Drawing.Size(322, 110);
            this.panelFiles.TabIndex = 7;
            this.panelFiles.Name = "panelFiles";
            // 
            // chklstboxDeleteFiles
            // 
            this.chklstboxDeleteFiles.CheckOnClick = true;
            this.chklstboxDeleteFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chklstboxDeleteFiles.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chklstboxDeleteFiles.TabIndex = 0;
            this.chklstboxDeleteFiles.Name = "chklstboxDeleteFiles";
            // 
            // chkChangeSysVar
            // 
            this.chkChangeSysVar.AutoSize = true;
            this.chkChangeSysVar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkChangeSysVar.Location = new System.Drawing.Point(380, 22);
            this.chkChangeSysVar.Size = new System.Drawing.Size(100, 19);
            this.chkChangeSysVar.TabIndex = 8;
            this.chkChangeSysVar.UseVisualStyleBackColor = true;
            this.chkChangeSysVar.Name = "chkChangeSysVar";
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblHelp.Location = new System.Drawing.Point(760, 24);
            this.lblHelp.Size = new System.Drawing.Size(32, 15);
            this.lblHelp.TabIndex = 9;
            this.lblHelp.TabStop = true;
            this.lblHelp.Text = "Help";
            this.lblHelp.Name = "lblHelp";
            // 
            // lstboxSysVar
            // 
            this.lstboxSysVar.CheckBoxes = true;
            this.lstboxSysVar.Enabled = false;
            this.lstboxSysVar.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colSysVarName, this.colSysVarValue });
            this.lstboxSysVar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lstboxSysVar.FullRowSelect = true;
            this.lstboxSysVar.Location = new System.Drawing.Point(380, 48);
            this.lstboxSysVar.Size = new System.Drawing.Size(400, 270);
            this.lstboxSysVar.TabIndex = 10;
            this.lstboxSysVar.View = System.Windows.Forms.View.Details;
            this.lstboxSysVar.Name = "lstboxSysVar";
            // 
            // colSysVarName
            // 
            this.colSysVarName.Text = "System Variable";
            this.colSysVarName.Width = 220;
            // 
            // colSysVarValue
            // 
            this.colSysVarValue.Text = "Value";
            // 
            // lblDwgSysVar
            // 
            this.lblDwgSysVar.AutoSize = true;
            this.lblDwgSysVar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblDwgSysVar.Location = new System.Drawing.Point(380, 326);
            this.lblDwgSysVar.Size = new System.Drawing.Size(80, 15);
            this.lblDwgSysVar.TabIndex = 11;
            this.lblDwgSysVar.TabStop = true;
            this.lblDwgSysVar.Name = "lblDwgSysVar";
            // 
            // txtDwgSysVar
            // 
            this.txtDwgSysVar.BackColor = System.Drawing.SystemColors.Menu;
            this.txtDwgSysVar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtDwgSysVar.Location = new System.Drawing.Point(380, 348);
            this.txtDwgSysVar.ReadOnly = true;
            this.txtDwgSysVar.Size = new System.Drawing.Size(400, 23);
            this.txtDwgSysVar.TabIndex = 12;
            this.txtDwgSysVar.Name = "txtDwgSysVar";
            // 
            // ctxSysVar
            // 
            this.ctxSysVar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolstripSelectAll, this.toolstripClearAll });
            this.ctxSysVar.Name = "ctxSysVar";
            // 
            // toolstripSelectAll
            // 
            this.toolstripSelectAll.Text = "Select All";
            this.toolstripSelectAll.Name = "toolstripSelectAll";
            // 
            // toolstripClearAll
            // 
            this.toolstripClearAll.Text = "Clear All";
            this.toolstripClearAll.Name = "toolstripClearAll";
            // 
            // ToolTip1
            // 
            // 
            // tabExtraTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(953, 430);
            this.Controls.Add(this.grpbxExtraTools);
            this.Controls.Add(this.chkApplyExtraTools);
            this.Name = "tabExtraTools";
            this.grpbxExtraTools.ResumeLayout(false);
            this.grpbxExtraTools.PerformLayout();
            this.panelFiles.ResumeLayout(false);
            this.panelFiles.PerformLayout();
            this.ctxSysVar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion Methods
    }
}
