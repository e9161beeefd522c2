namespace lehrerabsenzen.Frm_Absenzen
{
    partial class frm_mehrtaegige_loeschen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.clb_termine = new System.Windows.Forms.CheckedListBox();
            this.btn_markierte_loeschen = new System.Windows.Forms.Button();
            this.btn_alle_loeschen = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clb_termine
            // 
            this.clb_termine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.clb_termine.FormattingEnabled = true;
            this.clb_termine.Location = new System.Drawing.Point(12, 12);
            this.clb_termine.Name = "clb_termine";
            this.clb_termine.Size = new System.Drawing.Size(136, 214);
            this.clb_termine.TabIndex = 0;
            // 
            // btn_markierte_loeschen
            // 
            this.btn_markierte_loeschen.Location = new System.Drawing.Point(154, 62);
            this.btn_markierte_loeschen.Name = "btn_markierte_loeschen";
            this.btn_markierte_loeschen.Size = new System.Drawing.Size(87, 44);
            this.btn_markierte_loeschen.TabIndex = 1;
            this.btn_markierte_loeschen.Text = "markierteTage löschen";
            this.btn_markierte_loeschen.UseVisualStyleBackColor = true;
            this.btn_markierte_loeschen.Click += new System.EventHandler(this.btn_markierte_loeschen_Click);
            // 
            // btn_alle_loeschen
            // 
            this.btn_alle_loeschen.Location = new System.Drawing.Point(154, 12);
            this.btn_alle_loeschen.Name = "btn_alle_loeschen";
            this.btn_alle_loeschen.Size = new System.Drawing.Size(87, 44);
            this.btn_alle_loeschen.TabIndex = 1;
            this.btn_alle_loeschen.Text = "alle Tage löschen";
            this.btn_alle_loeschen.UseVisualStyleBackColor = true;
            this.btn_alle_loeschen.Click += new System.EventHandler(this.btn_alle_loeschen_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(154, 112);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(87, 44);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "Abbrechen";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // frm_mehrtaegige_loeschen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 240);
            this.ControlBox = false;
            this.Controls.Add(this.btn_alle_loeschen);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_markierte_loeschen);
            this.Controls.Add(this.clb_termine);
            this.Name = "frm_mehrtaegige_loeschen";
            this.Text = "Diese Absenz beinhaltet mehrere Tage";
            this.Load += new System.EventHandler(this.frm_mehrtaegige_loeschen_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox clb_termine;
        private System.Windows.Forms.Button btn_markierte_loeschen;
        private System.Windows.Forms.Button btn_alle_loeschen;
        private System.Windows.Forms.Button btn_cancel;
    }
}
