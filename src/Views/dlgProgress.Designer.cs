using System;
using System.Windows.Forms;
using BelneNor.Other;

namespace BelneNor.Views
{
    /// <summary>
    /// Runs a long job while it shows the job's progress; Cancel asks the job to stop at its next
    /// step.
    /// </summary>
    public class dlgProgress : Form
    {
        private readonly ILongProcessingObject job;
        private bool cancelled;

        #region Constructors
        public dlgProgress(ILongProcessingObject job)
        {
            InitializeComponent();
            this.job = job;
            job.ProcessingStarted += Job_ProcessingStarted;
            job.ProcessingProgressed += Job_ProcessingProgressed;
            job.ProcessingEnded += Job_ProcessingEnded;
            job.CloseProgressUIRequested += Job_CloseProgressUIRequested;
            btnCancel.Click += BtnCancel_Click;
            Shown += DlgProgress_Shown;
        }
        #endregion Constructors

        #region Events
        /// <summary>
        /// The job runs once the window shows and the window closes when the job returns.
        /// </summary>
        private void DlgProgress_Shown(object sender, EventArgs e)
        {
            try
            {
                job.StartProcess();
            }
            finally
            {
                Close();
            }
        }

        private void Job_ProcessingStarted(object sender, LongProcessStartedEventArgs e)
        {
            lblDescription.Text = e.Description;
            prgBar.Maximum = Math.Max(1, e.LoopCount);
            prgBar.Value = 0;
            btnCancel.Enabled = e.CanStop;
            Application.DoEvents();
        }

        private void Job_ProcessingProgressed(object sender, LongProcessingProgressEventArgs e)
        {
            lblDescription.Text = e.ProgressDescription;
            if (prgBar.Value < prgBar.Maximum)
                prgBar.Value++;
            Application.DoEvents();
            e.Cancel = cancelled;
        }

        private void Job_ProcessingEnded(object sender, EventArgs e)
        {
            prgBar.Value = prgBar.Maximum;
        }

        /// <summary>
        /// The job asks for this after each of its steps; the window stays for the next step.
        /// </summary>
        private void Job_CloseProgressUIRequested(object sender, EventArgs e)
        {
            btnCancel.Enabled = false;
            Application.DoEvents();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            cancelled = true;
        }
        #endregion Events

        #region Components
        private System.ComponentModel.IContainer components = null;
        private Label lblDescription;
        private ProgressBar prgBar;
        private Button btnCancel;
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
            this.lblDescription = new System.Windows.Forms.Label();
            this.prgBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblDescription.Location = new System.Drawing.Point(12, 12);
            this.lblDescription.Size = new System.Drawing.Size(396, 36);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Name = "lblDescription";
            // 
            // prgBar
            // 
            this.prgBar.Location = new System.Drawing.Point(12, 52);
            this.prgBar.Size = new System.Drawing.Size(396, 23);
            this.prgBar.TabIndex = 1;
            this.prgBar.Name = "prgBar";
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Location = new System.Drawing.Point(318, 84);
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            // 
            // dlgProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 118);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing Purge";
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.prgBar);
            this.Controls.Add(this.lblDescription);
            this.Name = "dlgProgress";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion Methods
    }
}
