/*
 * Builds a per-participant running-balance ledger report for a code range and date period, either
 * from receivable movements (when tipo is "RECEBER") or payable movements (any other tipo). The
 * two picture-box buttons open a participant search dialog and copy the chosen code into the start
 * and/or end boxes, and leaving the start box copies its value into the end box. btnConsulta_Click
 * reads the inputs and fetches the participants in range. For each participant it loads the
 * period's movements and opening balance, turns each movement into a row carrying the balance
 * after it, and hands the rows to Frm_ExibeRelatorio. The con value given to the constructor is
 * passed to every data, report and error-logging call.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using FontAwesome.Sharp;
using NEGOCIO.INTERFACE;
using BRISATEC.PESQUISAS;
using BRISATEC.TELA_RELATORIO;

namespace BRISATEC.CONSULTAS.CONTAS_A_RECEBER
{
    public partial class Frm_RazaoAux : Form
    {
        string con;
        /// <summary>
        /// Only the value "RECEBER" is tested; every other value, null included, selects the
        /// payables branch and the participant filter "TF".
        /// </summary>
        string tipo;
        public Frm_RazaoAux(string con, string tipo)
        {
            this.con = con;
            this.tipo = tipo;
            InitializeComponent();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Enter before the focused control
        /// does. Enter moves focus forward and Shift+Enter moves it back, wrapping at the ends.
        /// Suppressing the key press keeps the control from handling it as well.
        /// </summary>
        private void Frm_RazaoAux_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A picked participant fills both the start and end codes, so one pick limits the query to
        /// that participant. If nothing is picked, start is reset to "0", which btnConsulta_Click
        /// widens to 1, and the end box is left unchanged.
        /// </summary>
        private void btnParticipI_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Particip particip = new CL_Particip();
                Frm_PesqParticip form = new Frm_PesqParticip(con);
                form.ShowDialog();
                particip = form?.particip;
                if (particip != null)
                {
                    txtParticipI.Text = particip.p_clicod.ToString();
                    txtParticipF.Text = particip.p_clicod.ToString();
                }
                else
                {
                    txtParticipI.Text = "0";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// If nothing is picked, end becomes "0", which btnConsulta_Click widens to 999999.
        /// </summary>
        private void btnParticipF_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Particip particip = new CL_Particip();
                Frm_PesqParticip form = new Frm_PesqParticip(con);
                form.ShowDialog();
                particip = form?.particip;
                if (particip != null)
                {
                    txtParticipF.Text = particip.p_clicod.ToString();
                }
                else
                {
                    txtParticipF.Text = "0";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A start code that was just typed also becomes the end code, narrowing the range to one
        /// participant unless the end box is edited afterwards.
        /// </summary>
        private void txtParticipI_Leave(object sender, EventArgs e)
        {
            txtParticipF.Text = txtParticipI.Text;
        }

        private void btnConsulta_Click(object sender, EventArgs e)
        {
            try
            {

                // Dots are removed before conversion, so a grouped display such as "1.234" becomes
                // 1234. Empty or non-numeric text throws and is reported by the catch below.
                int codIni = Convert.ToInt32(txtParticipI.Text.Replace(".", ""));
                int codFim = Convert.ToInt32(txtParticipF.Text.Replace(".", ""));
                // With the mask literals removed, an untouched box is blank and gives
                // DateTime.MinValue, which the data calls receive as "no date". A partly typed
                // date fails to convert and falls into the catch.
                DateTime dataIni = txtDataI.Text.Replace("/", "").Trim() != "" ? Convert.ToDateTime(txtDataI.Text) : Convert.ToDateTime("01/01/0001");
                DateTime dataFim = txtDataF.Text.Replace("/", "").Trim() != "" ? Convert.ToDateTime(txtDataF.Text) : Convert.ToDateTime("01/01/0001");
                // A blank flag means "S". Any other letter drops participants that have no
                // movements in the period and a zero opening balance.
                string zerada = txtZerada.Text.Trim() != "" ? txtZerada.Text.Trim() : "S";
                // A zero in either box opens that end of the range, so 0 and 0 query codes 1
                // through 999999.
                codIni = codIni == 0 ? 1 : codIni;
                codFim = codFim == 0 ? 999999 : codFim;
                double saldo = 0;
                string tp = tipo == "RECEBER" ? "C" : "TF";
                // A null result means the participant lookup failed and is reported at the end; an
                // empty list just produces an empty report.
                List<CL_Particip> listaP = new NG_Particip().relatorio(codIni, codFim, 0, 0, 0, 0, "", "", "", "", "", "", "", tp, 0, 0, 0, "T", "", Convert.ToDateTime("01/01/0001"), Convert.ToDateTime("01/01/0001"), con);
                if (listaP != null)
                {

                    if (tipo == "RECEBER")
                    {
                        List<CL_Movduprec> imprime = new List<CL_Movduprec>();
                        foreach (CL_Particip p in listaP)
                        {
                            // Start and end code are the same, so each call returns only this
                            // participant's movements. A null list skips the participant without
                            // any message.
                            List<CL_Movduprec> lista = new NG_Movduprec().listar(0, 0, 0, dataIni, dataFim, p.p_clicod, p.p_clicod, "RAZAOAUX", 0, 0, 0, con);
                            if (lista != null)
                            {
                                // The result -1.001 is treated as a failure: the participant is
                                // skipped after a warning, and the loop continues with the next
                                // one.
                                double saldoInicial = NG_Movduprec.calculaSaldoInicial(p.p_clicod, dataIni, con);
                                if (saldoInicial != -1.001)
                                {
                                    if (lista.Count > 0)
                                    {
                                        // Header row for the participant: the code goes in the
                                        // date column, the name in the history column, and the
                                        // opening balance in the value column. mr_lcto is 0.
                                        imprime.Add(new CL_Movduprec { mr_datarel = p.p_clicod.ToString(), mr_lcto = 0, mr_valor = saldoInicial, mr_hist1 = p.p_nome });
                                        foreach (CL_Movduprec r in lista)
                                        {
                                            // Each movement object is changed in place: its amount
                                            // moves to the credit or debit column, and mr_valor
                                            // becomes the running balance. For example, an opening
                                            // balance of 100 followed by a "C" movement of 30
                                            // gives 70, and a later non-"C" movement of 50 gives
                                            // 120.
                                            r.mr_datarel = r.mr_data.ToShortDateString();
                                            if (r.mr_acumul == "C")
                                            {
                                                r.mr_credito = r.mr_valor;
                                                saldoInicial -= r.mr_credito;
                                                r.mr_valor = saldoInicial;
                                            }
                                            else
                                            {
                                                r.mr_debito = r.mr_valor;
                                                saldoInicial += r.mr_debito;
                                                r.mr_valor = saldoInicial;
                                            }
                                            imprime.Add(r);
                                        }
                                        saldo = saldoInicial;
                                    }
                                    else if (saldoInicial != 0 || zerada == "S")
                                    {
                                        // With no movements, the participant still gets its header
                                        // row with the opening balance, unless that balance is
                                        // zero and the flag is not "S".
                                        imprime.Add(new CL_Movduprec { mr_datarel = p.p_clicod.ToString(), mr_lcto = 0, mr_valor = saldoInicial, mr_hist1 = p.p_nome });
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Erro ao Calcular o Saldo Inicial", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }

                        Frm_ExibeRelatorio exibeRelatorio = new Frm_ExibeRelatorio(con);
                        // The receivables rows go in the second list and the first is null, so the
                        // report knows which kind of rows it got.
                        exibeRelatorio.ShowDialog((List<CL_Movduppag>)null, imprime, "RAZAO", "", dataIni, dataFim);
                    }
                    else
                    {
                        // Builds the same rows as the receivables branch, but from
                        // NG_Movduppag.razaoAuxiliar and NG_Movduppag.calculaSaldoInicial, with
                        // the same sentinel, header and running-balance rules.
                        List<CL_Movduppag> imprime = new List<CL_Movduppag>();
                        foreach (CL_Particip p in listaP)
                        {
                            List<CL_Movduppag> lista = new NG_Movduppag().razaoAuxiliar(dataIni, dataFim, p.p_clicod, p.p_clicod, con);
                            if (lista != null)
                            {
                                double saldoInicial = NG_Movduppag.calculaSaldoInicial(p.p_clicod, dataIni, con);
                                if (saldoInicial != -1.001)
                                {
                                    if (lista.Count > 0)
                                    {
                                        imprime.Add(new CL_Movduppag { mr_datarel = p.p_clicod.ToString(), mr_lcto = 0, mr_valor = saldoInicial, mr_hist1 = p.p_nome });
                                        foreach (CL_Movduppag r in lista)
                                        {
                                            r.mr_datarel = r.mr_data.ToShortDateString();
                                            if (r.mr_acumul == "C")
                                            {
                                                r.mr_credito = r.mr_valor;
                                                saldoInicial -= r.mr_credito;
                                                r.mr_valor = saldoInicial;
                                            }
                                            else
                                            {
                                                r.mr_debito = r.mr_valor;
                                                saldoInicial += r.mr_debito;
                                                r.mr_valor = saldoInicial;
                                            }
                                            imprime.Add(r);
                                        }
                                        saldo = saldoInicial;
                                    }
                                    else if (saldoInicial != 0 || zerada == "S")
                                    {
                                        imprime.Add(new CL_Movduppag { mr_datarel = p.p_clicod.ToString(), mr_lcto = 0, mr_valor = saldoInicial, mr_hist1 = p.p_nome });
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Erro ao Calcular o Saldo Inicial", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }

                        Frm_ExibeRelatorio exibeRelatorio = new Frm_ExibeRelatorio(con);
                        // The list arguments are swapped from the receivables call: here payables
                        // rows go in the first list and the second is null.
                        exibeRelatorio.ShowDialog(imprime, (List<CL_Movduprec>)null, "RAZAO", "", dataIni, dataFim);
                    }


            }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados do participantes", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }
            catch (Exception ex)
            {
                // Any exception stops the whole report and discards the rows built so far. The
                // full exception text is logged through con and then shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}

    }
}
