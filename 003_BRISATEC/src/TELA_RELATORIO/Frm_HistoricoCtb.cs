/*
 * Shows the standard accounting history list as a report. ShowDialog(con) loads the rows through
 * NG_Hist and the company name through NG_Empresa, binds both to the ReportViewer, and opens the
 * form without blocking. The viewer starts hidden and is made visible only once data and
 * parameters are in place. An empty list, a missing company or a failed load gives a message box
 * instead, and exceptions are logged with gravaErro.
 */
using CLASSE;
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.TELA_RELATORIO
{
    public class Frm_HistoricoCtb : Form
    {
        private System.ComponentModel.IContainer components;
        private Microsoft.Reporting.WinForms.ReportViewer rptvHistoricoCtb;
        private System.Windows.Forms.BindingSource CL_HistBindingSource;

        public Frm_HistoricoCtb()
        {
            InitializeComponent();
        }

        private void Frm_HistoricoCtb_Load(object sender, EventArgs e)
        {
            // Renders whatever data sources and parameters the report holds when the form loads.
            this.rptvHistoricoCtb.RefreshReport();
        }

        //********  ABRE O RELATORIO SINTETICO ********
        //    REPESCA DADOS DAS BDs 
        //    EXIBE NA TELA COM ReportViewer
        //********************************************************
        internal void ShowDialog(string con)
        {
            try
            {
                NG_Hist ng_hist = new NG_Hist();
                List<CL_Hist> lst = ng_hist.listar(con);
                // A null list from listar is treated as a load error and an empty list as an empty
                // table; only a non-empty list goes on to build the report.
                if (lst != null && lst.Count > 0)
                {
                    //  PREENCHE PARAMETROS COM DADOS REPETIDOS
                    NG_Empresa ng = new NG_Empresa();
                    CL_Empresa objEmpresa;

                    objEmpresa = ng.buscaEmpresa(con);
                    if (objEmpresa != null)
                    {
                        ReportParameter empnome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                        rptvHistoricoCtb.LocalReport.SetParameters(empnome);

                        // The name dsHistoricoCtb must match the RDLC dataset, and the designer's
                        // source of the same name is cleared first so only the loaded list is
                        // bound.
                        ReportDataSource rds = new ReportDataSource("dsHistoricoCtb", lst);
                        rptvHistoricoCtb.LocalReport.DataSources.Clear();
                        rptvHistoricoCtb.LocalReport.DataSources.Add(rds);

                        rptvHistoricoCtb.LocalReport.Refresh();

                        this.rptvHistoricoCtb.Visible = true;

                        // Show is modeless, so this method returns as soon as the window opens.
                        Show();
                    }
                    else MessageBox.Show("Nao consegui abrir tabela dados da empresa: ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (lst != null && lst.Count == 0) MessageBox.Show("Tabela vazia ", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Erro ao gerar relatorio", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer binds dsHistoricoCtb to a BindingSource typed as CL_Hist, which ShowDialog
        /// replaces with the loaded list at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_HistoricoCtb));
            this.CL_HistBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rptvHistoricoCtb = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.CL_HistBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // CL_HistBindingSource
            // 
            this.CL_HistBindingSource.DataSource = typeof(CLASSE.CL_Hist);
            // 
            // rptvHistoricoCtb
            // 
            reportDataSource1.Name = "dsHistoricoCtb";
            reportDataSource1.Value = this.CL_HistBindingSource;
            this.rptvHistoricoCtb.LocalReport.DataSources.Add(reportDataSource1);
            this.rptvHistoricoCtb.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvHistoricoCtb.rdlc";
            this.rptvHistoricoCtb.Location = new System.Drawing.Point(12, 12);
            this.rptvHistoricoCtb.Name = "rptvHistoricoCtb";
            this.rptvHistoricoCtb.ServerReport.BearerToken = null;
            this.rptvHistoricoCtb.Size = new System.Drawing.Size(796, 468);
            this.rptvHistoricoCtb.TabIndex = 0;
            this.rptvHistoricoCtb.Visible = false;
            // 
            // Frm_HistoricoCtb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 492);
            this.Controls.Add(this.rptvHistoricoCtb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_HistoricoCtb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Relatorio dos historicos padrão da contabilidade  -  Frm_HistoricoCtb";
            this.Load += new System.EventHandler(this.Frm_HistoricoCtb_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CL_HistBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
