namespace LorlaFenEngine
{
    partial class Pomoc
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxHelp = new System.Windows.Forms.TextBox();
            this.cSlownikElementBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.cSlownikElementBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxHelp
            // 
            this.textBoxHelp.BackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this.textBoxHelp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cSlownikElementBindingSource, "WARTOSC_2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHelp.Location = new System.Drawing.Point(0, 0);
            this.textBoxHelp.Multiline = true;
            this.textBoxHelp.Name = "textBoxHelp";
            this.textBoxHelp.ReadOnly = true;
            this.textBoxHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHelp.Size = new System.Drawing.Size(323, 134);
            this.textBoxHelp.TabIndex = 0;
            // 
            // cSlownikElementBindingSource
            // 
            this.cSlownikElementBindingSource.DataSource = typeof(MinoZa.CSlownikElement);
            // 
            // Pomoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 134);
            this.Controls.Add(this.textBoxHelp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pomoc";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Pomoc";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.Pomoc_Deactivate);
            this.Activated += new System.EventHandler(this.Pomoc_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Pomoc_FormClosing);
            this.Load += new System.EventHandler(this.Pomoc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cSlownikElementBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxHelp;
        private System.Windows.Forms.BindingSource cSlownikElementBindingSource;
    }
}
