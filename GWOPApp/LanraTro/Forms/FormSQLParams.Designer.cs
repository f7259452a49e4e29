namespace LanraTro.Forms {
    partial class FormSQLParams {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSQLParams));
            this.pASSTextBox = new System.Windows.Forms.TextBox();
            this.sERVERTextBox = new System.Windows.Forms.TextBox();
            this.uSERTextBox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.dBTextBox = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label pASSLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label sERVERLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label uSERLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label dBLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sQLBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pASSLabel
            // 
            pASSLabel.AutoSize = true;
            pASSLabel.Location = new System.Drawing.Point(12, 67);
            pASSLabel.Name = "pASSLabel";
            pASSLabel.Size = new System.Drawing.Size(36, 13);
            pASSLabel.TabIndex = 1;
            pASSLabel.Text = "Hasło";
            // 
            // sERVERLabel
            // 
            sERVERLabel.AutoSize = true;
            sERVERLabel.Location = new System.Drawing.Point(12, 15);
            sERVERLabel.Name = "sERVERLabel";
            sERVERLabel.Size = new System.Drawing.Size(64, 13);
            sERVERLabel.TabIndex = 3;
            sERVERLabel.Text = "Serwer SQL";
            // 
            // uSERLabel
            // 
            uSERLabel.AutoSize = true;
            uSERLabel.Location = new System.Drawing.Point(12, 41);
            uSERLabel.Name = "uSERLabel";
            uSERLabel.Size = new System.Drawing.Size(62, 13);
            uSERLabel.TabIndex = 5;
            uSERLabel.Text = "Użytkownik";
            // 
            // dBLabel
            // 
            dBLabel.AutoSize = true;
            dBLabel.Location = new System.Drawing.Point(12, 93);
            dBLabel.Name = "dBLabel";
            dBLabel.Size = new System.Drawing.Size(69, 13);
            dBLabel.TabIndex = 9;
            dBLabel.Text = "Baza danych";
            // 
            // pASSTextBox
            // 
            this.pASSTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pASSTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.sQLBindingSource, "PASS", true));
            this.pASSTextBox.Location = new System.Drawing.Point(85, 64);
            this.pASSTextBox.Name = "pASSTextBox";
            this.pASSTextBox.PasswordChar = '*';
            this.pASSTextBox.Size = new System.Drawing.Size(246, 20);
            this.pASSTextBox.TabIndex = 2;
            // 
            // sERVERTextBox
            // 
            this.sERVERTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sERVERTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.sQLBindingSource, "SERVER", true));
            this.sERVERTextBox.Location = new System.Drawing.Point(85, 12);
            this.sERVERTextBox.Name = "sERVERTextBox";
            this.sERVERTextBox.Size = new System.Drawing.Size(246, 20);
            this.sERVERTextBox.TabIndex = 4;
            // 
            // uSERTextBox
            // 
            this.uSERTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uSERTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.sQLBindingSource, "USER", true));
            this.uSERTextBox.Location = new System.Drawing.Point(85, 38);
            this.uSERTextBox.Name = "uSERTextBox";
            this.uSERTextBox.Size = new System.Drawing.Size(246, 20);
            this.uSERTextBox.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(289, 124);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(42, 40);
            this.button1.TabIndex = 9;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dBTextBox
            // 
            this.dBTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.sQLBindingSource, "DB", true));
            this.dBTextBox.Location = new System.Drawing.Point(85, 90);
            this.dBTextBox.Name = "dBTextBox";
            this.dBTextBox.Size = new System.Drawing.Size(246, 20);
            this.dBTextBox.TabIndex = 10;
            // 
            // FormSQLParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 176);
            this.Controls.Add(dBLabel);
            this.Controls.Add(this.dBTextBox);
            this.Controls.Add(this.button1);
            this.Controls.Add(pASSLabel);
            this.Controls.Add(this.pASSTextBox);
            this.Controls.Add(sERVERLabel);
            this.Controls.Add(this.sERVERTextBox);
            this.Controls.Add(uSERLabel);
            this.Controls.Add(this.uSERTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FormSQLParams";
            this.Text = "FormSQLParams";
            ((System.ComponentModel.ISupportInitialize)(this.sQLBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox pASSTextBox;
        private System.Windows.Forms.TextBox sERVERTextBox;
        private System.Windows.Forms.TextBox uSERTextBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox dBTextBox;
    }
}
