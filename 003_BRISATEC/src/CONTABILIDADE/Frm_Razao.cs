/*
 * Gathers ledger rows for a range of accounts and dates and passes them to the report viewer. The
 * constructor loads the company record and the cost-centre lists for the two combos. The Leave
 * handlers and the search pictures keep each account's code, name and reduced-code boxes in step,
 * and btnGerar_Click reads those boxes. For each listed account, btnGerar_Click builds a header
 * row followed by that account's movements, each carrying a running balance. The Auxiliar choice
 * runs a second pass whose rows are appended to the same list. The connection string con and
 * objEmpresa are kept from construction and reused by every lookup and by the report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRISATEC.PESQUISAS;
using CLASSE;
using NEGOCIO;
using BRISATEC.TELA_RELATORIO;

namespace BRISATEC.CONTABILIDADE
{
    public partial class Frm_Razao : Form
    {
        /// <summary>
        /// Connection string received by the constructor and passed unchanged to every business
        /// call, error log and child form.
        /// </summary>
        private String con;
        /// <summary>
        /// Company record loaded once in the constructor and passed to the report viewer; it stays
        /// null if the lookup failed.
        /// </summary>
        private CL_Empresa objEmpresa;
        private List<CL_Centrocustos> objListCentroCusto;
        /// <summary>
        /// Separate copy of the cost-centre list for cmbCentro2. If both combos were bound to one
        /// list, they would share a position through the form's BindingContext, so choosing in one
        /// would move the other.
        /// </summary>
        private List<CL_Centrocustos> objListCentroCusto2;

        public Frm_Razao(String con)
        {
            try
            {
                this.con = con;
                // On failure the message appears before the form exists. The handler added to Load
                // closes the form as soon as it is shown, while construction still goes on to
                // build the controls.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Load += (s, ev) => this.Close();
                }
                InitializeComponent();

                // The empty second argument is passed as is to the listing call; a null result
                // means the list could not be read.
                objListCentroCusto = new NG_Centrocustos().listar(con,"");
               
                if (objListCentroCusto != null)
                {
                    // Adds a blank entry with id 0, selected by default, so "no cost centre" is a
                    // choice. btnGerar_Click reads 0 from a combo left on this entry.
                    objListCentroCusto.Add(new CL_Centrocustos { c_id = 0, c_nome = "" });
                    cmbCentro.DataSource = objListCentroCusto;
                    cmbCentro.SelectedValue = 0;
                    objListCentroCusto2 = new List<CL_Centrocustos>();
                    // Copies each item into a new object, including the blank id-0 entry, so the
                    // two combos hold equal but distinct lists.
                    foreach (CL_Centrocustos r in objListCentroCusto)
                    {
                        objListCentroCusto2.Add(new CL_Centrocustos { c_id = r.c_id, c_nome = r.c_nome });
                    }
                    cmbCentro2.DataSource = objListCentroCusto2;
                    cmbCentro2.SelectedValue = 0;
                }
                else
                {
                    MessageBox.Show("Não foi possível listar os centros de custos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex) { NG_Funcoes.gravaErro(ex.ToString(), con); MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void Frm_Razao_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so this sees Enter before the focused control.
            // Enter moves focus forward in tab order, Shift+Enter moves it back, and the key is
            // suppressed so it is not typed into the control.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnPesqI_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Conctb objConctb = new CL_Conctb();
                Frm_PesqConctb objFrmPesquisa = new Frm_PesqConctb(con);
                // The dialog is modal; its conctb property is read after it closes and is null
                // when nothing was picked.
                objFrmPesquisa.ShowDialog();
                objConctb = objFrmPesquisa.conctb;
                if (objConctb != null)
                {
                    // Only the code and name are filled; txtCodRedI is left as it was, because
                    // setting Text does not raise txtCtaI_Leave.
                    txtCtaI.Text = objConctb.con_cod;
                    txtNomeCtaI.Text = objConctb.con_nome;
                }
                else
                {
                    txtCtaI.Text = "";
                    txtNomeCtaI.Text = "";
                }
            }
            catch (Exception ex) { NG_Funcoes.gravaErro(ex.ToString(), con); MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void btnPesqF_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Conctb objConctb = new CL_Conctb();
                Frm_PesqConctb objFrmPesquisa = new Frm_PesqConctb(con);
                objFrmPesquisa.ShowDialog();
                objConctb = objFrmPesquisa.conctb;
                if (objConctb != null)
                {
                    txtCtaF.Text = objConctb.con_cod;
                    txtNomeCtaF.Text = objConctb.con_nome;
                }
                else
                {
                    txtCtaF.Text = "";
                    txtNomeCtaF.Text = "";
                }
            }
            catch (Exception ex) { NG_Funcoes.gravaErro(ex.ToString(), con); MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void txtCtaI_Leave(object sender, EventArgs e)
        {
            try
            {
                // Looks the typed code up with an empty mode argument. On a match, the box is
                // rewritten with the stored code and the name and reduced code are filled. An
                // unknown code clears all three boxes.
                if (txtCtaI.Text != "")
                {
                    CL_Conctb objConctb = new CL_Conctb();
                    objConctb = new NG_Conctb().buscaConctb(txtCtaI.Text, "", con);
                    if (objConctb != null)
                    {
                        txtCtaI.Text = objConctb.con_cod;
                        txtNomeCtaI.Text = objConctb.con_nome;
                        // Also copies the start account into txtCtaF as the default end of the
                        // range, so a single account can be reported by filling only the start.
                        txtCtaF.Text = objConctb.con_cod;
                        txtCodRedI.Text = objConctb.con_reduz.ToString();
                    }
                    else
                    {
                        txtCtaI.Text = "";
                        txtNomeCtaI.Text = "";
                        txtCodRedI.Text = "";
                    }
                }
                else
                {
                    txtNomeCtaI.Text = "";
                    txtCodRedI.Text = "";
                }
            }
            catch (Exception ex) { NG_Funcoes.gravaErro(ex.ToString(), con); MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void txtCtaF_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same lookup as txtCtaI_Leave for the end of the range, but nothing is copied
                // into the start fields.
                if (txtCtaF.Text != "")
                {
                    CL_Conctb objConctb = new CL_Conctb();
                    objConctb = new NG_Conctb().buscaConctb(txtCtaF.Text, "", con);
                    if (objConctb != null)
                    {
                        txtCtaF.Text = objConctb.con_cod;
                        txtNomeCtaF.Text = objConctb.con_nome;
                        txtCodRedF.Text = objConctb.con_reduz.ToString();
                    }
                    else
                    {
                        txtCtaF.Text = "";
                        txtNomeCtaF.Text = "";
                        txtCodRedF.Text = "";
                    }
                }
                else
                {
                    txtNomeCtaF.Text = "";
                    txtCodRedF.Text = "";
                }
            }
            catch (Exception ex) { NG_Funcoes.gravaErro(ex.ToString(), con); MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnGerar_Click(object sender, EventArgs e)
        {
            try
            {
                // A mask with nothing typed still holds the slashes, so stripping them and
                // trimming tells whether a date was entered. Missing bounds fall back to fixed
                // wide dates, leaving that side of the range open.
                DateTime dataInicial = (txtDataI.Text.Replace("/", "").Trim() != "") ? Convert.ToDateTime(txtDataI.Text) : Convert.ToDateTime("01/01/1900");
                DateTime dataFinal = (txtDataF.Text.Replace("/", "").Trim() != "") ? Convert.ToDateTime(txtDataF.Text) : Convert.ToDateTime("31/12/2099");
                // 0 here is the blank entry added in the constructor; it also decides below
                // whether the account's own balance is folded into the opening balance.
                int cCod = Convert.ToInt32(cmbCentro.SelectedValue);
                int cCod2 = Convert.ToInt32(cmbCentro2.SelectedValue);
                Double vlTotal = 0;

                List<CL_Movim> objListMovim = new List<CL_Movim>();

                // The typed range bounds are passed trimmed, and an empty bound is passed as an
                // empty string. A null result skips the whole standard pass without a message.
                List<CL_Conctb> tempListConctb = new NG_Conctb().listar("S", "2", txtCtaI.Text.Trim(), txtCtaF.Text.Trim(), "", "T","", con);


                if (tempListConctb != null)
                {
                    foreach (CL_Conctb c in tempListConctb)
                    {
                        // Fetches the account's movements for the date range and both cost
                        // centres. A null list skips the account silently.
                        List<CL_Movim> objListMov = new NG_Movim().geraRazao(c.con_cod, dataInicial, dataFinal, cCod, cCod2, con);
                        if (objListMov != null)
                        {
                            if (objListMov.Count > 0)
                            {
                                Double saldo = NG_Movim.calculaSaldoInicial(c.con_cod, dataInicial, cCod, cCod2, con);
                                // An opening balance of exactly -1.001 is treated as a failure: a
                                // warning is shown and the account gets no rows.
                                if(saldo != -1.001)
                                {
                                    if (cCod == 0)
                                    {
                                        // When no cost centre is chosen, the account's stored
                                        // balance con_saldo is added to the computed opening
                                        // balance. With a centre chosen, only the computed value
                                        // is used.
                                        saldo += c.con_saldo;
                                    }
                                    // Header row for the account: mv_data carries the account
                                    // code, mv_hist1 the name and mv_valor the opening balance,
                                    // with mv_lcto and mv_arquiva set to 0.
                                    objListMovim.Add(new CL_Movim { mv_data = c.con_cod, mv_lcto = 0, mv_arquiva = 0, mv_valor = saldo, mv_hist1 = c.con_nome });
                                    foreach (CL_Movim r in objListMov)
                                    {
                                        // Any type other than "C" is handled as a debit. Each
                                        // movement keeps its amount in mv_credito or mv_debito,
                                        // and mv_valor is overwritten with the running balance.
                                        // For example, opening 100, a debit of 50 gives 150, then
                                        // a credit of 30 gives 120.
                                        if (r.mv_tipo == "C")
                                        {
                                            r.mv_credito = r.mv_valor;
                                            saldo -= r.mv_credito;
                                            r.mv_valor = saldo;
                                        }
                                        else
                                        {
                                            r.mv_debito = r.mv_valor;
                                            saldo += r.mv_debito;
                                            r.mv_valor = saldo;
                                        }
                                        objListMovim.Add(r);
                                    }
                                    // Each account's closing balance is added, so after the loop it
                                    // holds the sum of the closing balances of the accounts with
                                    // entries. The standard layout passes 0 instead.
                                    vlTotal += saldo;
                                }
                                else
                                {
                                    MessageBox.Show("Erro ao Calcular o Saldo Inicial", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else if (c.con_saldo > 0 || txtZerada.Text == "S") //só trago as contas com saldo na óptica de D - C
                            {
                                objListMovim.Add(new CL_Movim { mv_data = c.con_cod, mv_lcto = 0, mv_arquiva = 0, mv_valor = 0, mv_hist1 = c.con_nome });
                            }
                        }
                    }
                }
                #region Razão Auxiliar
                if (rdbAuxiliar.Checked)
                {
                    // Second listing for the auxiliary layout: every "11201" in both range bounds
                    // is replaced by "11301" before listing. The same per-account steps then run,
                    // and their rows are appended after the standard rows.
                    tempListConctb = new NG_Conctb().listar("S", "2", txtCtaI.Text.Trim().Replace("11201", "11301"), txtCtaF.Text.Trim().Replace("11201", "11301"), "", "T","", con);
                    if (tempListConctb != null)
                    {
                        foreach (CL_Conctb c in tempListConctb)
                        {
                            List<CL_Movim> objListMov = new NG_Movim().geraRazao(c.con_cod, dataInicial, dataFinal, cCod, cCod2, con);
                            if (objListMov != null)
                            {
                                if (objListMov.Count > 0)
                                {
                                    Double saldo = NG_Movim.calculaSaldoInicial(c.con_cod, dataInicial, cCod, cCod2, con);
                                    if (saldo != -1.001)
                                    {
                                        if (cCod == 0)
                                        {
                                            saldo += c.con_saldo;
                                        }
                                        objListMovim.Add(new CL_Movim { mv_data = c.con_cod, mv_lcto = 0, mv_arquiva = 0, mv_valor = saldo, mv_hist1 = c.con_nome });
                                        foreach (CL_Movim r in objListMov)
                                        {
                                            if (r.mv_tipo == "C")
                                            {
                                                r.mv_credito = r.mv_valor;
                                                saldo -= r.mv_credito;
                                                r.mv_valor = saldo;
                                            }
                                            else
                                            {
                                                r.mv_debito = r.mv_valor;
                                                saldo += r.mv_debito;
                                                r.mv_valor = saldo;
                                            }
                                            objListMovim.Add(r);
                                        }
                                        // Adds the auxiliary accounts' closing balances to the
                                        // total already summed in the standard pass, so the "R2"
                                        // report receives one figure covering both passes.
                                        vlTotal += saldo;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Erro ao Calcular o Saldo Inicial", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                else if (c.con_saldo > 0 || txtZerada.Text == "S") //só trago as contas com saldo na óptica de D - C
                                {
                                    objListMovim.Add(new CL_Movim { mv_data = c.con_cod, mv_lcto = 0, mv_arquiva = 0, mv_valor = 0, mv_hist1 = c.con_nome });
                                }
                            }
                        }
                    }
                    // If no rows were collected, no report is shown and no message is given.
                    if (objListMovim != null && objListMovim.Count > 0)
                    {
                        Frm_ExibeRelatorio f2 = new Frm_ExibeRelatorio(con);
                        f2.ShowDialog(objListMovim, dataInicial.ToShortDateString() + " a " + dataFinal.ToShortDateString(), objEmpresa, "R2", vlTotal);
                    }
                }
                #endregion
                else //Padrão
                {
                    if (objListMovim != null && objListMovim.Count > 0)
                    {
                        Frm_ExibeRelatorio f2 = new Frm_ExibeRelatorio(con);
                        f2.ShowDialog(objListMovim, dataInicial.ToShortDateString() + " a " + dataFinal.ToShortDateString(), objEmpresa, "R",0);
                    }
                }
            }
            catch (Exception ex) { NG_Funcoes.gravaErro(ex.ToString(), con); MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }

        }

        private void txtCodRedI_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCodRedI.Text != "")
                {
                    CL_Conctb objConctb = new CL_Conctb();
                    // Lookup by reduced code using the "REDUZIDO" mode; on a match only txtCtaI
                    // and its name are set. Unlike txtCtaI_Leave, it does not copy the code into
                    // the end of the range.
                    objConctb = new NG_Conctb().buscaConctb(txtCodRedI.Text, "REDUZIDO", con);
                    if (objConctb != null)
                    {
                        txtCtaI.Text = objConctb.con_cod;
                        txtNomeCtaI.Text = objConctb.con_nome;
                    }
                    else
                    {
                        txtCtaI.Text = "";
                        txtNomeCtaI.Text = "";
                        txtCodRedI.Text = "";
                    }
                }
                else
                {
                    // Clearing the reduced code also clears the account code, so the start of the
                    // range becomes empty for btnGerar_Click.
                    txtNomeCtaI.Text = "";
                    txtCtaI.Text = "";
                }
            }
            catch (Exception ex) { NG_Funcoes.gravaErro(ex.ToString(), con); MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void txtCodRedF_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCodRedF.Text != "")
                {
                    CL_Conctb objConctb = new CL_Conctb();
                    // Same reduced-code lookup as txtCodRedI_Leave, applied to the end of the
                    // range. An unknown value clears the code, name and reduced-code boxes.
                    objConctb = new NG_Conctb().buscaConctb(txtCodRedF.Text, "REDUZIDO", con);
                    if (objConctb != null)
                    {
                        txtCtaF.Text = objConctb.con_cod;
                        txtNomeCtaF.Text = objConctb.con_nome;
                    }
                    else
                    {
                        txtCtaF.Text = "";
                        txtNomeCtaF.Text = "";
                        txtCodRedF.Text = "";
                    }
                }
                else
                {
                    txtNomeCtaF.Text = "";
                    txtCtaF.Text = "";
                }
            }
            catch (Exception ex) { NG_Funcoes.gravaErro(ex.ToString(), con); MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
    }
}
