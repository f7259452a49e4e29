namespace GWOPForms
{
    partial class Projekt
    {
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblPriorytet;
        private System.Windows.Forms.ComboBox cbPriorytet;
        private System.Windows.Forms.Label lblDzialanie;
        private System.Windows.Forms.ComboBox cbDzialanie;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label7 = new System.Windows.Forms.Label();
            this.lblPriorytet = new System.Windows.Forms.Label();
            this.cbPriorytet = new System.Windows.Forms.ComboBox();
            this.lblDzialanie = new System.Windows.Forms.Label();
            this.cbDzialanie = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(12, 12);
            this.label7.Name = "label7";
            this.label7.Text = "Informacje o projekcie";
            // 
            // lblPriorytet
            // 
            this.lblPriorytet.AutoSize = true;
            this.lblPriorytet.Location = new System.Drawing.Point(12, 48);
            this.lblPriorytet.Name = "lblPriorytet";
            this.lblPriorytet.Text = "Priorytet:";
            // 
            // cbPriorytet
            // 
            this.cbPriorytet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriorytet.Location = new System.Drawing.Point(100, 45);
            this.cbPriorytet.Name = "cbPriorytet";
            this.cbPriorytet.Size = new System.Drawing.Size(560, 21);
            this.cbPriorytet.TabIndex = 0;
            this.cbPriorytet.SelectedIndexChanged += new System.EventHandler(this.cbPriorytet_SelectedIndexChanged);
            // 
            // lblDzialanie
            // 
            this.lblDzialanie.AutoSize = true;
            this.lblDzialanie.Location = new System.Drawing.Point(12, 82);
            this.lblDzialanie.Name = "lblDzialanie";
            this.lblDzialanie.Text = "Działanie:";
            // 
            // cbDzialanie
            // 
            this.cbDzialanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDzialanie.Location = new System.Drawing.Point(100, 79);
            this.cbDzialanie.Name = "cbDzialanie";
            this.cbDzialanie.Size = new System.Drawing.Size(560, 21);
            this.cbDzialanie.TabIndex = 1;
            this.cbDzialanie.SelectedIndexChanged += new System.EventHandler(this.cbDzialanie_SelectedIndexChanged);
            // 
            // Projekt
            // 
            this.ClientSize = new System.Drawing.Size(700, 130);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblPriorytet);
            this.Controls.Add(this.cbPriorytet);
            this.Controls.Add(this.lblDzialanie);
            this.Controls.Add(this.cbDzialanie);
            this.Name = "Projekt";
            this.Text = "Projekt";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
