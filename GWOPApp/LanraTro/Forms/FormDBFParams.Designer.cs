namespace LanraTro.Forms {
    partial class FormDBFParams {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDBFParams));
            this.dBTextBox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            System.Windows.Forms.Label dBLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sQLBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dBLabel
            // 
            dBLabel.AutoSize = true;
            dBLabel.Location = new System.Drawing.Point(16, 15);
            dBLabel.Name = "dBLabel";
            dBLabel.Size = new System.Drawing.Size(109, 13);
            dBLabel.TabIndex = 1;
            dBLabel.Text = "Scieżka do pliku DBF";
            // 
            // dBTextBox
            // 
            this.dBTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.sQLBindingSource, "DBF", true));
            this.dBTextBox.Location = new System.Drawing.Point(131, 12);
            this.dBTextBox.Name = "dBTextBox";
            this.dBTextBox.Size = new System.Drawing.Size(149, 20);
            this.dBTextBox.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(238, 54);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(42, 40);
            this.button1.TabIndex = 9;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormDBFParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 106);
            this.Controls.Add(this.button1);
            this.Controls.Add(dBLabel);
            this.Controls.Add(this.dBTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FormDBFParams";
            this.Text = "FormDBFParams";
            ((System.ComponentModel.ISupportInitialize)(this.sQLBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox dBTextBox;
        private System.Windows.Forms.Button button1;
    }
}
