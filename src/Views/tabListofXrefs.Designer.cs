using System.Windows.Forms;

namespace BelneNor.Views
{
    /// <summary>
    /// The list of xrefs tab: each purged drawing with its xrefs, and a button that puts the
    /// existing xref files into the batch list.
    /// </summary>
    public class tabListofXrefs : UserControl
    {
        #region Constructors
        public tabListofXrefs()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Getter Methods
        public Button getBtnAddXref() { return btnAddXrefs; }

        public Label getlblNote() { return lblAddXrefs; }

        public TreeView getXrefTree() { return treeXrefs; }

        public ToolTip getToolTip() { return ToolTip1; }
        #endregion Getter Methods

        #region Components
        private System.ComponentModel.IContainer components = null;
        private Button btnAddXrefs;
        private Label lblAddXrefs;
        private TreeView treeXrefs;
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
            this.btnAddXrefs = new System.Windows.Forms.Button();
            this.lblAddXrefs = new System.Windows.Forms.Label();
            this.treeXrefs = new System.Windows.Forms.TreeView();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnAddXrefs
            // 
            this.btnAddXrefs.Enabled = false;
            this.btnAddXrefs.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAddXrefs.Location = new System.Drawing.Point(13, 10);
            this.btnAddXrefs.Name = "btnAddXrefs";
            this.btnAddXrefs.Size = new System.Drawing.Size(220, 25);
            this.btnAddXrefs.TabIndex = 0;
            this.btnAddXrefs.UseVisualStyleBackColor = true;
            // 
            // lblAddXrefs
            // 
            this.lblAddXrefs.AutoSize = true;
            this.lblAddXrefs.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblAddXrefs.Location = new System.Drawing.Point(245, 15);
            this.lblAddXrefs.Name = "lblAddXrefs";
            this.lblAddXrefs.Size = new System.Drawing.Size(10, 15);
            this.lblAddXrefs.TabIndex = 1;
            // 
            // treeXrefs
            // 
            this.treeXrefs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.treeXrefs.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.treeXrefs.Location = new System.Drawing.Point(13, 45);
            this.treeXrefs.Name = "treeXrefs";
            this.treeXrefs.Size = new System.Drawing.Size(923, 375);
            this.treeXrefs.TabIndex = 2;
            // 
            // tabListofXrefs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeXrefs);
            this.Controls.Add(this.lblAddXrefs);
            this.Controls.Add(this.btnAddXrefs);
            this.Name = "tabListofXrefs";
            this.Size = new System.Drawing.Size(953, 430);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion Methods
    }
}
