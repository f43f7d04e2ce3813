/*
 * Collects filters for a commission report and, on Imprimir, asks one of several NEGOCIO classes
 * for the matching rows and hands them to Frm_ExibeRelatorio. The constructor loads the company
 * record that every report receives. The seller boxes resolve a typed code, or a pick from
 * Frm_PesqVendedor, into objConvenioI and objConvenioF as focus leaves them. The three type radios
 * all route to rdbTipo, which shows, hides and resets the other option groups. In Por Pedido with
 * the simplified model, txtVendI must have been left at least once before printing, because that
 * path needs objConvenioI.
 */
using CLASSE;
using BRISATEC.PESQUISAS;
using BRISATEC.TELA_RELATORIO;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.CONSULTAS.CONTAS_A_RECEBER
{
    public partial class Frm_Comissoes : Form
    {
        /// <summary>
        /// The con value is only passed along to every NEGOCIO call, to Frm_ExibeRelatorio and to
        /// the error log.
        /// </summary>
        private String con;
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Filled only by txtVendI_Leave; the Por Pedido simplified report reads its con_comis and
        /// passes the object itself to the report.
        /// </summary>
        private CL_Convenio objConvenioI;
        private CL_Convenio objConvenioF;

        public Frm_Comissoes(string con)
        {
            try
            {
                this.con = con;
                InitializeComponent();
                this.objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (this.objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Closing inside the constructor is deferred to Load, so the form shuts itself
                    // as soon as it is shown instead of staying open without company data.
                    this.Load += (sender, args) => this.Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Frm_Comissoes_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter behaves like Tab and Shift+Enter like Shift+Tab. This works for every child
            // control because the designer sets KeyPreview, so the form sees the key first.
            // SuppressKeyPress keeps the Enter key from reaching the focused control.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Nested ternary: Por Pedido gives "P"; otherwise Por Duplicata gives "D";
                // otherwise (Por Nota) "N".
                String tipoPesquisa = !this.rdbPed.Checked ? this.rdbDuplicata.Checked ? "D" : "N" : "P";
                String modeloRelatorio = !this.rdbAnalitico.Checked ? "S" : "A";
                // Only the Por Pedido query receives this column name. Liberação gives "p_encer"
                // and Pedido gives "p_data".
                String campoData = !this.rdbDtEncer.Checked ? "p_data" : "p_encer";
                // Every '.' is stripped before conversion, so "1.234" becomes 1234. Text that
                // still fails to convert throws and ends in the catch below.
                Int32 repI = Convert.ToInt32(this.txtVendI.Text.Replace(".", ""));
                // Read in every mode, even while txtVendF is hidden. The Por Pedido path never
                // uses it.
                Int32 repF = Convert.ToInt32(this.txtVendF.Text.Replace(".", ""));
                String condicao = !this.rdbAvista.Checked ? "TODOS" : "AVISTA";
                String devol = !this.rdbSimDev.Checked ? "N" : "S";

                // A fully typed 00/00/0000 mask is exactly 10 characters. A well-formed but
                // impossible date such as 31/02/2024 still passes here and then fails in
                // Convert.ToDateTime, which uses the current culture.
                if (this.txtDtaI.Text.Trim().Length == 10)
                {
                    if (this.txtDtaF.Text.Trim().Length == 10)
                    {
                        DateTime dtaI = Convert.ToDateTime(this.txtDtaI.Text);
                        DateTime dtaF = Convert.ToDateTime(this.txtDtaF.Text);

                        if (tipoPesquisa == "P")
                        {
                            // With no seller resolved, objConvenioI is null and the click does
                            // nothing at all. Only the simplified model is handled in this mode.
                            if (modeloRelatorio == "S" && this.objConvenioI != null)
                            {
                                List<CL_Pedido> pedidos = new NG_Pedido().getComissaoSimplificada(dtaI, dtaF, repI, this.objConvenioI.con_comis, campoData, con);
                                // Each branch uses the same convention: a null list means the
                                // query failed, and an empty list means there were no rows.
                                if (pedidos != null && pedidos.Count > 0)
                                {
                                    Frm_ExibeRelatorio al = new Frm_ExibeRelatorio(con);
                                    al.ShowDialog(pedidos, this.objConvenioI, this.txtDtaI.Text, this.txtDtaF.Text, this.objEmpresa, con);
                                    // Runs after the modal report is closed, so this filter form
                                    // closes with it.
                                    this.Close();
                                }
                                else if (pedidos != null && pedidos.Count == 0)
                                    MessageBox.Show("Não há movimento nos parâmetros", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                else
                                    MessageBox.Show("Erro ao gerar o relatório", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (tipoPesquisa == "D")
                        {
                            if (modeloRelatorio == "S")
                            {
                                // Passes the seller range and dates; every other filter argument
                                // is a fixed literal.
                                List<CL_Duprec> dups = new NG_Duprec().listaContaReceb(dtaI, dtaF, repI, repF, 0, 0, "", "", "", "", "", "", "", 0, 0, "P", "N", 0, 0, true, true, 0, 0, 0, 0, 0, "VCTO", "", 0, "", "", con);
                                if (dups != null && dups.Count > 0)
                                {
                                    Frm_ExibeRelatorio al = new Frm_ExibeRelatorio(con);
                                    al.ShowDialog(dups, this.objEmpresa, dtaI.ToShortDateString() + " à " + dtaF.ToShortDateString(), con);
                                    this.Close();
                                }
                                else if(dups != null && dups.Count == 0)
                                    MessageBox.Show("Não há movimento nos parâmetros", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                else
                                    MessageBox.Show("Erro ao gerar o relatório", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                List<CL_Movduprec> liqs = new NG_Movduprec().getComissao(dtaI, dtaF, repI, repF, con);
                                if (liqs != null && liqs.Count > 0)
                                {
                                    // Removes the "code - " prefix from the client text, so code
                                    // 15 with "15 - ACME" becomes "ACME".
                                    foreach (CL_Movduprec m in liqs)
                                        m.mr_cliente = m.mr_cliente.Replace(m.mr_codcli + " - ", "");

                                    Frm_ExibeRelatorio al = new Frm_ExibeRelatorio(con);
                                    al.ShowDialog(liqs, this.objEmpresa, dtaI.ToShortDateString() + " à " + dtaF.ToShortDateString());
                                    this.Close();
                                }
                                else if (liqs != null && liqs.Count == 0)
                                    MessageBox.Show("Não há movimento nos parâmetros", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                else
                                    MessageBox.Show("Erro ao gerar o relatório", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Por Nota always uses model "CS", situation "T" and the nf_data
                            // column. This matches gbData being disabled in this mode by rdbTipo.
                            string modelo = "CS";
                            String situacao = "T";
                            String campoData2 = "nf_data";
                            if (modeloRelatorio == "S")
                            {
                                List<CL_Movnf> notasS = new NG_Movnf().buscarListaNotas(0, 0, "", modelo, dtaI, dtaF, situacao, 0, campoData2, repI, repF, condicao, "", "", "", 0, "", "", "", 0, 0, con);
                                // Here only null counts as a failure; an empty list is still
                                // passed to the report. This form stays open afterwards.
                                if (notasS != null)
                                {
                                    Frm_ExibeRelatorio al = new Frm_ExibeRelatorio(con);
                                    al.ShowDialog(notasS, this.objEmpresa, dtaI, dtaF, modelo, "COMISSAO");
                                }
                                else
                                    MessageBox.Show("Erro ao gerar o relatório", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                List<CL_Movest> notasA = new NG_Movest().buscarListaMovimento(0, 0, modelo, dtaI, dtaF, situacao, 0, 0, 0, 0, "", repI, repF, condicao, "", "", "", 0, "", campoData2, "N", "N", 0, "", 0, con);
                                if (notasA != null && notasA.Count > 0)
                                {
                                    Frm_ExibeRelatorio al = new Frm_ExibeRelatorio(con);
                                    // notasA is passed twice, in two argument positions of this
                                    // overload.
                                    al.ShowDialog(notasA, this.objEmpresa, dtaI, dtaF, modelo, "", "", "COMISSAO", "N", notasA, "N", "");
                                }
                                else if (notasA != null && notasA.Count == 0)
                                    MessageBox.Show("Não há dados nos parâmetros escolhidos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                else
                                    MessageBox.Show("Erro ao gerar o relatório", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                        MessageBox.Show("Preencher Data Final", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show("Preencher Data Inicial", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Logs the full exception text through NG_Funcoes.gravaErro before showing it, and
                // the form stays open.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void rdbPed_CheckedChanged(object sender, EventArgs e)
        {
            this.rdbTipo();
        }

        private void rdbTipo()
        {
            if (this.rdbPed.Checked)
            {
                this.gbModelo.Enabled = true;
                this.rdbSimplificada.Checked = true;
                this.gbData.Enabled = true;
                this.rdbDtEncer.Checked = true;
                this.lbVendF.Visible = false;
                this.txtVendF.Visible = false;
                this.txtNomeF.Visible = false;
                this.gbCondic.Enabled = false;
                this.rdbTodosCondic.Checked = true;
            }
            else if (this.rdbNota.Checked)
            {
                this.gbModelo.Enabled = true;
                this.rdbSimplificada.Checked = true;
                this.gbCondic.Enabled = true;
                this.rdbTodosCondic.Checked = true;
                this.gbData.Enabled = false;
                this.rdbDtEncer.Checked = true;
                this.lbVendF.Visible = true;
                this.txtVendF.Visible = true;
                this.txtNomeF.Visible = true;
                this.txtVendF.Text = "0";
            }
            else
            {
                this.gbCondic.Enabled = false;
                this.rdbTodosCondic.Checked = true;
                this.lbVendF.Visible = true;
                this.txtVendF.Visible = true;
                this.txtNomeF.Visible = true;
            }
        }

        private void txtVendI_Leave(object sender, EventArgs e)
        {
            try
            {
                // A positive code is looked up directly. Zero or a negative code opens the seller
                // search dialog, and its selected convenio is used instead.
                Int32 cod = Convert.ToInt32(this.txtVendI.Text.Replace(".", ""));
                if (cod > 0)
                {
                    this.objConvenioI = new NG_Convenio().buscaConvenio(cod, con);
                }
                else
                {
                    this.objConvenioI = new CL_Convenio();
                    Frm_PesqVendedor vd = new Frm_PesqVendedor();
                    vd.ShowDialog(con);
                    this.objConvenioI = vd == null ? null : vd.convenio;
                }

                if (this.objConvenioI != null)
                {
                    // Rewrites the box with the stored con_cod and shows the name. When nothing is
                    // found, only the name box is cleared and the typed code stays.
                    this.txtVendI.Text = this.objConvenioI.con_cod.ToString();
                    this.txtNomeI.Text = this.objConvenioI.con_nome;
                }
                else
                    this.txtNomeI.Text = "";
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtVendF_Leave(object sender, EventArgs e)
        {
            try
            {
                // Mirrors txtVendI_Leave for the end of the range. The print path reads this box's
                // text, not objConvenioF.
                Int32 cod = Convert.ToInt32(this.txtVendF.Text.Replace(".", ""));
                if (cod > 0)
                {
                    this.objConvenioF = new NG_Convenio().buscaConvenio(cod, con);
                }
                else
                {
                    this.objConvenioF = new CL_Convenio();
                    Frm_PesqVendedor vd = new Frm_PesqVendedor();
                    vd.ShowDialog(con);
                    this.objConvenioF = vd == null ? null : vd.convenio;
                }

                if (this.objConvenioF != null)
                {
                    this.txtVendF.Text = this.objConvenioF.con_cod.ToString();
                    this.txtNomeF.Text = this.objConvenioF.con_nome;
                }
                else
                    this.txtNomeF.Text = "";
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void rdbDuplicata_CheckedChanged(object sender, EventArgs e)
        {
            this.rdbTipo();
        }

        private void rdbNota_CheckedChanged(object sender, EventArgs e)
        {
            this.rdbTipo();
        }
    }
}
