namespace lehrerabsenzen.Frm_Absenzenarten
{
    partial class frm_absenzenarten_bearbeiten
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.absenzenartLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abenzenartBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_new_absart = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(242, 485);
            this.listBox1.TabIndex = 0;
            this.listBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.absenzenartLöschenToolStripMenuItem,
            this.abenzenartBearbeitenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(194, 70);
            // 
            // absenzenartLöschenToolStripMenuItem
            // 
            this.absenzenartLöschenToolStripMenuItem.Name = "absenzenartLöschenToolStripMenuItem";
            this.absenzenartLöschenToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.absenzenartLöschenToolStripMenuItem.Text = "Absenzenart löschen";
            this.absenzenartLöschenToolStripMenuItem.Click += new System.EventHandler(this.absenzenartLöschenToolStripMenuItem_Click);
            // 
            // abenzenartBearbeitenToolStripMenuItem
            // 
            this.abenzenartBearbeitenToolStripMenuItem.Name = "abenzenartBearbeitenToolStripMenuItem";
            this.abenzenartBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.abenzenartBearbeitenToolStripMenuItem.Text = "Abenzenart bearbeiten";
            this.abenzenartBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.abenzenartBearbeitenToolStripMenuItem_Click);
            // 
            // btn_new_absart
            // 
            this.btn_new_absart.Location = new System.Drawing.Point(260, 12);
            this.btn_new_absart.Name = "btn_new_absart";
            this.btn_new_absart.Size = new System.Drawing.Size(171, 27);
            this.btn_new_absart.TabIndex = 1;
            this.btn_new_absart.Text = "Neue Absenzenart";
            this.btn_new_absart.UseVisualStyleBackColor = true;
            this.btn_new_absart.Click += new System.EventHandler(this.btn_new_absart_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(260, 470);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(171, 27);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // frm_absenzenarten_bearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 543);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_new_absart);
            this.Controls.Add(this.listBox1);
            this.Name = "frm_absenzenarten_bearbeiten";
            this.Text = "Absenzenarten";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button btn_new_absart;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem absenzenartLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abenzenartBearbeitenToolStripMenuItem;
    }
}
