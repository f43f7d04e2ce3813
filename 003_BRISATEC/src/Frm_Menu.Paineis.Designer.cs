using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC
{
    public partial class Frm_Menu : Form
    {

        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Menu));
            this.toolStripBtn17.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn17.Image")));
            this.toolStripBtn17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn17.Name = "toolStripBtn17";
            this.toolStripBtn17.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn17.Text = "toolStripButton17";
            this.toolStripBtn17.Visible = false;
            this.toolStripBtn17.Click += new System.EventHandler(this.toolStripBtn17_Click);
            // 
            // toolStripBtn18
            // 
            this.toolStripBtn18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn18.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn18.Image")));
            this.toolStripBtn18.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn18.Name = "toolStripBtn18";
            this.toolStripBtn18.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn18.Text = "toolStripButton18";
            this.toolStripBtn18.Visible = false;
            this.toolStripBtn18.Click += new System.EventHandler(this.toolStripBtn18_Click);
            // 
            // toolStripBtn19
            // 
            this.toolStripBtn19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn19.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn19.Image")));
            this.toolStripBtn19.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn19.Name = "toolStripBtn19";
            this.toolStripBtn19.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn19.Text = "toolStripButton19";
            this.toolStripBtn19.Visible = false;
            this.toolStripBtn19.Click += new System.EventHandler(this.toolStripBtn19_Click);
            // 
            // toolStripBtn20
            // 
            this.toolStripBtn20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn20.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn20.Image")));
            this.toolStripBtn20.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn20.Name = "toolStripBtn20";
            this.toolStripBtn20.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn20.Text = "toolStripButton20";
            this.toolStripBtn20.Visible = false;
            this.toolStripBtn20.Click += new System.EventHandler(this.toolStripBtn20_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::BRISATEC.Properties.Resources.sair;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Abandonar sistema";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSD
            // 
            this.toolStripSD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSD.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSD.Image")));
            this.toolStripSD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSD.Name = "toolStripSD";
            this.toolStripSD.Size = new System.Drawing.Size(23, 22);
            this.toolStripSD.Text = "Suporte Dorlanex";
            this.toolStripSD.Click += new System.EventHandler(this.toolStripSD_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "AnyDesk";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // lnkPend
            // 
            this.lnkPend.AutoSize = true;
            this.lnkPend.Location = new System.Drawing.Point(12, 60);
            this.lnkPend.Name = "lnkPend";
            this.lnkPend.Size = new System.Drawing.Size(104, 13);
            this.lnkPend.TabIndex = 2;
            this.lnkPend.TabStop = true;
            this.lnkPend.Text = "Verificar Pendências";
            this.lnkPend.Visible = false;
            this.lnkPend.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPend_LinkClicked);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbEmpresa,
            this.toolStripSeparator1,
            this.lbUsuario,
            this.toolStripSeparator2,
            this.lbSiteFone});
            this.toolStrip2.Location = new System.Drawing.Point(0, 299);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(1117, 25);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // lbEmpresa
            // 
            this.lbEmpresa.Name = "lbEmpresa";
            this.lbEmpresa.Size = new System.Drawing.Size(86, 22);
            this.lbEmpresa.Text = "toolStripLabel1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // lbUsuario
            // 
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(86, 22);
            this.lbUsuario.Text = "toolStripLabel2";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // lbSiteFone
            // 
            this.lbSiteFone.Name = "lbSiteFone";
            this.lbSiteFone.Size = new System.Drawing.Size(315, 22);
            this.lbSiteFone.Text = "Loja Modelo - www.lojamodelo.example - (00) 5555-0100";
            this.lbSiteFone.Click += new System.EventHandler(this.lbSiteFone_Click);
            // 
            // gbCertificado
            // 
            this.gbCertificado.BackColor = System.Drawing.Color.Transparent;
            this.gbCertificado.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbCertificado.BackgroundImage")));
            this.gbCertificado.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.gbCertificado.Controls.Add(this.label2);
            this.gbCertificado.Controls.Add(this.txtCnpj);
            this.gbCertificado.Controls.Add(this.lbFaltam);
            this.gbCertificado.Controls.Add(this.lbVcto);
            this.gbCertificado.Controls.Add(this.label3);
            this.gbCertificado.Controls.Add(this.lbDtEmis);
            this.gbCertificado.Controls.Add(this.label1);
            this.gbCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCertificado.ForeColor = System.Drawing.Color.Navy;
            this.gbCertificado.Location = new System.Drawing.Point(9, 185);
            this.gbCertificado.Name = "gbCertificado";
            this.gbCertificado.Size = new System.Drawing.Size(215, 108);
            this.gbCertificado.TabIndex = 4;
            this.gbCertificado.TabStop = false;
            this.gbCertificado.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(72, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Certificado Digital";
            // 
            // txtCnpj
            // 
            this.txtCnpj.AutoSize = true;
            this.txtCnpj.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCnpj.ForeColor = System.Drawing.Color.White;
            this.txtCnpj.Location = new System.Drawing.Point(97, 15);
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.Size = new System.Drawing.Size(26, 12);
            this.txtCnpj.TabIndex = 5;
            this.txtCnpj.Text = "cnpj";
            // 
            // lbFaltam
            // 
            this.lbFaltam.AutoSize = true;
            this.lbFaltam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFaltam.ForeColor = System.Drawing.Color.Navy;
            this.lbFaltam.Location = new System.Drawing.Point(11, 90);
            this.lbFaltam.Name = "lbFaltam";
            this.lbFaltam.Size = new System.Drawing.Size(187, 13);
            this.lbFaltam.TabIndex = 4;
            this.lbFaltam.Text = "Faltam 1000 dia(s) para vencer!";
            // 
            // lbVcto
            // 
            this.lbVcto.AutoSize = true;
            this.lbVcto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVcto.Location = new System.Drawing.Point(88, 71);
            this.lbVcto.Name = "lbVcto";
            this.lbVcto.Size = new System.Drawing.Size(111, 13);
            this.lbVcto.TabIndex = 3;
            this.lbVcto.Text = "01/01/0001 00:00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(14, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Vencimento:";
            // 
            // lbDtEmis
            // 
            this.lbDtEmis.AutoSize = true;
            this.lbDtEmis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDtEmis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDtEmis.Location = new System.Drawing.Point(88, 56);
            this.lbDtEmis.Name = "lbDtEmis";
            this.lbDtEmis.Size = new System.Drawing.Size(111, 13);
            this.lbDtEmis.TabIndex = 1;
            this.lbDtEmis.Text = "01/01/0001 00:00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(31, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Emissão:";
            // 
            // gbAgenda
            // 
            this.gbAgenda.Controls.Add(this.txtAgenda);
            this.gbAgenda.Controls.Add(this.calendario);
            this.gbAgenda.Location = new System.Drawing.Point(799, 52);
            this.gbAgenda.Name = "gbAgenda";
            this.gbAgenda.Size = new System.Drawing.Size(259, 260);
            this.gbAgenda.TabIndex = 5;
            this.gbAgenda.TabStop = false;
            this.gbAgenda.Visible = false;
            // 
            // txtAgenda
            // 
            this.txtAgenda.Location = new System.Drawing.Point(5, 173);
            this.txtAgenda.Multiline = true;
            this.txtAgenda.Name = "txtAgenda";
            this.txtAgenda.ReadOnly = true;
            this.txtAgenda.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAgenda.Size = new System.Drawing.Size(249, 76);
            this.txtAgenda.TabIndex = 10;
            // 
            // calendario
            // 
            this.calendario.FirstDayOfWeek = System.Windows.Forms.Day.Sunday;
            this.calendario.Location = new System.Drawing.Point(5, 8);
            this.calendario.MaxSelectionCount = 31;
            this.calendario.Name = "calendario";
            this.calendario.ShowWeekNumbers = true;
            this.calendario.TabIndex = 9;
            this.calendario.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.calendario_DateSelected);
            // 
            // btnMenuNovo
            // 
            this.btnMenuNovo.Location = new System.Drawing.Point(15, 156);
            this.btnMenuNovo.Name = "btnMenuNovo";
            this.btnMenuNovo.Size = new System.Drawing.Size(75, 23);
            this.btnMenuNovo.TabIndex = 6;
            this.btnMenuNovo.Text = "Novo Menu";
            this.btnMenuNovo.UseVisualStyleBackColor = true;
            this.btnMenuNovo.Visible = false;
            this.btnMenuNovo.Click += new System.EventHandler(this.btnMenuNovo_Click);
            // 
            // btnMenu2
            // 
            this.btnMenu2.Location = new System.Drawing.Point(15, 127);
            this.btnMenu2.Name = "btnMenu2";
            this.btnMenu2.Size = new System.Drawing.Size(75, 23);
            this.btnMenu2.TabIndex = 7;
            this.btnMenu2.Text = "Menu 2";
            this.btnMenu2.UseVisualStyleBackColor = true;
            this.btnMenu2.Visible = false;
            this.btnMenu2.Click += new System.EventHandler(this.btnMenu2_Click);
            // 
            // vacinasToolStripMenuItem
            // 
            this.vacinasToolStripMenuItem.Name = "vacinasToolStripMenuItem";
            this.vacinasToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.vacinasToolStripMenuItem.Text = "Vacinas";
            this.vacinasToolStripMenuItem.Click += new System.EventHandler(this.vacinasToolStripMenuItem_Click);
            // 
            // Frm_Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::BRISATEC.Properties.Resources.dorlanex;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1117, 324);
            this.Controls.Add(this.btnMenu2);
            this.Controls.Add(this.btnMenuNovo);
            this.Controls.Add(this.gbAgenda);
            this.Controls.Add(this.gbCertificado);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.lnkPend);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Frm_Menu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  ERP Dorlanex Sistemas  -  Frm_Menu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Menu_FormClosing);
            this.SizeChanged += new System.EventHandler(this.Frm_Menu_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.gbCertificado.ResumeLayout(false);
            this.gbCertificado.PerformLayout();
            this.gbAgenda.ResumeLayout(false);
            this.gbAgenda.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
