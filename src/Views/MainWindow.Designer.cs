using System.Windows.Forms;

namespace BelneNor.Views
{
    /// <summary>
    /// The batch purge window: MainController adds one tab page for each tab controller.
    /// </summary>
    public class MainWindow : Form
    {
        #region Constructors
        public MainWindow()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Getter Methods
        public TabControl getMainTabControl() { return tabMain; }
        #endregion Getter Methods

        #region Components
        private System.ComponentModel.IContainer components = null;
        private TabControl tabMain;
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
            this.tabMain = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1000, 540);
            this.tabMain.TabIndex = 0;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 540);
            this.Controls.Add(this.tabMain);
            this.MinimumSize = new System.Drawing.Size(800, 480);
            this.Name = "MainWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing Purge";
            this.ResumeLayout(false);
        }

        #endregion
        #endregion Methods
    }
}
