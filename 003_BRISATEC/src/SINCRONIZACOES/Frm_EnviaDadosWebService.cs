/*
 * Sends local product and participant records to a mobile app through the business layer. The
 * constructor loads the company record once into objEmpresa. Both send routines check its
 * emp_token, and the participant routine also checks emp_android, before sending anything.
 * btnEnviar_Click runs enviaProdutos, enviaParticip or both, depending on the selection in
 * cmbTipo. Each routine walks its list one record at a time and shows its progress in txtTabela
 * and txtRegistro. The one-character S/N boxes, checked on Leave, set how much each send covers,
 * and most handlers log exceptions with NG_Funcoes.gravaErro and show them instead of rethrowing.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.SINCRONIZACOES
{
    public partial class Frm_EnviaDadosWebService : Form
    {
        public Frm_EnviaDadosWebService(string con)
        {
            try
            {
                // The connection string is stored before anything else, so the catch block and
                // every later handler can pass it to the business layer and the error log.
                this.con = con;

                InitializeComponent();

                cmbTipo.SelectedIndex = 0;

                //busca os dados da empresa
                objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The form cannot close itself while it is still being built, so closing is
                    // deferred to Load. The form then shuts as soon as it is shown.
                    Load += (s, ev) => Close();
                }
                else
                {
                    // These two values come from the company parameters and are only filled when
                    // the lookup succeeds.
                    api_address = objEmpresa.parametros.p_apiadress;
                    access_token = objEmpresa.parametros.p_access;
                }
            }
            catch (Exception erro)
            {
                // If the exception comes from InitializeComponent or the company lookup,
                // objEmpresa can stay null, and later sends would then fail inside their own try
                // blocks.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Frm_EnviaDadosWebService_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Because KeyPreview is set, the form sees Enter before the focused control does.
                // Suppressing the key stops the control from handling it, so Enter works like Tab.
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Plain Enter moves forward and Shift+Enter moves backward. Only tab stops are
                // visited, nested containers are searched and focus wraps around at the ends.
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            try
            {

                // If nothing is selected, SelectedItem is null and ToString throws, and the
                // exception is reported by the catch below.
                if (cmbTipo.SelectedItem.ToString() == "TODOS")
                {
                    // Products are sent before participants. Each routine has its own try/catch,
                    // so an error in enviaProdutos does not stop enviaParticip from running.
                    enviaProdutos();
                    enviaParticip();
                }
                else if (cmbTipo.SelectedItem.ToString() == "PRODUTOS")
                {
                    enviaProdutos();
                }
                else if (cmbTipo.SelectedItem.ToString() == "PARTICIPANTES")
                {
                    enviaParticip();
                }
                else
                {
                    MessageBox.Show("Selecionar tipo de envio", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void enviaProdutos()
        {
            try
            {
                // Without a company token nothing is listed or sent, and only a warning is shown.
                if (objEmpresa.emp_token != "")
                {
                    txtTabela.Text = "PRODUTOS";

                    string registros = txtEnvProd.Text.Trim();

                    // A null list means the query failed, while an empty list means it returned no
                    // products, and the branches below report these two cases differently.
                    List<CL_Est> lstEst = new NG_Est().RelProdutos(0, 0, 9999, 9999, "", "G", "MKT", "T", "", 0, "T", con);

                    // Option "N" keeps only the products with a sale price; "S" sends them all.
                    if (lstEst != null && registros != "S")
                    {
                        // Only products whose est_pcven is above zero are kept. For example, with
                        // "N", a product priced 0 is dropped and one priced 12.50 is sent.
                        lstEst = lstEst.Where(x => x.est_pcven > 0).ToList();
                    }

                    if (lstEst != null && lstEst.Count > 0)
                    {
                        foreach (CL_Est objEst in lstEst)
                        {
                            txtRegistro.Text = objEst.est_cod + " - " + objEst.est_nome;

                            // The grade starts as an empty object. So when a product has no grade
                            // rows, or the lookup returns null, it is still checked with this
                            // empty grade.
                            CL_ProdGradeQtde grade = new CL_ProdGradeQtde();

                            List<CL_ProdGradeQtde> lstGrade = new NG_ProdGradeQtde().listar(objEst.est_cod, con);

                            if (lstGrade != null)
                            {
                                if (lstGrade.Count == 1)
                                {
                                    grade = lstGrade.ElementAt(0);
                                }
                                else if (lstGrade.Count > 1)
                                {
                                    // When a product has several grade rows, the loop stops and
                                    // waits for the user to pick one in a modal dialog before
                                    // checking that product.
                                    PESQUISAS.Frm_SelectProdGradeQtde gradeQtde = new PESQUISAS.Frm_SelectProdGradeQtde(con, lstGrade);
                                    gradeQtde.ShowDialog();
                                    grade = gradeQtde.grade;
                                }
                            }


                            // If the dialog leaves grade null, the product is skipped and
                            // NG_Hubsell.verificaProduto is not called for it.
                            if (grade != null)
                            {

                                string confere = NG_Hubsell.verificaProduto(objEst, objEmpresa, grade, con);
                                // "ERRO" ends the whole product loop; "OK" and "continua" go on
                                // to the next product. The closing message is still shown.
                                if (confere == "ERRO")
                                {
                                    break;
                                }
                            }
                        }

                        MessageBox.Show("Fim do envio dos produtos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (lstEst != null && lstEst.Count == 0)
                    {
                        MessageBox.Show("Não houve retorno de produtos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Erro ao listar os produtos", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Empresa não configurada para utilizar aplicativo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void enviaParticip()
        {
            try
            {
                string registros = txtEnvPart.Text.Trim();
                txtTabela.Text = "PARTICIP";

                // Participants are sent only when emp_android is "M" and a token exists. Otherwise
                // nothing is queried and the final clean-up below does not run.
                if (objEmpresa.emp_android == "M" && objEmpresa.emp_token != "")
                {

                    List<CL_Particip> lstParticip = null;
                    // If txtEst has text, the listing is filtered by that text. If it is empty,
                    // the listing is made with the "APP" argument instead.
                    if (txtEst.Text.Trim() != "")
                    {
                        lstParticip = new NG_Particip().listar(txtEst.Text.Trim(), con, "1", 0, 0);
                    }
                    else
                    {
                        lstParticip = new NG_Particip().listar("", con, "APP", 0, 0);
                    }


                    if (lstParticip != null && lstParticip.Count > 0)
                    {

                        foreach (CL_Particip objParticip in lstParticip)
                        {
                            // Participants without a p_cgc value are skipped silently. They are
                            // not reported as failures.
                            if (objParticip.p_cgc != null && objParticip.p_cgc != "")
                            {
                                txtRegistro.Text = objParticip.p_codNome;

                                // The second argument is 0 for a participant record itself, while
                                // complements pass their own pc_codigo in the same position.
                                string retorno = NG_Umov.confereParticip(objParticip.p_clicod, 0, objEmpresa.emp_token, con);

                                // A failure is only shown to the user. The loop goes on to the
                                // next participant, so one rejected record does not stop the
                                // batch.
                                if (retorno != "OK")
                                {
                                    MessageBox.Show("Não foi possível cadastrar o participante no aplicativo. " + objParticip.p_codNome + "\n" + retorno,
                                    "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        MessageBox.Show("Fim do envio dos participantes", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (lstParticip != null && lstParticip.Count == 0)
                    {
                        MessageBox.Show("Não houve retorno de participantes", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar os dados dos participantes", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Complements are sent only when the participant option is exactly "S". This
                    // runs even if the participant listing above failed or was empty.
                    if (registros == "S")
                    {
                        List<CL_Partcomplende> lstPartcomplende = new NG_Partcomplende().buscaComplendes(0, con);

                        if (lstPartcomplende != null && lstPartcomplende.Count > 0)
                        {

                            foreach (CL_Partcomplende objPartcomplende in lstPartcomplende)
                            {
                                string retorno = NG_Umov.confereParticip(objPartcomplende.pc_codpart, objPartcomplende.pc_codigo, objEmpresa.emp_token, con);

                                if (retorno != "OK")
                                {
                                    MessageBox.Show("Não foi possível cadastrar o complemente de endereço no aplicativo. " + objPartcomplende.pc_nome
                                        + "\n" + retorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }


                        }
                        else if (lstPartcomplende != null && lstPartcomplende.Count == 0)
                        {
                            MessageBox.Show("Não houve retorno de complementes de endereço", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Erro ao buscar os dados do complemento de endereço", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // This closing message and the clearing of the progress boxes happen whenever
                    // the company is configured, whatever the listings returned.
                    MessageBox.Show("Envio concluído", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTabela.Text = "";
                    txtRegistro.Text = "";

                }
                else
                {
                    MessageBox.Show("Empresa não configurada para utilizar aplicativo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both boxes are disabled first, so each selection enables only the boxes that
                // apply to it.
                txtEnvProd.Enabled = false;
                txtEnvPart.Enabled = false;

                if (cmbTipo.SelectedItem.ToString() == "PRODUTOS")
                {
                    txtEnvProd.Enabled = true;
                }
                else if (cmbTipo.SelectedItem.ToString() == "PARTICIPANTES")
                {
                    txtEnvPart.Enabled = true;
                }
                else if (cmbTipo.SelectedItem.ToString() == "TODOS")
                {
                    txtEnvProd.Enabled = true;
                    txtEnvPart.Enabled = true;
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEnvProd_Leave(object sender, EventArgs e)
        {
            try
            {
                // The comparison is case-sensitive, and a blank or single-space entry trims to "".
                // For example, "s" or " " is rejected and reset to "N".
                if (txtEnvProd.Text.Trim() != "S" && txtEnvProd.Text.Trim() != "N")
                {
                    MessageBox.Show("S - Enviar todos produtos ou N - Somente com valor de venda", "Atenção",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEnvProd.Text = "N";
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtEnvPart_Leave(object sender, EventArgs e)
        {
            try
            {
                // Any value other than "S" turns complement sending off, because enviaParticip
                // checks only for "S".
                if (txtEnvPart.Text.Trim() != "S" && txtEnvPart.Text.Trim() != "N")
                {
                    MessageBox.Show("S - Envia Participantes e Complemento de Endereço ou N - Somente Tabela Participantes",
                        "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEnvPart.Text = "N";
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
