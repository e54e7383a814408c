namespace Scopa
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tablePanel = new System.Windows.Forms.Panel();
            this.gioPb03 = new System.Windows.Forms.PictureBox();
            this.gioPb02 = new System.Windows.Forms.PictureBox();
            this.gioPb01 = new System.Windows.Forms.PictureBox();
            this.scopaPcPb = new System.Windows.Forms.PictureBox();
            this.mazzettoPcPb = new System.Windows.Forms.PictureBox();
            this.mazzoPb = new System.Windows.Forms.PictureBox();
            this.pCPb03 = new System.Windows.Forms.PictureBox();
            this.pCPb02 = new System.Windows.Forms.PictureBox();
            this.pCPb01 = new System.Windows.Forms.PictureBox();
            this.scopaGioPb = new System.Windows.Forms.PictureBox();
            this.mazzettoGioPb = new System.Windows.Forms.PictureBox();
            this.tablePb13 = new System.Windows.Forms.PictureBox();
            this.tablePb12 = new System.Windows.Forms.PictureBox();
            this.tablePb08 = new System.Windows.Forms.PictureBox();
            this.tablePb04 = new System.Windows.Forms.PictureBox();
            this.tablePb02 = new System.Windows.Forms.PictureBox();
            this.tablePb06 = new System.Windows.Forms.PictureBox();
            this.tablePb10 = new System.Windows.Forms.PictureBox();
            this.tablePb11 = new System.Windows.Forms.PictureBox();
            this.tablePb07 = new System.Windows.Forms.PictureBox();
            this.tablePb03 = new System.Windows.Forms.PictureBox();
            this.tablePb01 = new System.Windows.Forms.PictureBox();
            this.tablePb05 = new System.Windows.Forms.PictureBox();
            this.tablePb09 = new System.Windows.Forms.PictureBox();
            this.startTimer = new System.Windows.Forms.Timer(this.components);
            this.silentCB = new System.Windows.Forms.CheckBox();
            this.nextBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.matchNrLbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.puntiGioLbl = new System.Windows.Forms.Label();
            this.puntiPCLbl = new System.Windows.Forms.Label();
            this.skipIntroCB = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.azioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuovoGiocoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informazioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aiutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gioPb03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gioPb02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gioPb01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scopaPcPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mazzettoPcPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mazzoPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pCPb03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pCPb02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pCPb01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scopaGioPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mazzettoGioPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb09)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablePanel
            // 
            this.tablePanel.BackColor = System.Drawing.Color.ForestGreen;
            this.tablePanel.Controls.Add(this.gioPb03);
            this.tablePanel.Controls.Add(this.gioPb02);
            this.tablePanel.Controls.Add(this.gioPb01);
            this.tablePanel.Controls.Add(this.scopaPcPb);
            this.tablePanel.Controls.Add(this.mazzettoPcPb);
            this.tablePanel.Controls.Add(this.mazzoPb);
            this.tablePanel.Controls.Add(this.pCPb03);
            this.tablePanel.Controls.Add(this.pCPb02);
            this.tablePanel.Controls.Add(this.pCPb01);
            this.tablePanel.Controls.Add(this.scopaGioPb);
            this.tablePanel.Controls.Add(this.mazzettoGioPb);
            this.tablePanel.Controls.Add(this.tablePb13);
            this.tablePanel.Controls.Add(this.tablePb12);
            this.tablePanel.Controls.Add(this.tablePb08);
            this.tablePanel.Controls.Add(this.tablePb04);
            this.tablePanel.Controls.Add(this.tablePb02);
            this.tablePanel.Controls.Add(this.tablePb06);
            this.tablePanel.Controls.Add(this.tablePb10);
            this.tablePanel.Controls.Add(this.tablePb11);
            this.tablePanel.Controls.Add(this.tablePb07);
            this.tablePanel.Controls.Add(this.tablePb03);
            this.tablePanel.Controls.Add(this.tablePb01);
            this.tablePanel.Controls.Add(this.tablePb05);
            this.tablePanel.Controls.Add(this.tablePb09);
            this.tablePanel.Location = new System.Drawing.Point(12, 90);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(611, 570);
            this.tablePanel.TabIndex = 1;
            // 
            // gioPb03
            // 
            this.gioPb03.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gioPb03.Location = new System.Drawing.Point(339, 444);
            this.gioPb03.Name = "gioPb03";
            this.gioPb03.Size = new System.Drawing.Size(64, 106);
            this.gioPb03.TabIndex = 15;
            this.gioPb03.TabStop = false;
            this.gioPb03.Click += new System.EventHandler(this.gioPb_Click);
            // 
            // gioPb02
            // 
            this.gioPb02.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gioPb02.Location = new System.Drawing.Point(267, 444);
            this.gioPb02.Name = "gioPb02";
            this.gioPb02.Size = new System.Drawing.Size(64, 106);
            this.gioPb02.TabIndex = 14;
            this.gioPb02.TabStop = false;
            this.gioPb02.Click += new System.EventHandler(this.gioPb_Click);
            // 
            // gioPb01
            // 
            this.gioPb01.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gioPb01.Location = new System.Drawing.Point(195, 444);
            this.gioPb01.Name = "gioPb01";
            this.gioPb01.Size = new System.Drawing.Size(64, 106);
            this.gioPb01.TabIndex = 13;
            this.gioPb01.TabStop = false;
            this.gioPb01.Click += new System.EventHandler(this.gioPb_Click);
            // 
            // scopaPcPb
            // 
            this.scopaPcPb.Location = new System.Drawing.Point(59, 56);
            this.scopaPcPb.Name = "scopaPcPb";
            this.scopaPcPb.Size = new System.Drawing.Size(25, 106);
            this.scopaPcPb.TabIndex = 24;
            this.scopaPcPb.TabStop = false;
            // 
            // mazzettoPcPb
            // 
            this.mazzettoPcPb.Location = new System.Drawing.Point(84, 56);
            this.mazzettoPcPb.Name = "mazzettoPcPb";
            this.mazzettoPcPb.Size = new System.Drawing.Size(64, 106);
            this.mazzettoPcPb.TabIndex = 23;
            this.mazzettoPcPb.TabStop = false;
            // 
            // mazzoPb
            // 
            this.mazzoPb.Location = new System.Drawing.Point(524, 189);
            this.mazzoPb.Name = "mazzoPb";
            this.mazzoPb.Size = new System.Drawing.Size(64, 106);
            this.mazzoPb.TabIndex = 22;
            this.mazzoPb.TabStop = false;
            // 
            // pCPb03
            // 
            this.pCPb03.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pCPb03.Location = new System.Drawing.Point(339, 56);
            this.pCPb03.Name = "pCPb03";
            this.pCPb03.Size = new System.Drawing.Size(64, 106);
            this.pCPb03.TabIndex = 21;
            this.pCPb03.TabStop = false;
            // 
            // pCPb02
            // 
            this.pCPb02.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pCPb02.Location = new System.Drawing.Point(267, 56);
            this.pCPb02.Name = "pCPb02";
            this.pCPb02.Size = new System.Drawing.Size(64, 106);
            this.pCPb02.TabIndex = 20;
            this.pCPb02.TabStop = false;
            // 
            // pCPb01
            // 
            this.pCPb01.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pCPb01.Location = new System.Drawing.Point(195, 56);
            this.pCPb01.Name = "pCPb01";
            this.pCPb01.Size = new System.Drawing.Size(64, 106);
            this.pCPb01.TabIndex = 19;
            this.pCPb01.TabStop = false;
            // 
            // scopaGioPb
            // 
            this.scopaGioPb.Location = new System.Drawing.Point(462, 444);
            this.scopaGioPb.Name = "scopaGioPb";
            this.scopaGioPb.Size = new System.Drawing.Size(25, 106);
            this.scopaGioPb.TabIndex = 18;
            this.scopaGioPb.TabStop = false;
            // 
            // mazzettoGioPb
            // 
            this.mazzettoGioPb.Location = new System.Drawing.Point(487, 444);
            this.mazzettoGioPb.Name = "mazzettoGioPb";
            this.mazzettoGioPb.Size = new System.Drawing.Size(64, 106);
            this.mazzettoGioPb.TabIndex = 17;
            this.mazzettoGioPb.TabStop = false;
            // 
            // tablePb13
            // 
            this.tablePb13.Location = new System.Drawing.Point(520, 307);
            this.tablePb13.Name = "tablePb13";
            this.tablePb13.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb13.Size = new System.Drawing.Size(71, 113);
            this.tablePb13.TabIndex = 12;
            this.tablePb13.TabStop = false;
            // 
            // tablePb12
            // 
            this.tablePb12.Location = new System.Drawing.Point(438, 307);
            this.tablePb12.Name = "tablePb12";
            this.tablePb12.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb12.Size = new System.Drawing.Size(71, 113);
            this.tablePb12.TabIndex = 11;
            this.tablePb12.TabStop = false;
            // 
            // tablePb08
            // 
            this.tablePb08.Location = new System.Drawing.Point(356, 307);
            this.tablePb08.Name = "tablePb08";
            this.tablePb08.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb08.Size = new System.Drawing.Size(71, 113);
            this.tablePb08.TabIndex = 10;
            this.tablePb08.TabStop = false;
            // 
            // tablePb04
            // 
            this.tablePb04.Location = new System.Drawing.Point(274, 307);
            this.tablePb04.Name = "tablePb04";
            this.tablePb04.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb04.Size = new System.Drawing.Size(71, 113);
            this.tablePb04.TabIndex = 9;
            this.tablePb04.TabStop = false;
            // 
            // tablePb02
            // 
            this.tablePb02.Location = new System.Drawing.Point(192, 307);
            this.tablePb02.Name = "tablePb02";
            this.tablePb02.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb02.Size = new System.Drawing.Size(71, 113);
            this.tablePb02.TabIndex = 8;
            this.tablePb02.TabStop = false;
            // 
            // tablePb06
            // 
            this.tablePb06.Location = new System.Drawing.Point(110, 307);
            this.tablePb06.Name = "tablePb06";
            this.tablePb06.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb06.Size = new System.Drawing.Size(71, 113);
            this.tablePb06.TabIndex = 7;
            this.tablePb06.TabStop = false;
            // 
            // tablePb10
            // 
            this.tablePb10.Location = new System.Drawing.Point(28, 307);
            this.tablePb10.Name = "tablePb10";
            this.tablePb10.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb10.Size = new System.Drawing.Size(71, 113);
            this.tablePb10.TabIndex = 6;
            this.tablePb10.TabStop = false;
            // 
            // tablePb11
            // 
            this.tablePb11.Location = new System.Drawing.Point(438, 185);
            this.tablePb11.Name = "tablePb11";
            this.tablePb11.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb11.Size = new System.Drawing.Size(71, 113);
            this.tablePb11.TabIndex = 5;
            this.tablePb11.TabStop = false;
            // 
            // tablePb07
            // 
            this.tablePb07.Location = new System.Drawing.Point(356, 185);
            this.tablePb07.Name = "tablePb07";
            this.tablePb07.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb07.Size = new System.Drawing.Size(71, 113);
            this.tablePb07.TabIndex = 4;
            this.tablePb07.TabStop = false;
            // 
            // tablePb03
            // 
            this.tablePb03.Location = new System.Drawing.Point(276, 185);
            this.tablePb03.Name = "tablePb03";
            this.tablePb03.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb03.Size = new System.Drawing.Size(71, 113);
            this.tablePb03.TabIndex = 3;
            this.tablePb03.TabStop = false;
            // 
            // tablePb01
            // 
            this.tablePb01.Location = new System.Drawing.Point(192, 185);
            this.tablePb01.Name = "tablePb01";
            this.tablePb01.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb01.Size = new System.Drawing.Size(71, 113);
            this.tablePb01.TabIndex = 2;
            this.tablePb01.TabStop = false;
            this.tablePb01.Click += new System.EventHandler(this.tablePb_Click);
            // 
            // tablePb05
            // 
            this.tablePb05.Location = new System.Drawing.Point(111, 185);
            this.tablePb05.Name = "tablePb05";
            this.tablePb05.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb05.Size = new System.Drawing.Size(71, 113);
            this.tablePb05.TabIndex = 1;
            this.tablePb05.TabStop = false;
            // 
            // tablePb09
            // 
            this.tablePb09.Location = new System.Drawing.Point(28, 185);
            this.tablePb09.Name = "tablePb09";
            this.tablePb09.Padding = new System.Windows.Forms.Padding(3);
            this.tablePb09.Size = new System.Drawing.Size(71, 113);
            this.tablePb09.TabIndex = 0;
            this.tablePb09.TabStop = false;
            // 
            // startTimer
            // 
            this.startTimer.Tick += new System.EventHandler(this.startTimer_Tick);
            // 
            // silentCB
            // 
            this.silentCB.AutoSize = true;
            this.silentCB.Location = new System.Drawing.Point(394, 60);
            this.silentCB.Name = "silentCB";
            this.silentCB.Size = new System.Drawing.Size(73, 17);
            this.silentCB.TabIndex = 2;
            this.silentCB.Text = "Silenzioso";
            this.silentCB.UseVisualStyleBackColor = true;
            // 
            // nextBtn
            // 
            this.nextBtn.Location = new System.Drawing.Point(526, 54);
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new System.Drawing.Size(39, 24);
            this.nextBtn.TabIndex = 3;
            this.nextBtn.Text = ">>";
            this.nextBtn.UseVisualStyleBackColor = true;
            this.nextBtn.Visible = false;
            this.nextBtn.Click += new System.EventHandler(this.nextBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(582, 54);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(39, 24);
            this.okBtn.TabIndex = 4;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Visible = false;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(253, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Partita Numero";
            // 
            // matchNrLbl
            // 
            this.matchNrLbl.AutoSize = true;
            this.matchNrLbl.Location = new System.Drawing.Point(336, 39);
            this.matchNrLbl.Name = "matchNrLbl";
            this.matchNrLbl.Size = new System.Drawing.Size(10, 13);
            this.matchNrLbl.TabIndex = 6;
            this.matchNrLbl.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Punti Giocatore";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Punti PC";
            // 
            // puntiGioLbl
            // 
            this.puntiGioLbl.AutoSize = true;
            this.puntiGioLbl.Location = new System.Drawing.Point(105, 39);
            this.puntiGioLbl.Name = "puntiGioLbl";
            this.puntiGioLbl.Size = new System.Drawing.Size(10, 13);
            this.puntiGioLbl.TabIndex = 9;
            this.puntiGioLbl.Text = "-";
            // 
            // puntiPCLbl
            // 
            this.puntiPCLbl.AutoSize = true;
            this.puntiPCLbl.Location = new System.Drawing.Point(105, 60);
            this.puntiPCLbl.Name = "puntiPCLbl";
            this.puntiPCLbl.Size = new System.Drawing.Size(10, 13);
            this.puntiPCLbl.TabIndex = 10;
            this.puntiPCLbl.Text = "-";
            // 
            // skipIntroCB
            // 
            this.skipIntroCB.AutoSize = true;
            this.skipIntroCB.Location = new System.Drawing.Point(256, 61);
            this.skipIntroCB.Name = "skipIntroCB";
            this.skipIntroCB.Size = new System.Drawing.Size(71, 17);
            this.skipIntroCB.TabIndex = 11;
            this.skipIntroCB.Text = "Skip Intro";
            this.skipIntroCB.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.azioniToolStripMenuItem,
            this.informazioniToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(636, 24);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // azioniToolStripMenuItem
            // 
            this.azioniToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuovoGiocoToolStripMenuItem,
            this.esciToolStripMenuItem});
            this.azioniToolStripMenuItem.Name = "azioniToolStripMenuItem";
            this.azioniToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.azioniToolStripMenuItem.Text = "Azioni";
            // 
            // nuovoGiocoToolStripMenuItem
            // 
            this.nuovoGiocoToolStripMenuItem.Name = "nuovoGiocoToolStripMenuItem";
            this.nuovoGiocoToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.nuovoGiocoToolStripMenuItem.Text = "Nuovo gioco";
            this.nuovoGiocoToolStripMenuItem.Click += new System.EventHandler(this.nuovoGiocoToolStripMenuItem_Click);
            // 
            // esciToolStripMenuItem
            // 
            this.esciToolStripMenuItem.Name = "esciToolStripMenuItem";
            this.esciToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.esciToolStripMenuItem.Text = "Esci";
            this.esciToolStripMenuItem.Click += new System.EventHandler(this.esciToolStripMenuItem_Click);
            // 
            // informazioniToolStripMenuItem
            // 
            this.informazioniToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aiutoToolStripMenuItem,
            this.versioneToolStripMenuItem});
            this.informazioniToolStripMenuItem.Name = "informazioniToolStripMenuItem";
            this.informazioniToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.informazioniToolStripMenuItem.Text = "Informazioni";
            // 
            // aiutoToolStripMenuItem
            // 
            this.aiutoToolStripMenuItem.Name = "aiutoToolStripMenuItem";
            this.aiutoToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.aiutoToolStripMenuItem.Text = "Aiuto";
            this.aiutoToolStripMenuItem.Click += new System.EventHandler(this.aiutoToolStripMenuItem_Click);
            // 
            // versioneToolStripMenuItem
            // 
            this.versioneToolStripMenuItem.Name = "versioneToolStripMenuItem";
            this.versioneToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.versioneToolStripMenuItem.Text = "Versione";
            this.versioneToolStripMenuItem.Click += new System.EventHandler(this.versioneToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 675);
            this.Controls.Add(this.skipIntroCB);
            this.Controls.Add(this.puntiPCLbl);
            this.Controls.Add(this.puntiGioLbl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.matchNrLbl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.nextBtn);
            this.Controls.Add(this.silentCB);
            this.Controls.Add(this.tablePanel);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Scopa";
            this.tablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gioPb03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gioPb02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gioPb01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scopaPcPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mazzettoPcPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mazzoPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pCPb03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pCPb02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pCPb01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scopaGioPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mazzettoGioPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePb09)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel tablePanel;
        private System.Windows.Forms.PictureBox tablePb13;
        private System.Windows.Forms.PictureBox tablePb12;
        private System.Windows.Forms.PictureBox tablePb08;
        private System.Windows.Forms.PictureBox tablePb04;
        private System.Windows.Forms.PictureBox tablePb02;
        private System.Windows.Forms.PictureBox tablePb06;
        private System.Windows.Forms.PictureBox tablePb10;
        private System.Windows.Forms.PictureBox tablePb11;
        private System.Windows.Forms.PictureBox tablePb07;
        private System.Windows.Forms.PictureBox tablePb03;
        private System.Windows.Forms.PictureBox tablePb01;
        private System.Windows.Forms.PictureBox tablePb05;
        private System.Windows.Forms.PictureBox tablePb09;
        private System.Windows.Forms.PictureBox scopaPcPb;
        private System.Windows.Forms.PictureBox mazzettoPcPb;
        private System.Windows.Forms.PictureBox mazzoPb;
        private System.Windows.Forms.PictureBox pCPb03;
        private System.Windows.Forms.PictureBox pCPb02;
        private System.Windows.Forms.PictureBox pCPb01;
        private System.Windows.Forms.PictureBox scopaGioPb;
        private System.Windows.Forms.PictureBox mazzettoGioPb;
        private System.Windows.Forms.PictureBox gioPb03;
        private System.Windows.Forms.PictureBox gioPb02;
        private System.Windows.Forms.PictureBox gioPb01;
        private System.Windows.Forms.Timer startTimer;
        private System.Windows.Forms.CheckBox silentCB;
        private System.Windows.Forms.Button nextBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label matchNrLbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label puntiGioLbl;
        private System.Windows.Forms.Label puntiPCLbl;
        private System.Windows.Forms.CheckBox skipIntroCB;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem azioniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuovoGiocoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem esciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informazioniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aiutoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versioneToolStripMenuItem;
    }
}
