namespace Wallpaper_Resizer
{
    partial class MainInterface
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            { components.Dispose(); }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.conversionProgress = new System.Windows.Forms.ProgressBar();
            this.resizerWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();

            this.conversionProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionProgress.Location = new System.Drawing.Point(20, 20);
            this.conversionProgress.Name = "conversionProgress";
            this.conversionProgress.Size = new System.Drawing.Size(315, 17);
            this.conversionProgress.TabIndex = 0;

            this.resizerWorker.WorkerReportsProgress = true;
            this.resizerWorker.WorkerSupportsCancellation = true;
            this.resizerWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.resizerWorker_DoWork);
            this.resizerWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.resizerWorker_ProgressChanged);
            this.resizerWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.resizerWorker_RunWorkerCompleted);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 57);
            this.Controls.Add(this.conversionProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainInterface";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainInterface_FormClosing);
            this.Shown += new System.EventHandler(this.MainInterface_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ProgressBar conversionProgress;
        private System.ComponentModel.BackgroundWorker resizerWorker;
    }
}
