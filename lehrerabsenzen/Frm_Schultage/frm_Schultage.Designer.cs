namespace lehrerabsenzen.Frm_Schultage
{
    partial class frm_Schultage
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
            this.chk_mo = new System.Windows.Forms.CheckBox();
            this.chk_di = new System.Windows.Forms.CheckBox();
            this.chk_mi = new System.Windows.Forms.CheckBox();
            this.chk_do = new System.Windows.Forms.CheckBox();
            this.chk_fr = new System.Windows.Forms.CheckBox();
            this.chk_sa = new System.Windows.Forms.CheckBox();
            this.chk_so = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chk_mo
            // 
            this.chk_mo.AutoSize = true;
            this.chk_mo.Location = new System.Drawing.Point(12, 12);
            this.chk_mo.Name = "chk_mo";
            this.chk_mo.Size = new System.Drawing.Size(62, 17);
            this.chk_mo.TabIndex = 0;
            this.chk_mo.Text = "Montag";
            this.chk_mo.UseVisualStyleBackColor = true;
            // 
            // chk_di
            // 
            this.chk_di.AutoSize = true;
            this.chk_di.Location = new System.Drawing.Point(12, 37);
            this.chk_di.Name = "chk_di";
            this.chk_di.Size = new System.Drawing.Size(68, 17);
            this.chk_di.TabIndex = 1;
            this.chk_di.Text = "Dienstag";
            this.chk_di.UseVisualStyleBackColor = true;
            // 
            // chk_mi
            // 
            this.chk_mi.AutoSize = true;
            this.chk_mi.Location = new System.Drawing.Point(12, 62);
            this.chk_mi.Name = "chk_mi";
            this.chk_mi.Size = new System.Drawing.Size(69, 17);
            this.chk_mi.TabIndex = 2;
            this.chk_mi.Text = "Mittwoch";
            this.chk_mi.UseVisualStyleBackColor = true;
            // 
            // chk_do
            // 
            this.chk_do.AutoSize = true;
            this.chk_do.Location = new System.Drawing.Point(12, 87);
            this.chk_do.Name = "chk_do";
            this.chk_do.Size = new System.Drawing.Size(81, 17);
            this.chk_do.TabIndex = 3;
            this.chk_do.Text = "Donnerstag";
            this.chk_do.UseVisualStyleBackColor = true;
            // 
            // chk_fr
            // 
            this.chk_fr.AutoSize = true;
            this.chk_fr.Location = new System.Drawing.Point(12, 112);
            this.chk_fr.Name = "chk_fr";
            this.chk_fr.Size = new System.Drawing.Size(58, 17);
            this.chk_fr.TabIndex = 4;
            this.chk_fr.Text = "Freitag";
            this.chk_fr.UseVisualStyleBackColor = true;
            // 
            // chk_sa
            // 
            this.chk_sa.AutoSize = true;
            this.chk_sa.Location = new System.Drawing.Point(12, 137);
            this.chk_sa.Name = "chk_sa";
            this.chk_sa.Size = new System.Drawing.Size(67, 17);
            this.chk_sa.TabIndex = 5;
            this.chk_sa.Text = "Samstag";
            this.chk_sa.UseVisualStyleBackColor = true;
            // 
            // chk_so
            // 
            this.chk_so.AutoSize = true;
            this.chk_so.Location = new System.Drawing.Point(12, 162);
            this.chk_so.Name = "chk_so";
            this.chk_so.Size = new System.Drawing.Size(66, 17);
            this.chk_so.TabIndex = 6;
            this.chk_so.Text = "Sonntag";
            this.chk_so.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(120, 102);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 7;
            this.btn_ok.Text = "Speichern";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(120, 131);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 8;
            this.btn_cancel.Text = "Abbrechen";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // frm_Schultage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(212, 192);
            this.ControlBox = false;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.chk_so);
            this.Controls.Add(this.chk_sa);
            this.Controls.Add(this.chk_fr);
            this.Controls.Add(this.chk_do);
            this.Controls.Add(this.chk_mi);
            this.Controls.Add(this.chk_di);
            this.Controls.Add(this.chk_mo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frm_Schultage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Schultage";
            this.Load += new System.EventHandler(this.frm_Schultage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chk_mo;
        private System.Windows.Forms.CheckBox chk_di;
        private System.Windows.Forms.CheckBox chk_mi;
        private System.Windows.Forms.CheckBox chk_do;
        private System.Windows.Forms.CheckBox chk_fr;
        private System.Windows.Forms.CheckBox chk_sa;
        private System.Windows.Forms.CheckBox chk_so;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
