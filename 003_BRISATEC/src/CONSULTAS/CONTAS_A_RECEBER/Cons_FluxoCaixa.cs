/*
 * Builds a cash-flow projection from receivables, payables and cheques due in a chosen date range,
 * then shows it in a report window. The print handler first runs the three query methods, which
 * fill the shared list fields or set them to null on failure, and it only builds the report when
 * all three are non-null. It merges the entries into one list sorted by due date and runs a
 * balance forward from the entered bank balances, limits and cash. The simplified option totals
 * entries per day, while the analytical option keeps each entry with its own running balance.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using BRISATEC.TELA_RELATORIO;

namespace BRISATEC.CONSULTAS.CONTAS_A_RECEBER
{
    public class Cons_FluxoCaixa : Form
    {
        /// <summary>
        /// Passed unchanged to every business-layer query, to the error logger and to the report
        /// window.
        /// </summary>
        private string con;
        /// <summary>
        /// Each query method replaces its list on every print, or sets it to null if it fails, so a
        /// list from an earlier print is never reused.
        /// </summary>
        private List<CL_Duprec> objListDuprec;
        private List<CL_Duppag> objListDuppag;
        private List<CL_Cheque> objListCheques;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.MaskedTextBox txtDtAtual;
        private System.Windows.Forms.Label label3;
        private NumericBox.NumericBox txtSaldoCaixa;
        private System.Windows.Forms.Label label5;
        private NumericBox.NumericBox txtSaldoSicredi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtoper;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbAnalitica;
        private System.Windows.Forms.RadioButton rdbSimpli;
        private NumericBox.NumericBox txtLimiteBanrisul;
        private System.Windows.Forms.Label label15;
        private NumericBox.NumericBox txtSaldoBanrisul;
        private System.Windows.Forms.Label label16;
        private NumericBox.NumericBox txtLimiteCresol;
        private System.Windows.Forms.Label label13;
        private NumericBox.NumericBox txtSaldoCresol;
        private System.Windows.Forms.Label label14;
        private NumericBox.NumericBox txtLimiteUnicred;
        private System.Windows.Forms.Label label11;
        private NumericBox.NumericBox txtSaldoUnicred;
        private System.Windows.Forms.Label label12;
        private NumericBox.NumericBox txtLimiteCEF;
        private System.Windows.Forms.Label label9;
        private NumericBox.NumericBox txtSaldoCEF;
        private System.Windows.Forms.Label label10;
        private NumericBox.NumericBox txtLimiteBB;
        private System.Windows.Forms.Label label7;
        private NumericBox.NumericBox txtSaldoBB;
        private System.Windows.Forms.Label label8;
        private NumericBox.NumericBox txtLimiteSicredi;
        private System.Windows.Forms.Label label6;

        public Cons_FluxoCaixa(string con)
        {
            this.con = con;
            InitializeComponent();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter on the print button moves focus instead of printing: forward normally, backward
        /// with Shift, wrapping and entering nested containers, with the key press suppressed.
        /// </summary>
        private void btnImprimir_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Every failure inside, including unparsable numeric fields, is logged and shown rather
        /// than thrown.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // A full "00/00/0000" mask yields 10 characters, so any partly filled date falls
                // back to an open range; the query methods then parse these texts.
                if (txtDataI.Text.Trim().Length != 10)
                    txtDataI.Text = "01/01/2000";
                if (txtDataF.Text.Trim().Length != 10)
                    txtDataF.Text = "31/12/2099";
                if (txtDtAtual.Text.Trim().Length != 10)
                    txtDtAtual.Text = DateTime.Now.ToShortDateString();

                // An optional operation code, upper-case and up to 4 characters, that removes
                // matching receivables and payables; cheques are never filtered by it.
                String operBx = txtoper.Text.Trim();

                // All three queries must run before the null check, since each one reports its own
                // error and leaves its list null on failure.
                ConsultaReceber();
                ConsultaPagar();
                ConsultaCheques();
                if (objListDuppag != null && objListDuprec != null && objListCheques != null)
                {

                    double saldoSicredi = Convert.ToDouble(txtSaldoSicredi.Text);
                    double saldoBB = Convert.ToDouble(txtSaldoBB.Text);
                    double saldoCEF = Convert.ToDouble(txtSaldoCEF.Text);
                    double saldoUnicred = Convert.ToDouble(txtSaldoUnicred.Text);
                    double saldoCresol = Convert.ToDouble(txtSaldoCresol.Text);
                    double saldoBanrisul = Convert.ToDouble(txtSaldoBanrisul.Text);

                    double limiteSicredi = Convert.ToDouble(txtLimiteSicredi.Text);
                    double limiteBB = Convert.ToDouble(txtLimiteBB.Text);
                    double limiteCEF = Convert.ToDouble(txtLimiteCEF.Text);
                    double limiteUnicred = Convert.ToDouble(txtLimiteUnicred.Text);
                    double limiteCresol = Convert.ToDouble(txtLimiteCresol.Text);
                    double limiteBanrisul = Convert.ToDouble(txtLimiteBanrisul.Text);

                    double saldoCaixa = Convert.ToDouble(txtSaldoCaixa.Text);
                    String dtAtual = txtDtAtual.Text.Trim();
                    // The opening position is the six balances plus the six limits, for example
                    // 1000 + 500 = 1500. Cash is kept separate here, added only as the
                    // running-balance start, and passed to the report on its own.
                    double soma = saldoSicredi + saldoBB + saldoCEF + saldoUnicred + saldoCresol + saldoBanrisul + limiteSicredi + limiteBB + limiteCEF + limiteUnicred + limiteCresol + limiteBanrisul;

                    List<CL_RelFluxoCaixa> lista = new List<CL_RelFluxoCaixa>();

                    foreach (CL_Duprec dupOBJ in objListDuprec)
                    {
                        // An empty code keeps every receivable; otherwise entries whose operation
                        // equals the code are skipped.
                        if ((dupOBJ.dup_operc != operBx) || (operBx == ""))
                        {
                            lista.Add(new CL_RelFluxoCaixa { vcto = dupOBJ.dup_vcto, receber = dupOBJ.dup_saldo, nome = dupOBJ.dup_nome });
                        }
                    }

                    foreach (CL_Cheque cheOBJ in objListCheques)
                    {
                        // Cheques count only as amounts to receive and take the participant's
                        // name.
                        lista.Add(new CL_RelFluxoCaixa { vcto = cheOBJ.ch_vcto, receber = cheOBJ.ch_valor, nome = cheOBJ.particip.p_nome });
                    }

                    foreach (CL_Duppag pagOBJ in objListDuppag)
                    {
                        if ((pagOBJ.dup_operc != operBx) || (operBx == ""))
                        {
                            lista.Add(new CL_RelFluxoCaixa { vcto = Convert.ToDateTime(pagOBJ.dup_vcto), pagar = pagOBJ.dup_saldo, nome = pagOBJ.dup_nome });
                        }
                    }
                    // OrderBy is a stable sort, so entries with the same due date keep insertion
                    // order: receivables, then cheques, then payables. The analytical running
                    // balance depends on that order.
                    lista = lista.OrderBy(o => o.vcto).ToList();


                    if (rdbSimpli.Checked == true)
                    {
                        List<CL_RelFluxoCaixa> listaSimplificada = new List<CL_RelFluxoCaixa>();

                        // Example: a start of 1000, day 1 receiving 200 and paying 50, and day 2
                        // paying 300 gives day-1 and day-2 rows with balances 1150 and 850.
                        double saldoPV = soma + saldoCaixa;
                        double tmpRec = 0;
                        double tmpPag = 0;
                        DateTime tmpVcto = DateTime.Now;
                        int i = 0;
                        foreach (CL_RelFluxoCaixa relatorio in lista)
                        {
                            // The first entry sets the current day, so the DateTime.Now initial
                            // value is only used when the list is empty.
                            if (i == 0)
                            {
                                tmpVcto = relatorio.vcto;
                            }
                            i++;

                            // Days are compared by short-date string, so entries on the same date
                            // with different times still group together. A new date first flushes
                            // the previous day's totals as a row, then starts new totals from the
                            // current entry.
                            if (relatorio.vcto.ToShortDateString() == tmpVcto.ToShortDateString())
                            {
                                tmpRec = tmpRec + relatorio.receber;
                                tmpPag = tmpPag + relatorio.pagar;
                            }
                            else
                            {
                                saldoPV = saldoPV + tmpRec - tmpPag;
                                listaSimplificada.Add(new CL_RelFluxoCaixa { vcto = tmpVcto, receber = tmpRec, pagar = tmpPag, saldo = saldoPV });
                                tmpVcto = relatorio.vcto;
                                tmpRec = relatorio.receber;
                                tmpPag = relatorio.pagar;
                            }
                        }
                        // Flushes the last day, which the loop never emits. With an empty list
                        // this still adds one row dated now, with zero totals and the starting
                        // balance.
                        saldoPV = saldoPV + tmpRec - tmpPag;
                        listaSimplificada.Add(new CL_RelFluxoCaixa { vcto = tmpVcto, receber = tmpRec, pagar = tmpPag, saldo = saldoPV });

                        Frm_ExibeRelatorio tela = new Frm_ExibeRelatorio(con);
                        // "S" marks the simplified layout; the period is sent as "start à end"
                        // text along with every balance and limit.
                        tela.ShowDialog(listaSimplificada, soma, saldoCaixa, dtAtual, txtDataI.Text.Trim() + " à " + txtDataF.Text.Trim(), "S", saldoSicredi, saldoBB, saldoCEF, saldoUnicred, saldoCresol, saldoBanrisul, limiteSicredi, limiteBB, limiteCEF, limiteUnicred, limiteCresol, limiteBanrisul);
                    }
                    else
                    {
                        // Each item's saldo is the balance after that entry, set in place on the
                        // sorted list. For example, starting at 1000, receiving 200 and then
                        // paying 50 gives 1200 and 1150.
                        double saldoPV = soma + saldoCaixa;
                        foreach (CL_RelFluxoCaixa item in lista)
                        {
                            saldoPV = (saldoPV - item.pagar) + item.receber;
                            item.saldo = saldoPV;
                        }

                        Frm_ExibeRelatorio tela = new Frm_ExibeRelatorio(con);
                        tela.ShowDialog(lista, soma, saldoCaixa, dtAtual, txtDataI.Text.Trim() + " à " + txtDataF.Text.Trim(), "A", saldoSicredi, saldoBB, saldoCEF, saldoUnicred, saldoCresol, saldoBanrisul, limiteSicredi, limiteBB, limiteCEF, limiteUnicred, limiteCresol, limiteBanrisul);
                    }
                }
                else
                {
                    // Reached after at least one query has already shown its own error, so the
                    // user sees this message in addition to it.
                    MessageBox.Show("Não foi possível listar os movimentos do periodo", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                // Logs the full exception text through the business layer, then shows it to the
                // user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ConsultaCheques()
        {
            try
            {
                // Parses the same date texts the handler defaulted; a complete but invalid date
                // throws here and takes the catch path.
                DateTime dtIni = Convert.ToDateTime(txtDataI.Text);
                DateTime dtFim = Convert.ToDateTime(txtDataF.Text);
                NG_Cheque negocio = new NG_Cheque();
                objListCheques = negocio.listar(dtIni, dtFim, "N", 0, "", "", "V", "", con);
            }
            catch (Exception ex)
            {
                // Null is the failure signal the print handler checks.
                objListCheques = null;
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ConsultaPagar()
        {
            try
            {
                DateTime dup_vcto_apartir = Convert.ToDateTime(txtDataI.Text);
                DateTime dup_vcto_ate = Convert.ToDateTime(txtDataF.Text);
                NG_Duppag negocio = new NG_Duppag();
                // Queries payables due between the two dates; the remaining arguments are fixed
                // filter values.
                objListDuppag = negocio.listaContaPag(dup_vcto_apartir, dup_vcto_ate, 0, 0, 0, 0, "", "", "V", "N", 0, 0, 0, 0, 0, con);
            }
            catch (Exception ex)
            {
                // Null is the failure signal the print handler checks.
                objListDuppag = null;
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ConsultaReceber()
        {
            try
            {
                DateTime dup_vcto_apartir = Convert.ToDateTime(txtDataI.Text);
                DateTime dup_vcto_ate = Convert.ToDateTime(txtDataF.Text);
                NG_Duprec negocio = new NG_Duprec();
                // Queries receivables due between the two dates with fixed filter values,
                // including "VCTO" for ordering; the handler re-sorts the merged list anyway.
                objListDuprec = negocio.listaContaReceb(dup_vcto_apartir, dup_vcto_ate, 0, 0, 0, 0, "", "", "", "", "", "", "", 0, 0, "V", "N", 0, 0, true, true, 0, 0, 0, 0, 0, "VCTO", "", 0, "", "", con);
            }
            catch (Exception ex)
            {
                // Null is the failure signal the print handler checks.
                objListDuprec = null;
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cons_FluxoCaixa));
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbAnalitica = new System.Windows.Forms.RadioButton();
            this.rdbSimpli = new System.Windows.Forms.RadioButton();
            this.txtoper = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSaldoCaixa = new NumericBox.NumericBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSaldoSicredi = new NumericBox.NumericBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDtAtual = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLimiteSicredi = new NumericBox.NumericBox();
            this.txtLimiteBB = new NumericBox.NumericBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSaldoBB = new NumericBox.NumericBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtLimiteCEF = new NumericBox.NumericBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSaldoCEF = new NumericBox.NumericBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtLimiteUnicred = new NumericBox.NumericBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSaldoUnicred = new NumericBox.NumericBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtLimiteCresol = new NumericBox.NumericBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSaldoCresol = new NumericBox.NumericBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtLimiteBanrisul = new NumericBox.NumericBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSaldoBanrisul = new NumericBox.NumericBox();
            this.label16 = new System.Windows.Forms.Label();
            this.gbDados.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.txtLimiteBanrisul);
            this.gbDados.Controls.Add(this.label15);
            this.gbDados.Controls.Add(this.txtSaldoBanrisul);
            this.gbDados.Controls.Add(this.label16);
            this.gbDados.Controls.Add(this.txtLimiteCresol);
            this.gbDados.Controls.Add(this.label13);
            this.gbDados.Controls.Add(this.txtSaldoCresol);
            this.gbDados.Controls.Add(this.label14);
            this.gbDados.Controls.Add(this.txtLimiteUnicred);
            this.gbDados.Controls.Add(this.label11);
            this.gbDados.Controls.Add(this.txtSaldoUnicred);
            this.gbDados.Controls.Add(this.label12);
            this.gbDados.Controls.Add(this.txtLimiteCEF);
            this.gbDados.Controls.Add(this.label9);
            this.gbDados.Controls.Add(this.txtSaldoCEF);
            this.gbDados.Controls.Add(this.label10);
            this.gbDados.Controls.Add(this.txtLimiteBB);
            this.gbDados.Controls.Add(this.label7);
            this.gbDados.Controls.Add(this.txtSaldoBB);
            this.gbDados.Controls.Add(this.label8);
            this.gbDados.Controls.Add(this.txtLimiteSicredi);
            this.gbDados.Controls.Add(this.label6);
            this.gbDados.Controls.Add(this.groupBox1);
            this.gbDados.Controls.Add(this.txtoper);
            this.gbDados.Controls.Add(this.label20);
            this.gbDados.Controls.Add(this.txtSaldoCaixa);
            this.gbDados.Controls.Add(this.label5);
            this.gbDados.Controls.Add(this.txtSaldoSicredi);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.txtDtAtual);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.txtDataF);
            this.gbDados.Controls.Add(this.txtDataI);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Location = new System.Drawing.Point(12, 12);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(359, 333);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbAnalitica);
            this.groupBox1.Controls.Add(this.rdbSimpli);
            this.groupBox1.Location = new System.Drawing.Point(86, 254);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(93, 63);
            this.groupBox1.TabIndex = 92;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo";
            // 
            // rdbAnalitica
            // 
            this.rdbAnalitica.AutoSize = true;
            this.rdbAnalitica.Location = new System.Drawing.Point(7, 38);
            this.rdbAnalitica.Name = "rdbAnalitica";
            this.rdbAnalitica.Size = new System.Drawing.Size(67, 17);
            this.rdbAnalitica.TabIndex = 1;
            this.rdbAnalitica.Text = "Analítica";
            this.rdbAnalitica.UseVisualStyleBackColor = true;
            // 
            // rdbSimpli
            // 
            this.rdbSimpli.AutoSize = true;
            this.rdbSimpli.Checked = true;
            this.rdbSimpli.Location = new System.Drawing.Point(7, 17);
            this.rdbSimpli.Name = "rdbSimpli";
            this.rdbSimpli.Size = new System.Drawing.Size(81, 17);
            this.rdbSimpli.TabIndex = 0;
            this.rdbSimpli.TabStop = true;
            this.rdbSimpli.Text = "Simplificada";
            this.rdbSimpli.UseVisualStyleBackColor = true;
            // 
            // txtoper
            // 
            this.txtoper.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtoper.Location = new System.Drawing.Point(107, 228);
            this.txtoper.MaxLength = 4;
            this.txtoper.Name = "txtoper";
            this.txtoper.Size = new System.Drawing.Size(53, 20);
            this.txtoper.TabIndex = 16;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(13, 231);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 13);
            this.label20.TabIndex = 90;
            this.label20.Text = "Operação Excluir:";
            // 
            // txtSaldoCaixa
            // 
            this.txtSaldoCaixa.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoCaixa.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaldoCaixa.Location = new System.Drawing.Point(107, 208);
            this.txtSaldoCaixa.Name = "txtSaldoCaixa";
            this.txtSaldoCaixa.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtSaldoCaixa.Size = new System.Drawing.Size(87, 20);
            this.txtSaldoCaixa.TabIndex = 15;
            this.txtSaldoCaixa.Text = "0,00";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 211);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Saldo de Caixa:";
            // 
            // txtSaldoSicredi
            // 
            this.txtSaldoSicredi.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoSicredi.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaldoSicredi.Location = new System.Drawing.Point(106, 80);
            this.txtSaldoSicredi.Name = "txtSaldoSicredi";
            this.txtSaldoSicredi.NegativeNumber = true;
            this.txtSaldoSicredi.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtSaldoSicredi.Size = new System.Drawing.Size(87, 20);
            this.txtSaldoSicredi.TabIndex = 3;
            this.txtSaldoSicredi.Text = "0,00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Saldo Sicredi:";
            // 
            // txtDtAtual
            // 
            this.txtDtAtual.Location = new System.Drawing.Point(106, 57);
            this.txtDtAtual.Mask = "00/00/0000";
            this.txtDtAtual.Name = "txtDtAtual";
            this.txtDtAtual.Size = new System.Drawing.Size(73, 20);
            this.txtDtAtual.TabIndex = 2;
            this.txtDtAtual.ValidatingType = typeof(System.DateTime);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Data Atual:";
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(106, 37);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(73, 20);
            this.txtDataF.TabIndex = 1;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(106, 17);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(73, 20);
            this.txtDataI.TabIndex = 0;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Data Final:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data Inicial:";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(69, 351);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(100, 23);
            this.btnImprimir.TabIndex = 1;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            this.btnImprimir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnImprimir_KeyDown);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(188, 351);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(100, 23);
            this.btnSair.TabIndex = 2;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(211, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 93;
            this.label6.Text = "Limite:";
            // 
            // txtLimiteSicredi
            // 
            this.txtLimiteSicredi.BackColor = System.Drawing.SystemColors.Window;
            this.txtLimiteSicredi.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtLimiteSicredi.Location = new System.Drawing.Point(251, 80);
            this.txtLimiteSicredi.Name = "txtLimiteSicredi";
            this.txtLimiteSicredi.NegativeNumber = true;
            this.txtLimiteSicredi.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtLimiteSicredi.Size = new System.Drawing.Size(87, 20);
            this.txtLimiteSicredi.TabIndex = 4;
            this.txtLimiteSicredi.Text = "0,00";
            // 
            // txtLimiteBB
            // 
            this.txtLimiteBB.BackColor = System.Drawing.SystemColors.Window;
            this.txtLimiteBB.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtLimiteBB.Location = new System.Drawing.Point(251, 100);
            this.txtLimiteBB.Name = "txtLimiteBB";
            this.txtLimiteBB.NegativeNumber = true;
            this.txtLimiteBB.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtLimiteBB.Size = new System.Drawing.Size(87, 20);
            this.txtLimiteBB.TabIndex = 6;
            this.txtLimiteBB.Text = "0,00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(211, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 97;
            this.label7.Text = "Limite:";
            // 
            // txtSaldoBB
            // 
            this.txtSaldoBB.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoBB.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaldoBB.Location = new System.Drawing.Point(106, 100);
            this.txtSaldoBB.Name = "txtSaldoBB";
            this.txtSaldoBB.NegativeNumber = true;
            this.txtSaldoBB.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtSaldoBB.Size = new System.Drawing.Size(87, 20);
            this.txtSaldoBB.TabIndex = 5;
            this.txtSaldoBB.Text = "0,00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(49, 103);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 95;
            this.label8.Text = "Saldo BB:";
            // 
            // txtLimiteCEF
            // 
            this.txtLimiteCEF.BackColor = System.Drawing.SystemColors.Window;
            this.txtLimiteCEF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtLimiteCEF.Location = new System.Drawing.Point(251, 120);
            this.txtLimiteCEF.Name = "txtLimiteCEF";
            this.txtLimiteCEF.NegativeNumber = true;
            this.txtLimiteCEF.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtLimiteCEF.Size = new System.Drawing.Size(87, 20);
            this.txtLimiteCEF.TabIndex = 8;
            this.txtLimiteCEF.Text = "0,00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(211, 123);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 101;
            this.label9.Text = "Limite:";
            // 
            // txtSaldoCEF
            // 
            this.txtSaldoCEF.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoCEF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaldoCEF.Location = new System.Drawing.Point(106, 120);
            this.txtSaldoCEF.Name = "txtSaldoCEF";
            this.txtSaldoCEF.NegativeNumber = true;
            this.txtSaldoCEF.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtSaldoCEF.Size = new System.Drawing.Size(87, 20);
            this.txtSaldoCEF.TabIndex = 7;
            this.txtSaldoCEF.Text = "0,00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(37, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 13);
            this.label10.TabIndex = 99;
            this.label10.Text = "Saldo Caixa:";
            // 
            // txtLimiteUnicred
            // 
            this.txtLimiteUnicred.BackColor = System.Drawing.SystemColors.Window;
            this.txtLimiteUnicred.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtLimiteUnicred.Location = new System.Drawing.Point(251, 140);
            this.txtLimiteUnicred.Name = "txtLimiteUnicred";
            this.txtLimiteUnicred.NegativeNumber = true;
            this.txtLimiteUnicred.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtLimiteUnicred.Size = new System.Drawing.Size(87, 20);
            this.txtLimiteUnicred.TabIndex = 10;
            this.txtLimiteUnicred.Text = "0,00";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(211, 143);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 13);
            this.label11.TabIndex = 105;
            this.label11.Text = "Limite:";
            // 
            // txtSaldoUnicred
            // 
            this.txtSaldoUnicred.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoUnicred.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaldoUnicred.Location = new System.Drawing.Point(106, 140);
            this.txtSaldoUnicred.Name = "txtSaldoUnicred";
            this.txtSaldoUnicred.NegativeNumber = true;
            this.txtSaldoUnicred.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtSaldoUnicred.Size = new System.Drawing.Size(87, 20);
            this.txtSaldoUnicred.TabIndex = 9;
            this.txtSaldoUnicred.Text = "0,00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(26, 143);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 103;
            this.label12.Text = "Saldo Unicred:";
            // 
            // txtLimiteCresol
            // 
            this.txtLimiteCresol.BackColor = System.Drawing.SystemColors.Window;
            this.txtLimiteCresol.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtLimiteCresol.Location = new System.Drawing.Point(251, 160);
            this.txtLimiteCresol.Name = "txtLimiteCresol";
            this.txtLimiteCresol.NegativeNumber = true;
            this.txtLimiteCresol.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtLimiteCresol.Size = new System.Drawing.Size(87, 20);
            this.txtLimiteCresol.TabIndex = 12;
            this.txtLimiteCresol.Text = "0,00";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(211, 163);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 13);
            this.label13.TabIndex = 109;
            this.label13.Text = "Limite:";
            // 
            // txtSaldoCresol
            // 
            this.txtSaldoCresol.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoCresol.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaldoCresol.Location = new System.Drawing.Point(106, 160);
            this.txtSaldoCresol.Name = "txtSaldoCresol";
            this.txtSaldoCresol.NegativeNumber = true;
            this.txtSaldoCresol.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtSaldoCresol.Size = new System.Drawing.Size(87, 20);
            this.txtSaldoCresol.TabIndex = 11;
            this.txtSaldoCresol.Text = "0,00";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(34, 163);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 13);
            this.label14.TabIndex = 107;
            this.label14.Text = "Saldo Cresol:";
            // 
            // txtLimiteBanrisul
            // 
            this.txtLimiteBanrisul.BackColor = System.Drawing.SystemColors.Window;
            this.txtLimiteBanrisul.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtLimiteBanrisul.Location = new System.Drawing.Point(251, 180);
            this.txtLimiteBanrisul.Name = "txtLimiteBanrisul";
            this.txtLimiteBanrisul.NegativeNumber = true;
            this.txtLimiteBanrisul.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtLimiteBanrisul.Size = new System.Drawing.Size(87, 20);
            this.txtLimiteBanrisul.TabIndex = 14;
            this.txtLimiteBanrisul.Text = "0,00";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(211, 183);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 13);
            this.label15.TabIndex = 113;
            this.label15.Text = "Limite:";
            // 
            // txtSaldoBanrisul
            // 
            this.txtSaldoBanrisul.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoBanrisul.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaldoBanrisul.Location = new System.Drawing.Point(106, 180);
            this.txtSaldoBanrisul.Name = "txtSaldoBanrisul";
            this.txtSaldoBanrisul.NegativeNumber = true;
            this.txtSaldoBanrisul.NegativeNumberColor = System.Drawing.Color.Red;

            this.txtSaldoBanrisul.Size = new System.Drawing.Size(87, 20);
            this.txtSaldoBanrisul.TabIndex = 13;
            this.txtSaldoBanrisul.Text = "0,00";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(26, 183);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 13);
            this.label16.TabIndex = 111;
            this.label16.Text = "Saldo Banrisul:";
            // 
            // Cons_FluxoCaixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 386);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.gbDados);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cons_FluxoCaixa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Fluxo de caixa  -  Cons_FluxoCaixa";
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
