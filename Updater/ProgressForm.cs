/*
 * A small fixed window with one progress bar that implements IProgressView for the updater. It
 * runs its start action when first shown. The user cannot close it; only a call to Close can.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Updater
{
    public class ProgressForm : Form, IProgressView
    {
        private IContainer components;
        private ProgressBar progressBar;
        private MethodInvoker startAction;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar.Location = new Point(12, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(373, 13);
            this.progressBar.TabIndex = 1;
            //   
            // ProgressForm        
            //   
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(397, 37);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ProgressForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Aktualizacja...";
            this.Shown += new EventHandler(this.ProgressForm_Shown);
            this.FormClosing += new FormClosingEventHandler(this.ProgressForm_FormClosing);
            this.ResumeLayout(false);

        }

        public MethodInvoker StartAction
        {
            get { return startAction; }
            set { startAction = value; }
        }

        public ProgressForm()
        {
            InitializeComponent();
        }

        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Don't allow to close by pressing X button
            e.Cancel = true;
        }

        public void SetTitle(string title)
        {
            this.Text = title;
        }

        public void SetTotalItems(int totalItems)
        {
            this.progressBar.Maximum = totalItems;
        }

        /// <summary>
        /// Advances the bar by one step. A call made when the bar is already at Maximum closes the
        /// form instead, so with Maximum 3 the fourth call closes it.
        /// </summary>
        public void AddProgress()
        {
            if (this.progressBar.Value == this.progressBar.Maximum)
            {
                Close();
            }
            else
            {
                this.progressBar.Value += 1;
                // The update runs on the UI thread, so the bar has to be repainted at once to show
                // progress between files.
                this.Refresh();
            }
        }

        public new void Close()
        {
            // Removing the cancelling handler first lets base.Close actually close the form.
            this.FormClosing -= new FormClosingEventHandler(this.ProgressForm_FormClosing);
            base.Close();
        }

        /// <summary>
        /// StartAction runs on the UI thread, so the message loop waits until the whole update
        /// returns.
        /// </summary>
        private void ProgressForm_Shown(object sender, EventArgs e)
        {
            if (this.StartAction != null)
                this.StartAction();
        }
    }
}
