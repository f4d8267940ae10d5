/*
 * Builds a Windows Forms panel holding version text, a language drop-down, help and donate links,
 * a read-only settings folder path with a button, and two checkboxes with warning boxes. It
 * attaches no event handlers itself. Other code reaches each control through the get methods and
 * wires its behavior there. The constructor must build the controls before it copies them into the
 * readonly fields.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelneNor.Views
{
    public class tabAbout : UserControl
    {
        /// <summary>
        /// Readonly aliases of controls created in InitializeComponent, set once in the
        /// constructor. The checkboxes and warning boxes have no alias and are returned straight
        /// from their own fields.
        /// </summary>
        private readonly Label lblver;
        private readonly Label lbllanginfo;
        private readonly LinkLabel lblhlp;
        private readonly LinkLabel lbldonate;
        private readonly LinkLabel lblfldrloc;
        private readonly ComboBox cmblang;
        private readonly Button btnresetfldr;
        private readonly TextBox txtstngsloc;

        private IContainer components;
        private Panel panel2;
        internal Label lblAboutMe;
        private ComboBox cmbLangSelctn;
        private Label label1;
        private LinkLabel lblHelp;
        private Label lblLangInfo;
        private LinkLabel lblDonate;
        private LinkLabel lblFoldrLoc;
        private Button btnResetStngsFldr;
        private TextBox txtStngsFldrLoc;
        private CheckBox chkDisableBackup;
        private TextBox txtboxWarningBackup;
        private CheckBox chkIgnoreIndexCTL;
        private TextBox txtboxWarningINDEX;

        public tabAbout()
        {
            // Must run first, because the control fields are null until it returns. Copied
            // earlier, the aliases would stay null for good, since readonly fields can't be set
            // again outside the constructor.
            InitializeComponent();
            lblver = lblAboutMe;
            cmblang = cmbLangSelctn;
            lblhlp = lblHelp;
            lbldonate = lblDonate;
            lblfldrloc = lblFoldrLoc;
            lbllanginfo = lblLangInfo;
            btnresetfldr = btnResetStngsFldr;
            txtstngsloc = txtStngsFldrLoc;
        }

        public Label getlblVersion()
        {
            return lblver;
        }
        public Label getlblLangInfo()
        {
            return lbllanginfo;
        }
        public LinkLabel getlblHelp()
        {
            return lblhlp;
        }
        public LinkLabel getlblDonate()
        {
            return lbldonate;
        }
        public LinkLabel getlblFldrLoc()
        {
            return lblfldrloc;
        }
        public ComboBox getcmbLang()
        {
            return cmblang;
        }
        public Button getbtnResetFolder()
        {
            return btnresetfldr;
        }
        public TextBox gettxtFoldrLoc()
        {
            return txtstngsloc;
        }
        public CheckBox getchkDisableBackup()
        {
            return chkDisableBackup;
        }
        public CheckBox getchkIgnoreINDEXCTL()
        {
            return chkIgnoreIndexCTL;
        }
        public TextBox gettxtDisableWarning()
        {
            return txtboxWarningBackup;
        }
        public TextBox gettxtINDEXWarning()
        {
            return txtboxWarningINDEX;
        }

        /// <summary>
        /// Disposes the component container only for an explicit Dispose call, not from a
        /// finalizer. The base call then releases the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are configured and resumed at the end, so
        /// positions are worked out once. Both warning texts are read from this type's resources by
        /// key rather than set as literals.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(tabAbout));
            Font uiFont9 = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Font uiFont975 = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);

            panel2 = new Panel();
            lblDonate = new LinkLabel();
            lblAboutMe = new Label();
            cmbLangSelctn = new ComboBox();
            label1 = new Label();
            lblHelp = new LinkLabel();
            lblLangInfo = new Label();
            lblFoldrLoc = new LinkLabel();
            btnResetStngsFldr = new Button();
            txtStngsFldrLoc = new TextBox();
            chkDisableBackup = new CheckBox();
            txtboxWarningBackup = new TextBox();
            chkIgnoreIndexCTL = new CheckBox();
            txtboxWarningINDEX = new TextBox();
            panel2.SuspendLayout();
            SuspendLayout();

            // panel2
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel2.BackColor = SystemColors.ControlLight;
            panel2.Controls.Add(lblDonate);
            panel2.Controls.Add(lblAboutMe);
            panel2.Font = uiFont975;
            panel2.Location = new Point(13, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(923, 118);
            panel2.TabIndex = 14;

            // lblDonate
            lblDonate.AutoSize = true;
            lblDonate.Font = uiFont9;
            lblDonate.Location = new Point(3, 96);
            lblDonate.Name = "lblDonate";
            lblDonate.Size = new Size(45, 15);
            lblDonate.TabIndex = 19;
            lblDonate.TabStop = true;
            lblDonate.Text = "Donate";

            // lblAboutMe
            lblAboutMe.AutoSize = true;
            lblAboutMe.Font = uiFont975;
            lblAboutMe.Location = new Point(7, 7);
            lblAboutMe.Name = "lblAboutMe";
            lblAboutMe.Size = new Size(15, 85);
            lblAboutMe.TabIndex = 1;
            lblAboutMe.Text = "1\r\n2\r\n3\r\n4\r\n5";

            // cmbLangSelctn
            cmbLangSelctn.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLangSelctn.Font = uiFont9;
            cmbLangSelctn.FormattingEnabled = true;
            cmbLangSelctn.Location = new Point(143, 162);
            cmbLangSelctn.Name = "cmbLangSelctn";
            cmbLangSelctn.Size = new Size(121, 23);
            cmbLangSelctn.TabIndex = 15;

            // label1
            label1.AutoSize = true;
            label1.Font = uiFont9;
            label1.Location = new Point(13, 165);
            label1.Name = "label1";
            label1.Size = new Size(103, 15);
            label1.TabIndex = 16;
            label1.Text = "Change Language";

            // lblHelp
            lblHelp.AutoSize = true;
            lblHelp.Font = uiFont9;
            lblHelp.Location = new Point(270, 170);
            lblHelp.Name = "lblHelp";
            lblHelp.Size = new Size(32, 15);
            lblHelp.TabIndex = 17;
            lblHelp.TabStop = true;
            lblHelp.Text = "Help";

            // lblLangInfo
            lblLangInfo.AutoSize = true;
            lblLangInfo.Font = uiFont9;
            lblLangInfo.Location = new Point(146, 195);
            lblLangInfo.Name = "lblLangInfo";
            lblLangInfo.Size = new Size(10, 15);
            lblLangInfo.TabIndex = 18;
            lblLangInfo.Text = " ";

            // lblFoldrLoc
            lblFoldrLoc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblFoldrLoc.AutoSize = true;
            lblFoldrLoc.Cursor = Cursors.Hand;
            lblFoldrLoc.Font = uiFont9;
            lblFoldrLoc.LinkColor = Color.DodgerBlue;
            lblFoldrLoc.Location = new Point(13, 381);
            lblFoldrLoc.Name = "lblFoldrLoc";
            lblFoldrLoc.Size = new Size(134, 15);
            lblFoldrLoc.TabIndex = 61;
            lblFoldrLoc.TabStop = true;
            lblFoldrLoc.Text = "Settings Folder Location";

            // btnResetStngsFldr
            btnResetStngsFldr.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnResetStngsFldr.Font = uiFont9;
            btnResetStngsFldr.ImageIndex = 5;
            btnResetStngsFldr.Location = new Point(902, 400);
            btnResetStngsFldr.Name = "btnResetStngsFldr";
            btnResetStngsFldr.Size = new Size(34, 25);
            btnResetStngsFldr.TabIndex = 60;
            btnResetStngsFldr.Text = "...";
            btnResetStngsFldr.UseVisualStyleBackColor = true;

            // txtStngsFldrLoc
            txtStngsFldrLoc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtStngsFldrLoc.BackColor = SystemColors.Menu;
            txtStngsFldrLoc.Font = uiFont9;
            txtStngsFldrLoc.Location = new Point(13, 402);
            txtStngsFldrLoc.Name = "txtStngsFldrLoc";
            txtStngsFldrLoc.ReadOnly = true;
            txtStngsFldrLoc.Size = new Size(883, 23);
            txtStngsFldrLoc.TabIndex = 59;

            // chkDisableBackup
            chkDisableBackup.AutoSize = true;
            chkDisableBackup.Font = uiFont9;
            chkDisableBackup.Location = new Point(13, 237);
            chkDisableBackup.Margin = new Padding(0);
            chkDisableBackup.Name = "chkDisableBackup";
            chkDisableBackup.Size = new Size(82, 19);
            chkDisableBackup.TabIndex = 64;
            chkDisableBackup.Text = "checkBox1";
            chkDisableBackup.UseVisualStyleBackColor = true;

            // txtboxWarningBackup
            txtboxWarningBackup.BackColor = SystemColors.Info;
            txtboxWarningBackup.Font = uiFont975;
            txtboxWarningBackup.Location = new Point(13, 258);
            txtboxWarningBackup.Multiline = true;
            txtboxWarningBackup.Name = "txtboxWarningBackup";
            txtboxWarningBackup.ReadOnly = true;
            txtboxWarningBackup.Size = new Size(420, 93);
            txtboxWarningBackup.TabIndex = 65;
            txtboxWarningBackup.Text = resources.GetString("txtboxWarningBackup.Text");

            // chkIgnoreIndexCTL
            chkIgnoreIndexCTL.AutoSize = true;
            chkIgnoreIndexCTL.Font = uiFont9;
            chkIgnoreIndexCTL.Location = new Point(464, 237);
            chkIgnoreIndexCTL.Margin = new Padding(0);
            chkIgnoreIndexCTL.Name = "chkIgnoreIndexCTL";
            chkIgnoreIndexCTL.Size = new Size(82, 19);
            chkIgnoreIndexCTL.TabIndex = 64;
            chkIgnoreIndexCTL.Text = "checkBox1";
            chkIgnoreIndexCTL.UseVisualStyleBackColor = true;

            // txtboxWarningINDEX
            txtboxWarningINDEX.BackColor = SystemColors.Info;
            txtboxWarningINDEX.Font = uiFont975;
            txtboxWarningINDEX.Location = new Point(464, 257);
            txtboxWarningINDEX.Multiline = true;
            txtboxWarningINDEX.Name = "txtboxWarningINDEX";
            txtboxWarningINDEX.ReadOnly = true;
            txtboxWarningINDEX.Size = new Size(325, 94);
            txtboxWarningINDEX.TabIndex = 65;
            txtboxWarningINDEX.Text = resources.GetString("txtboxWarningINDEX.Text");

            // tabAbout
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtboxWarningINDEX);
            Controls.Add(txtboxWarningBackup);
            Controls.Add(chkIgnoreIndexCTL);
            Controls.Add(chkDisableBackup);
            Controls.Add(lblFoldrLoc);
            Controls.Add(btnResetStngsFldr);
            Controls.Add(txtStngsFldrLoc);
            Controls.Add(lblLangInfo);
            Controls.Add(lblHelp);
            Controls.Add(label1);
            Controls.Add(cmbLangSelctn);
            Controls.Add(panel2);
            Name = "tabAbout";
            Size = new Size(953, 430);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
