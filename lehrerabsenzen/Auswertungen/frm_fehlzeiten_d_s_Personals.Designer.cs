namespace lehrerabsenzen.Auswertungen
{
   partial class frm_fehlzeiten_d_s_Personals
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_fehlzeiten_d_s_Personals));
            this.lb_rest = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_a13 = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lb_a12 = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lb_a8 = new System.Windows.Forms.ListBox();
            this.dtp_von = new System.Windows.Forms.DateTimePicker();
            this.dtp_bis = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_bericht = new System.Windows.Forms.Button();
            this.lb_e8 = new System.Windows.Forms.ListBox();
            this.lb_e12 = new System.Windows.Forms.ListBox();
            this.lb_e13 = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lb_aa_rest = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lb_aa_auswahl = new System.Windows.Forms.ListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.inlineReportSlot1 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_rest
            // 
            this.lb_rest.AllowDrop = true;
            this.lb_rest.FormattingEnabled = true;
            this.lb_rest.Location = new System.Drawing.Point(6, 54);
            this.lb_rest.Name = "lb_rest";
            this.lb_rest.Size = new System.Drawing.Size(120, 355);
            this.lb_rest.TabIndex = 0;
            this.lb_rest.DragDrop += new System.Windows.Forms.DragEventHandler(this.lb_rest_DragDrop);
            this.lb_rest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_rest_MouseDown);
            this.lb_rest.DragEnter += new System.Windows.Forms.DragEventHandler(this.lb_rest_DragEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "nicht berücksichtigt";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(236, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "ab A13 bzw. E13";
            // 
            // lb_a13
            // 
            this.lb_a13.AllowDrop = true;
            this.lb_a13.FormattingEnabled = true;
            this.lb_a13.Location = new System.Drawing.Point(146, 54);
            this.lb_a13.Name = "lb_a13";
            this.lb_a13.Size = new System.Drawing.Size(120, 95);
            this.lb_a13.TabIndex = 2;
            this.lb_a13.DragDrop += new System.Windows.Forms.DragEventHandler(this.lb_a13_DragDrop);
            this.lb_a13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_a13_MouseDown);
            this.lb_a13.DragEnter += new System.Windows.Forms.DragEventHandler(this.lb_a13_DragEnter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(236, 172);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "A9-A12 bzw. E9 - E12";
            // 
            // lb_a12
            // 
            this.lb_a12.AllowDrop = true;
            this.lb_a12.FormattingEnabled = true;
            this.lb_a12.Location = new System.Drawing.Point(149, 188);
            this.lb_a12.Name = "lb_a12";
            this.lb_a12.Size = new System.Drawing.Size(120, 95);
            this.lb_a12.TabIndex = 4;
            this.lb_a12.DragDrop += new System.Windows.Forms.DragEventHandler(this.lb_a12_DragDrop);
            this.lb_a12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_a12_MouseDown);
            this.lb_a12.DragEnter += new System.Windows.Forms.DragEventHandler(this.lb_a12_DragEnter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(236, 299);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "bis A8 bzw. E8";
            // 
            // lb_a8
            // 
            this.lb_a8.AllowDrop = true;
            this.lb_a8.FormattingEnabled = true;
            this.lb_a8.Location = new System.Drawing.Point(149, 315);
            this.lb_a8.Name = "lb_a8";
            this.lb_a8.Size = new System.Drawing.Size(120, 95);
            this.lb_a8.TabIndex = 6;
            this.lb_a8.DragDrop += new System.Windows.Forms.DragEventHandler(this.lb_a8_DragDrop);
            this.lb_a8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_a8_MouseDown);
            this.lb_a8.DragEnter += new System.Windows.Forms.DragEventHandler(this.lb_a8_DragEnter);
            // 
            // dtp_von
            // 
            this.dtp_von.Location = new System.Drawing.Point(35, 15);
            this.dtp_von.Name = "dtp_von";
            this.dtp_von.Size = new System.Drawing.Size(200, 20);
            this.dtp_von.TabIndex = 8;
            // 
            // dtp_bis
            // 
            this.dtp_bis.Location = new System.Drawing.Point(35, 55);
            this.dtp_bis.Name = "dtp_bis";
            this.dtp_bis.Size = new System.Drawing.Size(200, 20);
            this.dtp_bis.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "von";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "bis";
            // 
            // btn_bericht
            // 
            this.btn_bericht.Location = new System.Drawing.Point(738, 217);
            this.btn_bericht.Name = "btn_bericht";
            this.btn_bericht.Size = new System.Drawing.Size(75, 49);
            this.btn_bericht.TabIndex = 13;
            this.btn_bericht.Text = "Bericht erstellen";
            this.btn_bericht.UseVisualStyleBackColor = true;
            this.btn_bericht.Click += new System.EventHandler(this.btn_bericht_Click);
            // 
            // lb_e8
            // 
            this.lb_e8.AllowDrop = true;
            this.lb_e8.FormattingEnabled = true;
            this.lb_e8.Location = new System.Drawing.Point(300, 315);
            this.lb_e8.Name = "lb_e8";
            this.lb_e8.Size = new System.Drawing.Size(120, 95);
            this.lb_e8.TabIndex = 18;
            this.lb_e8.DragDrop += new System.Windows.Forms.DragEventHandler(this.lb_e8_DragDrop);
            this.lb_e8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_e8_MouseDown);
            this.lb_e8.DragEnter += new System.Windows.Forms.DragEventHandler(this.lb_e8_DragEnter);
            // 
            // lb_e12
            // 
            this.lb_e12.AllowDrop = true;
            this.lb_e12.FormattingEnabled = true;
            this.lb_e12.Location = new System.Drawing.Point(300, 188);
            this.lb_e12.Name = "lb_e12";
            this.lb_e12.Size = new System.Drawing.Size(120, 95);
            this.lb_e12.TabIndex = 16;
            this.lb_e12.DragDrop += new System.Windows.Forms.DragEventHandler(this.lb_e12_DragDrop);
            this.lb_e12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_e12_MouseDown);
            this.lb_e12.DragEnter += new System.Windows.Forms.DragEventHandler(this.lb_e12_DragEnter);
            // 
            // lb_e13
            // 
            this.lb_e13.AllowDrop = true;
            this.lb_e13.FormattingEnabled = true;
            this.lb_e13.Location = new System.Drawing.Point(297, 54);
            this.lb_e13.Name = "lb_e13";
            this.lb_e13.Size = new System.Drawing.Size(120, 95);
            this.lb_e13.TabIndex = 14;
            this.lb_e13.DragDrop += new System.Windows.Forms.DragEventHandler(this.lb_e13_DragDrop);
            this.lb_e13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_e13_MouseDown);
            this.lb_e13.DragEnter += new System.Windows.Forms.DragEventHandler(this.lb_e13_DragEnter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(146, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "Beamte";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(294, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Arbeitnehmer";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.lb_e8);
            this.groupBox2.Controls.Add(this.lb_e12);
            this.groupBox2.Controls.Add(this.lb_e13);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lb_a8);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.lb_a12);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.lb_a13);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lb_rest);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(431, 435);
            this.groupBox2.TabIndex = 32;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dienstarten";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.dtp_bis);
            this.groupBox3.Controls.Add(this.dtp_von);
            this.groupBox3.Location = new System.Drawing.Point(469, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(247, 89);
            this.groupBox3.TabIndex = 33;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Zeitraum";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 13);
            this.label7.TabIndex = 35;
            this.label7.Text = "nicht berücksichtigt";
            // 
            // lb_aa_rest
            // 
            this.lb_aa_rest.AllowDrop = true;
            this.lb_aa_rest.FormattingEnabled = true;
            this.lb_aa_rest.Location = new System.Drawing.Point(6, 33);
            this.lb_aa_rest.Name = "lb_aa_rest";
            this.lb_aa_rest.Size = new System.Drawing.Size(120, 121);
            this.lb_aa_rest.TabIndex = 34;
            this.lb_aa_rest.DragDrop += new System.Windows.Forms.DragEventHandler(this.lb_aa_rest_DragDrop);
            this.lb_aa_rest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_aa_rest_MouseDown);
            this.lb_aa_rest.DragEnter += new System.Windows.Forms.DragEventHandler(this.lb_aa_rest_DragEnter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(145, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 13);
            this.label8.TabIndex = 37;
            this.label8.Text = "berücksichtigt";
            // 
            // lb_aa_auswahl
            // 
            this.lb_aa_auswahl.AllowDrop = true;
            this.lb_aa_auswahl.FormattingEnabled = true;
            this.lb_aa_auswahl.Location = new System.Drawing.Point(145, 33);
            this.lb_aa_auswahl.Name = "lb_aa_auswahl";
            this.lb_aa_auswahl.Size = new System.Drawing.Size(120, 121);
            this.lb_aa_auswahl.TabIndex = 36;
            this.lb_aa_auswahl.DragDrop += new System.Windows.Forms.DragEventHandler(this.lb_aa_auswahl_DragDrop);
            this.lb_aa_auswahl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_aa_auswahl_MouseDown);
            this.lb_aa_auswahl.DragEnter += new System.Windows.Forms.DragEventHandler(this.lb_aa_auswahl_DragEnter);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.lb_aa_auswahl);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.lb_aa_rest);
            this.groupBox4.Location = new System.Drawing.Point(463, 112);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(269, 164);
            this.groupBox4.TabIndex = 38;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Absenzenarten";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10});
            this.dataTable1.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = " ";
            this.dataColumn1.ColumnName = "Column1";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Beamte männlich";
            this.dataColumn2.ColumnName = "Column2";
            this.dataColumn2.DataType = typeof(int);
            this.dataColumn2.DefaultValue = 0;
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Beamte weiblich";
            this.dataColumn3.ColumnName = "Column3";
            this.dataColumn3.DataType = typeof(int);
            this.dataColumn3.DefaultValue = 0;
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Beamte Summe";
            this.dataColumn4.ColumnName = "Column4";
            this.dataColumn4.DataType = typeof(int);
            this.dataColumn4.DefaultValue = 0;
            this.dataColumn4.Expression = "Column2+Column3";
            this.dataColumn4.ReadOnly = true;
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "Arbeitnehmer männlich";
            this.dataColumn5.ColumnName = "Column5";
            this.dataColumn5.DataType = typeof(int);
            this.dataColumn5.DefaultValue = 0;
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "Arbeitnehmer weiblich";
            this.dataColumn6.ColumnName = "Column6";
            this.dataColumn6.DataType = typeof(int);
            this.dataColumn6.DefaultValue = 0;
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "Arbeitnehmer Summe";
            this.dataColumn7.ColumnName = "Column7";
            this.dataColumn7.DataType = typeof(int);
            this.dataColumn7.DefaultValue = 0;
            this.dataColumn7.Expression = "Column5+Column6";
            this.dataColumn7.ReadOnly = true;
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "Gesamtpersonal männlich";
            this.dataColumn8.ColumnName = "Column8";
            this.dataColumn8.DataType = typeof(int);
            this.dataColumn8.DefaultValue = 0;
            this.dataColumn8.Expression = "Column2+Column5";
            this.dataColumn8.ReadOnly = true;
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Gesamtpersonal weiblich";
            this.dataColumn9.ColumnName = "Column9";
            this.dataColumn9.DataType = typeof(int);
            this.dataColumn9.DefaultValue = 0;
            this.dataColumn9.Expression = "Column3+Column6";
            this.dataColumn9.ReadOnly = true;
            // 
            // dataColumn10
            // 
            this.dataColumn10.Caption = "Gesamtpersonal Summe";
            this.dataColumn10.ColumnName = "Column10";
            this.dataColumn10.DataType = typeof(int);
            this.dataColumn10.DefaultValue = 0;
            this.dataColumn10.Expression = "Column8+Column9";
            this.dataColumn10.ReadOnly = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.DataSource = this.dataSet1;
            this.dataGridView1.Location = new System.Drawing.Point(469, 283);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(513, 268);
            this.dataGridView1.TabIndex = 39;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(835, 217);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 49);
            this.button1.TabIndex = 40;
            this.button1.Text = "Schließen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // reportManager1
            // 
            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[] {
            "statistik"}, new object[] {
            this.dataTable1});
            this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.inlineReportSlot1});
            // 
            // inlineReportSlot1
            // 
            this.inlineReportSlot1.DocumentStream = resources.GetString("inlineReportSlot1.DocumentStream");
            this.inlineReportSlot1.ReportName = "";
            // 
            // frm_fehlzeiten_d_s_Personals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 563);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_bericht);
            this.MinimumSize = new System.Drawing.Size(1010, 601);
            this.Name = "frm_fehlzeiten_d_s_Personals";
            this.Text = "Statistik \"Fehlzeiten des staatlichen Personals\"";
            this.Load += new System.EventHandler(this.frm_fehlzeiten_d_s_Personals_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ListBox lb_rest;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ListBox lb_a13;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ListBox lb_a12;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ListBox lb_a8;
    private System.Windows.Forms.DateTimePicker dtp_von;
    private System.Windows.Forms.DateTimePicker dtp_bis;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button btn_bericht;
    private System.Windows.Forms.ListBox lb_e8;
    private System.Windows.Forms.ListBox lb_e12;
    private System.Windows.Forms.ListBox lb_e13;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.ListBox lb_aa_rest;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.ListBox lb_aa_auswahl;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Data.DataSet dataSet1;
    private System.Data.DataTable dataTable1;
    private System.Data.DataColumn dataColumn1;
    private System.Data.DataColumn dataColumn2;
    private System.Data.DataColumn dataColumn3;
    private System.Data.DataColumn dataColumn4;
    private System.Data.DataColumn dataColumn5;
    private System.Data.DataColumn dataColumn6;
    private System.Data.DataColumn dataColumn7;
    private System.Data.DataColumn dataColumn8;
    private System.Data.DataColumn dataColumn9;
    private System.Data.DataColumn dataColumn10;
    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.Button button1;
    private PerpetuumSoft.Reporting.Components.ReportManager reportManager1;
    private PerpetuumSoft.Reporting.Components.InlineReportSlot inlineReportSlot1;
  }
}
