/*
 * A maintenance dialog that runs one of four batch jobs, chosen in the combo box, against the
 * database reached through con. The constructor loads the company record once. The two
 * ledger-account jobs list every participant, build accounts for each one that qualifies, and pass
 * them with an UPDATE statement to NG_Conctb.verificaConctbParticip. The version job compares the
 * stored version with the running assembly's version and opens the update dialog when the stored
 * one is older. Each job catches its own exceptions, logs them through gravaErro and shows them.
 * The participant clean-up job leaves the form open; the other jobs close it when they finish
 * normally.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.OUTROS
{
    public partial class Frm_FuncoesDorlanex : Form
    {
        /// <summary>
        /// Connection value passed unchanged to every NEGOCIO call, including error logging.
        /// </summary>
        private string con;
        /// <summary>
        /// Only u_email is read here; it is stamped as con_dalbetor on every account these jobs
        /// build.
        /// </summary>
        private CLASSE.CL_Dalbetor objDalbetor;
        /// <summary>
        /// Loaded once in the constructor. criaContasContabeis uses its emp_forpro and emp_clipro
        /// as account-code prefixes.
        /// </summary>
        private CLASSE.CL_Empresa objEmpresa;

        /// <summary>
        /// The company lookup runs before any job can start, so the jobs can rely on objEmpresa
        /// being set.
        /// </summary>
        public Frm_FuncoesDorlanex(string con, CLASSE.CL_Dalbetor objDalbetor)
        {
            this.con = con;
            InitializeComponent();
            this.objDalbetor = objDalbetor;
            objEmpresa = new NEGOCIO.NG_Empresa().buscaEmpresa(con);
            if (objEmpresa == null)
            {
                MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On a failed lookup the error is shown at once, but the form closes from its Load
                // event. ShowDialog then returns before the user can reach Confirma with a null
                // objEmpresa.
                this.Load += (s, ev) => this.Close();
            }
        }

        /// <summary>
        /// Dispatches on the exact item text, which must match the strings the designer adds to
        /// cmbTipo. With nothing selected, SelectedItem is null and ToString throws; the catch
        /// below logs and shows that.
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbTipo.SelectedItem.ToString() == "ATUALIZA VERSAO")
                    atualizaVersao();
                else if (cmbTipo.SelectedItem.ToString() == "RETIRA CARACTER ESPECIAL PARTICIP")
                    acertaParticip();
                else if (cmbTipo.SelectedItem.ToString() == "CRIAR CONTAS CONTABEIS")
                    criaContasContabeis();
                else if (cmbTipo.SelectedItem.ToString() == "CRIAR CONTAS ADIANTAMENTO CLIENTES")
                    criaContasContabeisAdiantamento();
            }
            catch (Exception ex)
            {
                // The error is logged before the blocking message box, so the log entry exists
                // even if the user never dismisses it.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds one customer-advance account for each participant flagged as a client and stores
        /// its code in particip.p_ctaadia. Participants that are not clients are skipped without
        /// any write.
        /// </summary>
        private void criaContasContabeisAdiantamento()
        {
            try
            {
                // Supplies the running reduced-code counter (emp_reduz) and the parent-code length
                // (emp_grau4) used for every account built below.
                CLASSE.CL_Empctb objEmpctb = new NEGOCIO.NG_Empctb().buscaEmpctb(con);
                if (objEmpctb != null)
                {
                    // A null list means the listing failed. An empty list simply closes the form
                    // with nothing written.
                    List<CLASSE.CL_Particip> lista = new NEGOCIO.NG_Particip().listar("", con, "", 0, 0);
                    if (lista != null)
                    {
                        foreach (var item in lista)
                        {
                            // Flags whether this participant produced an account. Only then is the
                            // UPDATE sent.
                            string insere = "N";
                            CLASSE.CL_Conctb objConctbDeb = null;
                            if (item.p_cliente == "S")
                            {
                                objConctbDeb = new CLASSE.CL_Conctb();
                                // The code is the fixed prefix plus the participant code padded to
                                // five digits. For example, p_clicod 42 gives "1130100042".
                                objConctbDeb.con_cod = "11301" + item.p_clicod.ToString("00000");
                                item.p_ctadeb = objConctbDeb.con_cod;
                                // The prefix goes onto the in-memory list item, so the truncation
                                // below counts it. A 75-character name becomes 84 characters and
                                // is cut to its first 70.
                                item.p_nome = "ADIANT. - " + item.p_nome;
                                objConctbDeb.con_nome = item.p_nome.Length <= 70 ? item.p_nome : item.p_nome.Substring(0, 70);
                                objConctbDeb.con_tipo = "S";
                                objConctbDeb.con_grau = 5;
                                // Takes the current counter value and then advances it. Accounts
                                // built in one run get consecutive reduced codes, such as 500,
                                // 501, 502.
                                objConctbDeb.con_reduz = objEmpctb.emp_reduz;
                                objEmpctb.emp_reduz++; ;
                                objConctbDeb.con_dalbetor = objDalbetor.u_email;
                                objConctbDeb.con_visext = "N";
                                // The parent code is the first emp_grau4 characters of the new
                                // code; with emp_grau4 = 5, "1130100042" gives "11301". If
                                // emp_grau4 exceeds the code length, Substring throws and the
                                // catch ends the whole run.
                                objConctbDeb.con_cant = objConctbDeb.con_cod.Substring(0, objEmpctb.emp_grau4);
                                insere = "S";
                            }
                            // Single quotes are doubled and a null code becomes an empty string.
                            // The advance column takes p_ctadeb, which was just set to the new
                            // code for this client.
                            string sql = "UPDATE particip SET p_ctaadia='" + (item.p_ctadeb ?? "").Replace("'", "''") + "' WHERE p_cod=" + item.p_clicod;
                            if (insere == "S")
                            {
                                // No credit account is passed, only the advance one with its
                                // UPDATE. Any reply other than "OK" is an error text; it is shown
                                // and the loop moves on to the next participant.
                                string mensagem = NEGOCIO.NG_Conctb.verificaConctbParticip(null, objConctbDeb, sql, con);
                                if (mensagem != "OK")
                                {
                                    MessageBox.Show("Não foi possível gravar os dados da contabilidade do participante: " + item.p_clicod + "\nErro: " + mensagem, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        // Reached after every participant has been tried, even if some of them
                        // failed.
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível listar os participantes", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da contabilidade", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds up to two accounts per participant: a credit account if it is a supplier or
        /// carrier, and a debit account if it is a client. A participant that is both gets two
        /// consecutive reduced codes.
        /// </summary>
        private void criaContasContabeis()
        {
            try
            {
                CLASSE.CL_Empctb objEmpctb = new NEGOCIO.NG_Empctb().buscaEmpctb(con);
                if (objEmpctb != null)
                {
                    List<CLASSE.CL_Particip> lista = new NEGOCIO.NG_Particip().listar("", con, "", 0, 0);
                    if (lista != null)
                    {
                        foreach (var item in lista)
                        {
                            string insere = "N";
                            CLASSE.CL_Conctb objConctbCred = null;
                            // Either flag set to "S" qualifies for the credit account; both
                            // together still build only one.
                            if ( item.p_fornec == "S" || item.p_transp == "S")
                            {
                                objConctbCred = new CLASSE.CL_Conctb();
                                // The supplier prefix comes from the company record. With
                                // emp_forpro "2110" and p_clicod 7, the code is "211000007".
                                objConctbCred.con_cod = objEmpresa.emp_forpro + item.p_clicod.ToString("00000");
                                item.p_ctacre = objConctbCred.con_cod;
                                objConctbCred.con_nome = item.p_nome.Length <= 70 ? item.p_nome : item.p_nome.Substring(0, 70);
                                objConctbCred.con_tipo = "S";
                                objConctbCred.con_grau = 5;
                                // Shares the counter with the debit account below, so credit
                                // always takes the lower number when both are built.
                                objConctbCred.con_reduz = objEmpctb.emp_reduz;
                                objEmpctb.emp_reduz++; ;
                                objConctbCred.con_dalbetor = objDalbetor.u_email;
                                objConctbCred.con_visext = "N";
                                objConctbCred.con_cant = objConctbCred.con_cod.Substring(0, objEmpctb.emp_grau4);
                                insere = "S";
                            }

                            CLASSE.CL_Conctb objConctbDeb = null;
                            if (item.p_cliente == "S")
                            {
                                objConctbDeb = new CLASSE.CL_Conctb();
                                // Client accounts use emp_clipro the same way, for example "1120"
                                // with p_clicod 7 gives "112000007".
                                objConctbDeb.con_cod = objEmpresa.emp_clipro + item.p_clicod.ToString("00000");
                                item.p_ctadeb = objConctbDeb.con_cod;
                                objConctbDeb.con_nome = item.p_nome.Length <= 70 ? item.p_nome : item.p_nome.Substring(0, 70); 
                                objConctbDeb.con_tipo = "S";
                                objConctbDeb.con_grau = 5;
                                objConctbDeb.con_reduz = objEmpctb.emp_reduz;
                                objEmpctb.emp_reduz++; ;
                                objConctbDeb.con_dalbetor = objDalbetor.u_email;
                                objConctbDeb.con_visext = "N";
                                objConctbDeb.con_cant = objConctbDeb.con_cod.Substring(0, objEmpctb.emp_grau4);
                                insere = "S";
                            }
                            // Both columns are always written. When only one account was built,
                            // the other column is rewritten with the value already loaded into the
                            // item, or with an empty string if that value is null.
                            string sql = "UPDATE particip SET p_ctacre='" + (item.p_ctacre ?? "").Replace("'", "''") + "', p_ctadeb='" + (item.p_ctadeb ?? "").Replace("'", "''") + "' WHERE p_cod=" + item.p_clicod;
                            if (insere == "S")
                            {
                                // Either account object may be null here, but not both, because
                                // insere is "S" only after at least one was built.
                                string mensagem = NEGOCIO.NG_Conctb.verificaConctbParticip(objConctbCred, objConctbDeb, sql, con);
                                if (mensagem != "OK")
                                {
                                    MessageBox.Show("Não foi possível gravar os dados da contabilidade do participante: " + item.p_clicod + "\nErro: " + mensagem , "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }  
                        }
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível listar os participantes", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da contabilidade", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only a stored version that begins with "FAT" is checked. A version that is shorter than
        /// 3 characters or has another prefix closes the form with no message, and an empty result
        /// is treated as a failed lookup.
        /// </summary>
        private void atualizaVersao()
        {
            try
            {
                string versao = NEGOCIO.NG_Empresa.buscaVersao(con);
                if (versao != "")
                {
                    if (versao.Length >= 3)
                    {
                        if (versao.Substring(0, 3) == "FAT")
                        {
                            string versaoNova = "FAT " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                            versaoNova = versaoNova.Substring(0, (versaoNova.Length - 2));
                            if (versaoNova != "")
                            {
                                // Versions compare numerically part by part, so "FAT 1.9.0" sorts
                                // before "FAT 1.10.0". The update dialog opens only when the stored
                                // version sorts before the running one.
                                if (comparaVersao(versao, versaoNova) < 0)
                                {
                                    // Receives the connection and the stored (older) version.
                                    SERVICOS.Frm_AtualizaVersao frm = new BRISATEC.SERVICOS.Frm_AtualizaVersao();
                                    frm.ShowDialog(con, versao);
                                }
                                else
                                {
                                    MessageBox.Show("Sistema atualizado.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível verificar se há atualização disponível do sistema", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    // Closes on every branch once a non-empty version was read, including after
                    // the update dialog returns.
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns a negative, zero or positive number, like CompareTo. Both strings need at least
        /// 3 characters, which atualizaVersao ensures before calling. The first three characters
        /// (the prefix) are dropped, spaces are trimmed, and the rest is split on dots.
        /// </summary>
        private static int comparaVersao(string a, string b)
        {
            string[] pa = a.Substring(3).Trim().Split('.');
            string[] pb = b.Substring(3).Trim().Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                // A missing part counts as "0", so "FAT 1.2" and "FAT 1.2.0" compare equal.
                string sa = i < pa.Length ? pa[i].Trim() : "0";
                string sb = i < pb.Length ? pb[i].Trim() : "0";
                int na, nb;
                // When both parts are integers they compare by value, so 9 against 10 returns
                // negative. If either part is not a number, the raw text is compared instead, as
                // with "1a" against "1b".
                if (int.TryParse(sa, out na) && int.TryParse(sb, out nb))
                {
                    if (na != nb)
                        return na.CompareTo(nb);
                }
                else if (sa != sb)
                    return sa.CompareTo(sb);
            }
            return 0;
        }

        /// <summary>
        /// Runs each text field of every participant through acertaString and writes the whole
        /// record back through alteraParticip. A null list makes the foreach throw, which the catch
        /// logs.
        /// </summary>
        private void acertaParticip()
        {
            try
            {
                List<CLASSE.CL_Particip> lista = new NEGOCIO.NG_Particip().listar("", con, "", 0, 0);
                foreach (var item in lista)
                {
                    item.p_nome = NEGOCIO.NG_Funcoes.acertaString(item.p_nome);
                    item.p_cliente = NEGOCIO.NG_Funcoes.acertaString(item.p_cliente);
                    item.p_fornec = NEGOCIO.NG_Funcoes.acertaString(item.p_fornec);
                    item.p_transp = NEGOCIO.NG_Funcoes.acertaString(item.p_transp);
                    item.p_comend = NEGOCIO.NG_Funcoes.acertaString(item.p_comend);
                    item.p_idecli = NEGOCIO.NG_Funcoes.acertaString(item.p_idecli);
                    item.p_ende = NEGOCIO.NG_Funcoes.acertaString(item.p_ende);
                    item.p_cida = NEGOCIO.NG_Funcoes.acertaString(item.p_cida);
                    // An empty state becomes "RS" before cleaning. A null state is not equal to
                    // "", so it goes to acertaString unchanged.
                    item.p_est = NEGOCIO.NG_Funcoes.acertaString((item.p_est == "" ? "RS" : item.p_est)); 
                    item.p_cep = NEGOCIO.NG_Funcoes.acertaString(item.p_cep);
                    item.p_fone = NEGOCIO.NG_Funcoes.acertaString(item.p_fone);
                    item.p_info1 = NEGOCIO.NG_Funcoes.acertaString(item.p_info1);
                    item.p_info2 = NEGOCIO.NG_Funcoes.acertaString(item.p_info2);
                    item.p_info3 = NEGOCIO.NG_Funcoes.acertaString(item.p_info3);
                    item.p_cgc = NEGOCIO.NG_Funcoes.acertaString(item.p_cgc);
                    item.p_iest = NEGOCIO.NG_Funcoes.acertaString(item.p_iest);
                    item.p_endcob = NEGOCIO.NG_Funcoes.acertaString(item.p_endcob);
                    item.p_cidcob = NEGOCIO.NG_Funcoes.acertaString(item.p_cidcob);
                    item.p_estcob = NEGOCIO.NG_Funcoes.acertaString(item.p_estcob);
                    item.p_cepcob = NEGOCIO.NG_Funcoes.acertaString(item.p_cepcob);
                    item.p_bairro = NEGOCIO.NG_Funcoes.acertaString(item.p_bairro);
                    item.p_tipo = NEGOCIO.NG_Funcoes.acertaString(item.p_tipo);
                    item.p_orgemi = NEGOCIO.NG_Funcoes.acertaString(item.p_orgemi);
                    item.p_civil = NEGOCIO.NG_Funcoes.acertaString(item.p_civil);
                    item.p_profi = NEGOCIO.NG_Funcoes.acertaString(item.p_profi);
                    item.p_pai = NEGOCIO.NG_Funcoes.acertaString(item.p_pai);
                    item.p_mae = NEGOCIO.NG_Funcoes.acertaString(item.p_mae);
                    item.p_espos = NEGOCIO.NG_Funcoes.acertaString(item.p_espos);
                    item.p_celul = NEGOCIO.NG_Funcoes.acertaString(item.p_celul);
                    item.p_contat = NEGOCIO.NG_Funcoes.acertaString(item.p_contat);
                    item.p_ramo = NEGOCIO.NG_Funcoes.acertaString(item.p_ramo);
                    item.p_refer1 = NEGOCIO.NG_Funcoes.acertaString(item.p_refer1);
                    item.p_refer2 = NEGOCIO.NG_Funcoes.acertaString(item.p_refer2);
                    item.p_nr = NEGOCIO.NG_Funcoes.acertaString(item.p_nr);
                    item.p_obs = NEGOCIO.NG_Funcoes.acertaString(item.p_obs);
                    item.p_bens1 = NEGOCIO.NG_Funcoes.acertaString(item.p_bens1);
                    item.p_bens2 = NEGOCIO.NG_Funcoes.acertaString(item.p_bens2);
                    item.p_email = NEGOCIO.NG_Funcoes.acertaString(item.p_email);
                    // Each record is saved on its own. A failure shows its message and the loop
                    // continues, so "Finalizado" appears even if some saves failed.
                    string retorno = NEGOCIO.NG_Particip.alteraParticip(item, con);
                    if (retorno != "OK")
                    {
                        MessageBox.Show("Erro ao atualizar o particip: " + item.p_clicod + " Erro: " + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                MessageBox.Show("Finalizado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
