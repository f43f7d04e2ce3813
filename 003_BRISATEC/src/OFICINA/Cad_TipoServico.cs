/*
 * A Windows Forms screen for listing, creating, changing and deleting service types, each with a
 * description, hourly value, charge flag and a linked billing product code. The grid is filled
 * from NG_Tpserv at construction and again after every confirmed save or abandon. Manutenção or
 * Exclusão puts the form into editing state; leaving the code box then loads an existing record or
 * prepares a new one, and Confirma builds a CL_Tpserv from the controls and passes it with the
 * mode in altera to gravaTipoServico. The product chosen in the billing-code box is kept in objEst
 * and takes priority over the box text on save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.OFICINA
{
    public partial class Cad_TipoServico : Form
    {
        /// <summary>
        /// Connection string handed to every NEGOCIO call and to error logging.
        /// </summary>
        string con;
        /// <summary>
        /// Mode sent to gravaTipoServico: 0 picks the insert error message, 1 the change message,
        /// any other value the delete message; btnExclusao sets 2.
        /// </summary>
        int altera;
        /// <summary>
        /// List bound as the grid's DataSource; replaced on each reload.
        /// </summary>
        List<CLASSE.CL_Tpserv> objListTpserv;
        CLASSE.CL_Empresa objEmpresa;
        /// <summary>
        /// Product picked in the billing-code box; when set, its est_cod is saved instead of the
        /// box text, which then holds "code - name".
        /// </summary>
        CLASSE.CL_Est objEst;
        /// <summary>
        /// Only forwarded to the product selection dialog.
        /// </summary>
        CLASSE.CL_Dalbetor objDalbetor;

        public Cad_TipoServico(CLASSE.CL_Dalbetor objDalbetor, string con)
        {
            try
            {
                InitializeComponent();

                gvTpserv.AutoGenerateColumns = false;
                this.con = con;
                this.objDalbetor = objDalbetor;
                // The grid loads before the company lookup, so a failed company query still leaves
                // the list filled behind the error message.
                carregarGrid();

                objEmpresa = new NEGOCIO.NG_Empresa().buscaEmpresa(con);

                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A constructor cannot close the form it builds, so the close is deferred
                    // until Load fires, right after the form is shown.
                    this.Load += (s, ev) => this.Close();
                }


            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An empty filter is passed to listar; a null result leaves the previous DataSource in
        /// place and only shows an error.
        /// </summary>
        private void carregarGrid()
        {
            try
            {
                objListTpserv = new NEGOCIO.NG_Tpserv().listar("", con);
                if (objListTpserv != null)
                {
                    gvTpserv.DataSource = objListTpserv;
                }
                else
                {
                    MessageBox.Show("Erro ao listar tipos de serviço", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnManutencao_Click(object sender, EventArgs e)
        {
            try
            {
                txtcod.Text = "";
                habilitaBtn(true);
                // Starts as a new record; setDados raises this to 1 if the typed code already
                // exists.
                altera = 0;
                txtcod.Focus();
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Switches between idle state (Manutenção, Exclusão, Sair on) and editing state (Confirma,
        /// Abandona and the data group on); Sair is off while editing, so editing ends only through
        /// Confirma or Abandona.
        /// </summary>
        private void habilitaBtn(Boolean ativa)
        {
            try
            {
                btnManutencao.Enabled = !ativa;
                btnExclusao.Enabled = !ativa;
                btnSair.Enabled = !ativa;
                btnConfirma.Enabled = ativa;
                btnAbandona.Enabled = ativa;
                gbDados.Enabled = ativa;
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On leaving the code box, an existing code loads its record, an unknown code resets to
        /// insert mode and clears every field including the code, and an empty box clears the
        /// fields and moves focus to Abandona.
        /// </summary>
        private void txtcod_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtcod.Text != "")
                {
                    CLASSE.CL_Tpserv objTpserv = new NEGOCIO.NG_Tpserv().buscaTpserv(txtcod.Text, con);

                    if (objTpserv != null)
                    {
                        setDados(objTpserv);
                        if (altera == 2)
                        {
                            btnConfirma.Focus();
                        }
                    }
                    else
                    {
                        altera = 0;
                        limparTxt();
                    }

                }
                else
                {
                    limparTxt();
                    btnAbandona.Focus();
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets to the new-record defaults: no product, value "0", and charging selected.
        /// </summary>
        private void limparTxt()
        {
            try
            {
                txtcod.Text = "";
                objEst = null;
                txtEstcod.Text = "";
                txtNome.Text = "";
                txtVlrunit.Text = "0";
                rdbCobrar.Checked = true;
                rdbNaocobrar.Checked = false;

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setDados(CLASSE.CL_Tpserv objTpserv)
        {
            try
            {
                // A found record means change mode unless deletion was chosen, e.g. Manutenção
                // sets 0, a hit here gives 1; Exclusão sets 2 and it stays 2.
                altera = altera != 2 ? 1 : 2;
                txtcod.Text = objTpserv.ts_cod;
                // A loaded record carries only the product code, so objEst is cleared and the
                // stored code is saved back as typed unless a product is picked again.
                objEst = null;
                txtEstcod.Text = objTpserv.ts_estcod;
                txtNome.Text = objTpserv.ts_nome;
                txtVlrunit.Text = objTpserv.ts_vlrunit.ToString();

                // Any ts_faturar value other than "S" selects "Não cobrar".
                if (objTpserv.ts_faturar == "S")
                {
                    rdbCobrar.Checked = true;

                }
                else
                {
                    rdbNaocobrar.Checked = true;
                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void preparaNovo()
        {
            try
            {
                txtcod.Text = "";
                limparTxt();
                // Detaches the old list before carregarGrid binds the reloaded one.
                gvTpserv.DataSource = null;
                habilitaBtn(false);
                carregarGrid();
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.CL_Tpserv objTpserv = new CLASSE.CL_Tpserv();

                objTpserv.ts_cod = txtcod.Text.Trim();
                // The box shows "code - name" after a product lookup, so the picked product's code
                // is used instead of the text whenever one exists.
                objTpserv.ts_estcod = objEst != null ? objEst.est_cod : txtEstcod.Text.Trim();
                objTpserv.ts_nome = txtNome.Text.Trim();
                objTpserv.ts_vlrunit = Convert.ToDouble(txtVlrunit.Text);
                objTpserv.ts_faturar = rdbCobrar.Checked == true ? "S" : "N";

                // The business layer reports success with the exact string "OK"; anything else is
                // treated as an error message and shown.
                String gravar = NEGOCIO.NG_Tpserv.gravaTipoServico(objTpserv, altera, con);

                if (gravar == "OK")
                {
                    // On success the form returns to idle state with a reloaded grid.
                    preparaNovo();
                }
                else if (altera == 0)
                {
                    MessageBox.Show("Não foi possível gravar a categoria, erro:" + gravar, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (altera == 1)
                {
                    MessageBox.Show("Não foi possível alterar a categoria, erro:" + gravar, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Não foi possível excluir a categoria, erro:" + gravar, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts back the bare product code when the box is entered, so editing and leaving it looks
        /// the product up by code rather than by the "code - name" text.
        /// </summary>
        private void txtEstcod_Enter(object sender, EventArgs e)
        {
            if (objEst != null)
            {
                this.txtEstcod.Text = objEst.est_cod;
            }
        }

        private void txtEstcod_Leave(object sender, EventArgs e)
        {
            try
            {
                // Resolution order: exact code via buscaProd, then a filtered listar; one match is
                // taken directly, several open a selection dialog, and none or a failed list
                // clears the box and objEst.
                if (txtEstcod.Text != "")
                {
                    objEst = new NEGOCIO.NG_Est().buscaProd(txtEstcod.Text, con);
                    if (objEst != null)
                    {
                        txtEstcod.Text = objEst.est_cod + " - " + objEst.est_nome;
                    }
                    else
                    {
                        List<CLASSE.CL_Est> objEstFiltro = new NEGOCIO.NG_Est().listar(txtEstcod.Text.Trim(), "1", "T", 0, 0, "est_cod", "N", con);

                        if (objEstFiltro != null && objEstFiltro.Count == 1)
                        {
                            objEst = new CLASSE.CL_Est();
                            objEst = objEstFiltro.ElementAt(0);
                            txtEstcod.Text = objEst.est_cod + " - " + objEst.est_nome;
                        }
                        else if (objEstFiltro != null && objEstFiltro.Count > 1)
                        {
                            objEst = new CLASSE.CL_Est();

                            BRISATEC.PESQUISAS.Frm_SelectPesqProdutos objSelect = new PESQUISAS.Frm_SelectPesqProdutos(objEstFiltro, txtEstcod.Text, objDalbetor, objEmpresa, con);
                            objSelect.ShowDialog();

                            // The dialog's est is null when nothing was selected, which the else
                            // branch reports and clears.
                            objEst = objSelect.est;

                            if (objEst != null)
                            {
                                txtEstcod.Text = objEst.est_cod + " - " + objEst.est_nome;
                            }
                            else
                            {
                                MessageBox.Show("Não foi selecionado nenhum produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                objEst = null;
                                txtEstcod.Text = "";
                            }

                        }
                        else
                        {
                            // A null list is a query error; an empty list only means no product
                            // matched.
                            if (objEstFiltro != null && objEstFiltro.Count == 0)
                            {
                                MessageBox.Show("Não houve retorno de nenhum produto", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show("Erro ao listar os produtos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            objEst = null;
                            txtEstcod.Text = "";
                        }
                    }
                }
                else
                {
                    objEst = null;
                    txtEstcod.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExclusao_Click(object sender, EventArgs e)
        {
            // Delete mode: after a valid code is typed and loaded, focus jumps to Confirma so the
            // deletion is one more step.
            altera = 2;
            habilitaBtn(true);
            txtcod.Text = "";
            txtcod.Focus();
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            preparaNovo();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter before any control; it is turned into focus
        /// movement, forward for Enter and backward for Shift+Enter, and the key press itself is
        /// swallowed.
        /// </summary>
        private void Cad_TipoServico_KeyDown(object sender, KeyEventArgs e)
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
        /// Handler bound to the code box's Leave event: an existing code loads its record, an
        /// unknown code switches to insert mode, and an empty box clears the fields and moves focus
        /// to Abandona.
        /// </summary>
        private void txtcod_Leave_1(object sender, EventArgs e)
        {
            try
            {
                if (txtcod.Text != "")
                {
                    CLASSE.CL_Tpserv objTpserv = new NEGOCIO.NG_Tpserv().buscaTpserv(txtcod.Text, con);

                    if (objTpserv != null)
                    {
                        setDados(objTpserv);
                        if (altera == 2)
                        {
                            btnConfirma.Focus();
                        }
                    }
                    else
                    {
                        altera = 0;
                        // limparTxt also wipes the code box, so the typed code is saved first
                        // (trimmed) and restored for the new record, e.g. " 12 " becomes "12".
                        String cod = txtcod.Text.Trim();
                        limparTxt();
                        txtcod.Text = cod;
                    }

                }
                else
                {
                    limparTxt();
                    btnAbandona.Focus();
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
