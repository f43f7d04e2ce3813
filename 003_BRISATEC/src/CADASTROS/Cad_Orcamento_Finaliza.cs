/*
 * Collects the closing details of a quote (payment condition, salesperson, validity, delivery,
 * freight, carrier, payment terms, warranty, contact and notes) and saves them. The constructor
 * either fills the form from the first row of an existing quote or starts blank. The Enter/Leave
 * handlers and the search dialogs resolve typed codes into objCondic and objConvenio, and
 * btnGravar_Click needs both before it builds the record, copies the shared values onto every row
 * in objListOrcament, saves, and then offers printing and e-mail. Every handler catches its own
 * exceptions, logs them through NG_Funcoes.gravaErro with the connection string, and shows the
 * full error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Orcamento_Finaliza : Form
    {
        /// <summary>
        /// Connection string handed to every lookup, save, dialog and error-log call on this form.
        /// </summary>
        private string con;
        /// <summary>
        /// A value of 1 means an existing quote is being edited; any other value starts the form
        /// blank.
        /// </summary>
        private int altera;
        private int orc_cod;
        /// <summary>
        /// Rows of the quote. btnGravar_Click writes the shared closing fields into each row in
        /// place, and the same list is then handed to the report window.
        /// </summary>
        private List<CL_Orcament> objListOrcament;
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Payment condition chosen through txtcondicao; btnGravar_Click refuses to save while it
        /// is null.
        /// </summary>
        private CL_Condic objCondic;
        /// <summary>
        /// Salesperson chosen through txtvendedor or its search button; also required before
        /// saving.
        /// </summary>
        private CL_Convenio objConvenio;
        /// <summary>
        /// Only passed on to the e-mail window after a save.
        /// </summary>
        private CL_Dalbetor objDalbetor;
        
        public Cad_Orcamento_Finaliza(string con, int altera, List<CL_Orcament> objListOrcament, int orc_cod, CL_Empresa objEmpresa, CL_Dalbetor objDalbetor)
        {
            try
            {
                InitializeComponent();
                this.con                    = con;
                this.altera                 = altera;
                this.objListOrcament        = objListOrcament;
                this.objEmpresa             = objEmpresa;
                this.orc_cod                = orc_cod;
                this.objDalbetor              = objDalbetor;

                // In edit mode the condition and salesperson objects are taken from the stored
                // quote, so the user can save without revisiting those fields. Only the first row
                // is read, which assumes the list is not empty.
                if (altera == 1)
                {
                    CL_Orcament objOrcament = objListOrcament.ElementAt(0);
                    txtcondicao.Text        = objOrcament.condicao.c_cod + " - " + objOrcament.condicao.c_nome;
                    objCondic               = objOrcament.condicao;
                    txtvendedor.Text        = objOrcament.vendedor.con_codnome;
                    objConvenio             = objOrcament.vendedor;
                    txtvalidade.Text        = objOrcament.orc_valida;
                    txtentrega.Text         = objOrcament.orc_pzent;
                    // CIF is chosen only when the stored text is exactly "CIF", and FOB only when
                    // it is exactly "FOB".
                    rdbCif.Checked          = objOrcament.orc_tpfret == "CIF" ? true : false;
                    rdbFob.Checked          = objOrcament.orc_tpfret == "FOB" ? true : false;
                    txtfrete.Text           = objOrcament.orc_frete.ToString();
                    txtcodtra.Text          = objOrcament.orc_transp.ToString();
                    // Combo selections are matched against the preset text items, so a stored
                    // value must equal one of those strings to show as selected.
                    cmbPgto.SelectedItem    = objOrcament.orc_pgto.ToString();
                    cmbGarantia.SelectedItem= objOrcament.orc_garant.ToString();
                    txtcontato.Text         = objOrcament.orc_contat;
                    txtobs1.Text            = objOrcament.orc_obs1;
                    txtobs2.Text            = objOrcament.orc_obs2;
                    txtPgto1.Text           = objOrcament.orc_pgto1;
                    txtPgto2.Text           = objOrcament.orc_pgto2;
                    txtPgto3.Text           = objOrcament.orc_pgto3;
                    txtPgto4.Text           = objOrcament.orc_pgto4;
                }
                else
                {
                    // For a new quote, the EXCLUSIVE issuer gets a default validity text; other
                    // issuers start with the field empty.
                    if (objEmpresa.emp_emissor == "EXCLUSIVE")
                    {
                        txtvalidade.Text = "Válido por 15 dias";
                    }
                }
                
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: "+ erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter before the focused control does. Enter moves
        /// focus forward in tab order, and Shift+Enter moves it back. The key press is suppressed
        /// so the control never receives it.
        /// </summary>
        private void Cad_Orcamento_Finaliza_KeyDown(object sender, KeyEventArgs e)
        {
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

        /// <summary>
        /// Text that is not empty, not "0" and under 5 characters is treated as a condition code.
        /// Dots are stripped first, so "1.23" is looked up as 123. Anything else, including an
        /// empty box or "12 - NAME" left unedited, opens the condition search dialog instead. A
        /// failed lookup or a cancelled search leaves objCondic null and returns focus here.
        /// </summary>
        private void txtcondicao_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtcondicao.Text != "" && txtcondicao.Text != "0" && txtcondicao.Text.Length < 5)
                {
                    // A non-numeric short entry such as "ab" makes Convert.ToInt32 throw, and the
                    // catch block then reports it.
                    objCondic = new NG_Condic().buscaCondic(Convert.ToInt32(txtcondicao.Text.Replace(".", "")), con);

                    if (objCondic != null)
                    {
                        txtcondicao.Text = objCondic.c_cod.ToString() + " - " + objCondic.c_nome;
                        txtvendedor.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar a Condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtcondicao.Focus();
                    }
                }
                else
                {
                    // The value from the search dialog replaces this placeholder, so objCondic
                    // ends up null when no condition is picked.
                    objCondic = new CL_Condic();
                    PESQUISAS.Frm_PesqCondic telapc = new PESQUISAS.Frm_PesqCondic();
                    telapc.ShowDialog(con, 0, 0);
                    objCondic = telapc.condic;

                    if (objCondic != null)
                    {
                        txtcondicao.Text = objCondic.c_cod.ToString() + " - " + objCondic.c_nome;
                    }
                    else
                    {
                        MessageBox.Show("Você deve selecionar uma condição", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtcondicao.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pairs with txtcondicao_Leave. On entry the display "code - name" is cut back to the bare
        /// code, so leaving the field again sends a short numeric text to the code lookup.
        /// </summary>
        private void txtcondicao_Enter(object sender, EventArgs e)
        {
            try
            {
                if (objCondic != null)
                {
                    txtcondicao.Text = objCondic.c_cod.ToString();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the salesperson search. A pick stores the object but shows only its numeric code
        /// in the box. No pick clears objConvenio and shows "0".
        /// </summary>
        private void btnPesqVend_Click(object sender, EventArgs e)
        {
            try
            {
                objConvenio = new CL_Convenio();
                PESQUISAS.Frm_PesqVendedor telapc = new PESQUISAS.Frm_PesqVendedor();
                telapc.ShowDialog(con);
                objConvenio = telapc == null ? null : telapc.convenio;

                if (objConvenio != null)
                {
                    txtvendedor.Text = objConvenio.con_cod.ToString();
                    txtvalidade.Focus();
                }
                else
                {
                    txtvendedor.Text = "0";
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the participant search to choose a carrier. A pick fills both the code and the
        /// read-only name box. No pick resets them to "0" and empty.
        /// </summary>
        private void btnPesqTransp_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Particip objParticip = new CL_Particip();
                PESQUISAS.Frm_PesqParticip telapc = new PESQUISAS.Frm_PesqParticip(con);
                telapc.ShowDialog();

                objParticip = telapc.particip;

                if (objParticip != null)
                {
                    txtcodtra.Text = objParticip.p_clicod.ToString();
                    txtnometra.Text = objParticip.p_nome;
                    cmbPgto.Focus();
                }
                else
                {
                    txtcodtra.Text = "0";
                    txtnometra.Text = "";
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds one quote record from the form, copies the shared fields onto every row, and
        /// saves once with NG_Orcament.gravaOrcamento, which returns "OK" on success or error text
        /// otherwise. The condition check runs first and then the salesperson check; each failure
        /// warns and focuses its field without saving.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            try
            {
                if (objCondic != null)
                {
                    if (objConvenio != null)
                    {
                        CL_Orcament objOrcament = new CL_Orcament();
                        // The quote code comes from the constructor and is not edited on this
                        // form.
                        objOrcament.orc_cod = this.orc_cod;
                        objOrcament.orc_condic = objCondic.c_cod;
                        objOrcament.orc_vend = objConvenio.con_cod;
                        objOrcament.orc_valida = txtvalidade.Text.Trim();
                        objOrcament.orc_pzent = txtentrega.Text.Trim();
                        // Only two freight types can be written: "FOB" whenever CIF is not
                        // checked.
                        objOrcament.orc_tpfret = rdbCif.Checked ? "CIF" : "FOB";
                        objOrcament.orc_pgto = cmbPgto.SelectedItem == null ? "" : cmbPgto.SelectedItem.ToString();
                        objOrcament.orc_pgto1 = txtPgto1.Text.Trim();
                        objOrcament.orc_pgto2 = txtPgto2.Text.Trim();
                        objOrcament.orc_pgto3 = txtPgto3.Text.Trim();
                        objOrcament.orc_pgto4 = txtPgto4.Text.Trim();
                        objOrcament.orc_garant = cmbGarantia.SelectedItem == null ? "" : cmbGarantia.SelectedItem.ToString();
                        objOrcament.orc_contat = txtcontato.Text.Trim();
                        objOrcament.orc_obs1 = txtobs1.Text.Trim();
                        objOrcament.orc_obs2 = txtobs2.Text.Trim();
                        // Dots are stripped before conversion, so a carrier code shown as "1.234"
                        // is saved as 1234.
                        objOrcament.orc_transp = Convert.ToInt32(txtcodtra.Text.Replace(".", ""));
                        objOrcament.orc_frete = Convert.ToDouble(txtfrete.Text);
                        objOrcament.vendedor = objConvenio;
                        // Flag is "N" when "Não" is checked and "S" when "Piscina" is.
                        objOrcament.orc_obs = rdbNao.Checked ? "N" : "S";

                        // Each pass overwrites objOrcament.particip, so after the loop the saved
                        // record carries the participant of the last row.
                        foreach (CL_Orcament objOrca in objListOrcament)
                        {
                            objOrcament.particip = objOrca.particip;
                            objOrca.orc_valida = objOrcament.orc_valida;
                            objOrca.orc_pzent = objOrcament.orc_pzent;
                            objOrca.orc_pgto = objOrcament.orc_pgto;
                            objOrca.orc_garant = objOrcament.orc_garant;
                            objOrca.orc_contat = objOrcament.orc_contat;
                            objOrca.orc_obs1 = objOrcament.orc_obs1;
                            objOrca.orc_obs2 = objOrcament.orc_obs2;
                            objOrca.vendedor = objConvenio;
                            objOrca.orc_obs = objOrcament.orc_obs;
                            objOrca.orc_frete = objOrcament.orc_frete;
                            objOrca.orc_pgto1 = objOrcament.orc_pgto1;
                            objOrca.orc_pgto2 = objOrcament.orc_pgto2;
                            objOrca.orc_pgto3 = objOrcament.orc_pgto3;
                            objOrca.orc_pgto4 = objOrcament.orc_pgto4;
                        }

                        // The saved record is objOrcament alone; the rows in objListOrcament are
                        // only updated in memory and then used for printing.
                        string retorno = NG_Orcament.gravaOrcamento(objOrcament, 1, con);

                        if (retorno == "OK")
                        {
                            DialogResult sair = MessageBox.Show("Orçamento salvo com sucesso!\nDeseja imprimir o orçamento?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (sair == DialogResult.Yes)
                            {
                                String email = "";
                                // Issuers EXCLUSIVE and PRIMUS send "S" to the report window and
                                // are offered e-mail afterwards; all others get an empty flag and
                                // no e-mail prompt.
                                if (objEmpresa.emp_emissor == "EXCLUSIVE" || objEmpresa.emp_emissor == "PRIMUS") {
                                    email = "S";
                                }
                                TELA_RELATORIO.Frm_ExibeRelatorio relatorio = new TELA_RELATORIO.Frm_ExibeRelatorio(con);
                                relatorio.ShowDialog(objListOrcament, objEmpresa, email);

                                if (objEmpresa.emp_emissor == "EXCLUSIVE" || objEmpresa.emp_emissor == "PRIMUS")
                                {
                                    sair = MessageBox.Show("Deseja enviar por e-mail?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                    if (sair == DialogResult.Yes)
                                    {
                                        OUTROS.Frm_EnvEmail telaemail = new OUTROS.Frm_EnvEmail(con, objOrcament, objDalbetor, null, "O", objEmpresa);
                                        telaemail.ShowDialog();
                                    }
                                }

                                // The form closes after a successful save whether or not printing
                                // was chosen. A failed save keeps it open with the returned error
                                // shown.
                                this.Close();
                            }
                            else
                            {
                                this.Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível gravar os dados do orçamento. Erro: " + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    } else {
                        MessageBox.Show("Você deve selecionar o vendedor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtvendedor.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Você deve selecionar a condição", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtcondicao.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resolves the typed salesperson code into objConvenio and replaces the text with the
        /// salesperson's code-and-name display. An empty box or "0" warns and takes focus back. A
        /// code that is not found also refocuses, with objConvenio left null.
        /// </summary>
        private void txtvendedor_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtvendedor.Text != "0" && txtvendedor.Text.Trim() != "")
                {
                    // Dots are stripped, so "1.005" is looked up as 1005. A non-numeric entry
                    // throws and is reported by the catch block.
                    objConvenio = new NG_Convenio().buscaConvenio(Convert.ToInt32(txtvendedor.Text.Replace(".", "")), con);

                    if (objConvenio != null)
                    {
                        txtvendedor.Text = objConvenio.con_codnome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar o vendedor", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtvendedor.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Preencher Vendedor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtvendedor.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A carrier code other than "0" is looked up as text with its dots removed, and its name
        /// is shown. If no carrier is found, an error appears but the code text is kept. A code of
        /// "0" just clears the name.
        /// </summary>
        private void txtcodtra_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtcodtra.Text != "0")
                {
                    CL_Particip objParticip = new NG_Particip().buscaParticip(txtcodtra.Text.Replace(".", ""), con);

                    if (objParticip != null)
                    {
                        txtnometra.Text = objParticip.p_nome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar a transportadora", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    txtnometra.Text = "";
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pairs with txtvendedor_Leave. On entry the code-and-name display is reduced to the bare
        /// code so the lookup on leave gets a number.
        /// </summary>
        private void txtvendedor_Enter(object sender, EventArgs e)
        {
            try
            {
                if (objConvenio != null)
                {
                    txtvendedor.Text = objConvenio.con_cod.ToString();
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
