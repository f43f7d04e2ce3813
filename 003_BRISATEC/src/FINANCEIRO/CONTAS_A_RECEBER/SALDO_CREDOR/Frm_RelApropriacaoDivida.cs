/*
 * Builds a report of debit entries linked to credit balances for one client and period, optionally
 * gathering them from every branch database as well. The constructor loads the company and the
 * branch list; if the company cannot be found, the form closes as soon as it loads. The Consulta
 * click queries the current database, then, when "Todas" is checked, each branch database in turn.
 * It collects all rows into one list for Frm_ExibeRelatorio. The Enter key moves focus between
 * fields like Tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NumericBox;
using CLASSE;
using NEGOCIO;
using BRISATEC.TELA_RELATORIO;


namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR
{
    public partial class Frm_RelApropriacaoDivida : Form
    {
        /// <summary>
        /// Connection string passed in, used for the current database's queries and for error
        /// logging.
        /// </summary>
        string con;
        /// <summary>
        /// Branches from the current database, plus an extra code-0 entry; stays null if listing
        /// failed.
        /// </summary>
        List<CL_Filial> objListFilial;
        CL_Empresa objEmpresa;

        public Frm_RelApropriacaoDivida(string con)
        {
            try 
            {
                this.InitializeComponent();
                this.con = con;
                this.objEmpresa = new NG_Empresa().buscaEmpresa(this.con);
                if (this.objEmpresa != null)
                {
                    this.objListFilial = new NG_Filial().listar(this.con);
                    if (this.objListFilial != null)
                    {
                        // This code-0 entry is never queried, because the branch loop in the click
                        // handler only handles codes above zero.
                        this.objListFilial.Add(new CL_Filial() { f_codigo = 0, f_nome = "EMPRESA ATUAL" });
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível listar as filiais", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Closing is deferred to the Load event, so the form closes right after it is
                    // shown instead of from inside the constructor.
                    Load += (s, ev) => Close();
                }
            }
            catch (Exception erro) 
            {
                NG_Funcoes.gravaErro(erro.ToString(), this.con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region # TRATA ENTER #

        #region void Frm_RelApropriacaoDivida_KeyDown(object sender, KeyEventArgs e) ###
        private void Frm_RelApropriacaoDivida_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Enter before the focused control. Enter then moves
            // focus forward, and Shift+Enter moves it backward, wrapping at the ends.
            if (e.KeyCode == (Keys.Return))
            {
                e.Handled = true;
                // Suppressing the key press keeps the focused control from also receiving Enter.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
        #endregion
        #endregion

        #region # DADOS FILTRADOS #

        #region void btnConsulta_Click(object sender, EventArgs e) ###
        private void btnConsulta_Click(object sender, EventArgs e)
        {
            try 
            {
                List<CL_Movduprec> listSaldoDevedor = new List<CL_Movduprec>();

                // Thousand separators are stripped before parsing, so "1.234" gives 1234. The box
                // defaults to "0", which is passed as the client filter.
                int f_cliente = Convert.ToInt32(txtParticipI.Text.Replace(".", ""));
                // The masked text is parsed with the current culture.
                DateTime data_I = Convert.ToDateTime(this.txtDataI.Text);
                DateTime data_F = Convert.ToDateTime(this.txtDataF.Text);

                // PEGAR O SALDO CREDOR DE ACORDO COM O PERIODO PESQUISADO //
                List<CL_MovCreditos> listSaldoCredor = new NG_MovCreditos().listar(f_cliente, 0, "C", 0, "ABATER", data_I, data_F, "", this.con);
                if (listSaldoCredor != null)
                {
                    foreach (CL_MovCreditos objSaldoCredor in listSaldoCredor)
                    {
                        // For each credit, the debits linked to it by cr_id, restricted to the
                        // same client code (from and to both f_cliente) and the same period.
                        List<CL_Movduprec> objSaldoDevedor = new NG_Movduprec().listar(0, 0, 0, data_I, data_F, f_cliente, f_cliente, "TODOS", 0, 0, objSaldoCredor.cr_id, this.con);
                        if (objSaldoDevedor != null)
                        {
                            foreach (CL_Movduprec objMovduprec in objSaldoDevedor)
                            {
                                // Each debit row carries the credit's value and the company name,
                                // so the report can show them beside the debit.
                                objMovduprec.mr_vlrnota = objSaldoCredor.cr_valor;
                                objMovduprec.mr_nomefil = this.objEmpresa.emp_nome;
                            }
                            listSaldoDevedor.AddRange(objSaldoDevedor);
                        }
                    }
                }

                if (rdbFilialTodas.Checked)
                {
                    string cgcCpfCred = "";

                    // PEGAR O CPF E CNPJ DO CLIENTE PARA FILTRAR NAS OUTRAS FILIAIS //
                    if (f_cliente != 0)
                    {
                        // The other branch queries filter by this document number instead of the
                        // client code. It stays empty when the client is 0 or the lookup fails.
                        CL_Particip objParticip = new NG_Particip().buscaParticip(f_cliente.ToString(), this.con);
                        if (objParticip != null)
                        {
                            cgcCpfCred = objParticip.p_cgc;
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível buscar os dados do cliente", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    foreach (CL_Filial objFilial in objListFilial)
                    {
                        if (objFilial.f_codigo > 0)
                        {
                            // Branch connection built from its host, port, user, password and
                            // database joined by '*', then passed through MD5Crypt.Criptografar
                            // before use.
                            string string_con = objFilial.f_host + "*" + objFilial.f_porta + "*" + objFilial.f_user + "*" + objFilial.f_senhadb + "*" + objFilial.f_bd;
                            string_con = MD5Crypt.Criptografar(string_con);

                            // PEGAR O SALDO CREDOR DE ACORDO COM O PERIODO PESQUISADO //
                            listSaldoCredor = new NG_MovCreditos().listar(0, 0, "C", 0, "ABATER", data_I, data_F, cgcCpfCred, string_con);
                            if (listSaldoCredor != null)
                            {
                                foreach (CL_MovCreditos objSaldoCredor in listSaldoCredor)
                                {
                                    // Here the debit query has no client limit (0, 0); only the
                                    // credit's cr_id ties the rows to the client.
                                    List<CL_Movduprec> objSaldoDevedor = new NG_Movduprec().listar(0, 0, 0, data_I, data_F, 0, 0, "TODOS", 0, 0, objSaldoCredor.cr_id, string_con);
                                    if (objSaldoDevedor != null)
                                    {
                                        foreach (CL_Movduprec objMovduprec in objSaldoDevedor)
                                        {
                                            objMovduprec.mr_vlrnota = objSaldoCredor.cr_valor;
                                            objMovduprec.mr_nomefil = objFilial.f_nome;
                                            // Rows are tagged with the branch code and name so the
                                            // report can tell branches apart.
                                            objMovduprec.mr_filial = objFilial.f_codigo;
                                        }
                                        listSaldoDevedor.AddRange(objSaldoDevedor);
                                    }
                                }
                            }
                        }
                    }
                }

                // The report receives rows from the current database and any branches, with the
                // company and the period.
                Frm_ExibeRelatorio visualiza = new Frm_ExibeRelatorio(this.con);
                visualiza.ShowDialog(listSaldoDevedor, this.objEmpresa, data_I, data_F);
            }
            catch (Exception erro)
            {
                // Any failure, including an unparsable date or client code, is logged through the
                // current connection and shown in full.
                NG_Funcoes.gravaErro(erro.ToString(), this.con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
    }
}
