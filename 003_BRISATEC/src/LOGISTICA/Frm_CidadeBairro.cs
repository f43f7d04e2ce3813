/*
 * Maintains the routes that tie an entregador to a city and neighbourhood, shown in a read-only
 * grid. The constructor fills the entregador combo and the grid. Manutenção fetches the next ID
 * and starts an insert, and Exclusão starts a delete. Typing an ID and leaving the field, or
 * double-clicking a grid row, loads an existing route into the fields through setDados. Confirma
 * builds a CL_RotaCidade from the fields and passes it, with the mode held in altera, to
 * NG_RotaCidade.gravaRota; on success, preparaNovo reloads the grid and returns the form to idle.
 */
using CLASSE;
using BRISATEC.TELA_RELATORIO;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.LOGISTICA
{
    public partial class Frm_CidadeBairro : Form
    {
        #region Propriedades
            /// <summary>
            /// altera selects what gravaRota does: 0 insert, 1 edit, 2 delete, matching the
            /// messages in btn_confirma_Click. Both fields belong to each open instance
            /// of this form.
            /// </summary>
            Int32 altera;
            /// <summary>
            /// The same list instance is bound to the grid, and double-click looks rows up in it by
            /// index. It is replaced only together with the DataSource, in carregarGridRotas.
            /// </summary>
            List<CL_RotaCidade> objListRota;
            string con;
        #endregion
        #region Métodos
            /// <summary>
            /// Turning off AutoGenerateColumns before any binding keeps only the designer columns,
            /// which map to the route properties through DataPropertyName.
            /// </summary>
            public Frm_CidadeBairro(string con)
            {
                this.con = con;
                InitializeComponent();
                gvRotas.AutoGenerateColumns = false;
                carregarGridEntregador();
                carregarGridRotas();
            }   
            private void carregarGridRotas()
            {
                try
                {
                    // A null result is reported as an error and not bound; an empty list binds an
                    // empty grid.
                    objListRota = new NG_RotaCidade().listar("0", con);

                    if (objListRota != null)
                    {
                        gvRotas.DataSource = objListRota;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível listar as rotas", "ERRO",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    NG_Funcoes.gravaErro(ex.ToString(), con);
                    MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            private void carregarGridEntregador()
            {
                try
                {
                    // There are three outcomes: a non-empty list is bound with mec_cod as value
                    // and mec_codNome as text, an empty list only warns, and null is an error. In
                    // the last two cases the combo holds no value.
                    List<CL_Mecanico> objListEnt = new NG_Mecanico().listar(con,0);

                    if(objListEnt != null && objListEnt.Count > 0)
                    {
                        cmbEntregador.DataSource = objListEnt;
                    }else if(objListEnt != null && objListEnt.Count == 0)
                    {
                        MessageBox.Show("Não há entregadores cadastrados", "Atenção", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível listar os entregadores", "ERRO",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    NG_Funcoes.gravaErro(ex.ToString(), con);
                    MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        #endregion
        #region Eventos
        private void btn_manutencao_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a positive ID enters insert mode; zero or less leaves the form idle and
                // reports the failure.
                Int32 idLocal = NG_RotaCidade.buscaID(con);

                if(idLocal >0)
                {
                    // Insert mode: the fields are cleared and the data group is opened for a new
                    // route under the fetched ID.
                    altera = 0;
                    txtId.Text = idLocal.ToString();
                    cmbEntregador.Focus();
                    txtCida.Text = "";
                    txtBairro.Text = "";
                    habiltaBtn(true);
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar o próximo código", "ERRO",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Toggles between idle and editing: true opens the data group and the grid and locks
        /// Manutenção, Sair and Exclusão, while false does the reverse. Imprimir is never touched.
        /// </summary>
        private void habiltaBtn(Boolean ativa)
        {
            try
            {
                gbDados.Enabled = ativa;
                btn_manutencao.Enabled = !ativa;
                btn_sair.Enabled = !ativa;
                btn_exclusao.Enabled = !ativa;
                gbDados.Enabled = ativa;
                // Because the grid follows ativa, double-clicking a row to load it works only
                // while editing.
                gvRotas.Enabled = ativa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btn_exclusao_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before any route is loaded, so that setDados keeps the delete mode instead
                // of switching to edit.
                altera = 2;
                habiltaBtn(true);
                txtId.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btn_sair_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btn_abandona_Click(object sender, EventArgs e)
        {
            try
            {
                preparaNovo();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void preparaNovo()
        {
            try
            {
                // Reloading from the database makes the grid show the result of the last write.
                // The form then goes back to idle with the ID reset to 0.
                carregarGridRotas();
                habiltaBtn(false);
                txtCida.Text = "";
                txtBairro.Text = "";
                txtId.Text = "0";
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btn_confirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_RotaCidade objRota = new CL_RotaCidade();
                objRota.r_bairro = txtBairro.Text.Trim();
                objRota.r_cidade = txtCida.Text.Trim();
                // With no entregador selected, SelectedValue is null, and Convert.ToInt32 turns
                // null into 0.
                objRota.r_identreg = Convert.ToInt32(cmbEntregador.SelectedValue);
                // Dots are removed so that displayed text such as 1.234 converts to 1234.
                objRota.r_id = Convert.ToInt32(txtId.Text.Replace(".", ""));

                // Only the exact string "OK" counts as success; any other returned text is
                // appended to the error message chosen by altera.
                String ret = NG_RotaCidade.gravaRota(objRota, altera, con);

                if(ret == "OK")
                {
                    // preparaNovo does not reset altera. The next Manutenção or Exclusão click
                    // sets it again before any edit is possible, since the fields and grid stay
                    // disabled until then.
                    preparaNovo();
                }
                else
                {
                    if(altera == 0)
                    {
                        MessageBox.Show("Não foi possível gravar a os locais, erro: " + ret, "ERRO",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }else if(altera == 1)
                    {
                        MessageBox.Show("Não foi possível alterar a os locais, erro: " + ret, "ERRO",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível excluir a os locais, erro: " + ret, "ERRO",
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Método que permite com que cada campo (controles da tela), receba o foco ao se pressionar Enter. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_CidadeBairro_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, Enter is swallowed and moves focus to the next control, or back
            // to the previous one with Shift.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void gvRotas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for a header click, which is ignored.
                if(e.RowIndex >= 0)
                {
                    CL_RotaCidade objRota = new CL_RotaCidade();
                    // A List bound as DataSource cannot be sorted by the grid, so a row index is
                    // also the index in objListRota.
                    objRota = objListRota.ElementAt(e.RowIndex);
                    setDados(objRota);

                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void setDados(CL_RotaCidade objRota)
        {
            try
            {
                // Loading a route turns insert mode into edit: after Manutenção, altera 0 becomes
                // 1. After Exclusão, 2 stays 2, so Confirma sends mode 2 for the loaded route.
                altera = (altera != 2) ? 1 : 2;
                // Selection goes through the combo's ValueMember, so the route's r_identreg is
                // matched against mec_cod.
                cmbEntregador.SelectedValue = objRota.r_identreg;
                txtId.Text = objRota.r_id.ToString();
                txtCida.Text = objRota.r_cidade;
                txtBairro.Text = objRota.r_bairro;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtId_Leave(object sender, EventArgs e)
        {
            try
            {
                // An ID of "0" means no route is chosen and calls preparaNovo, which also closes
                // the data group. Any other ID is looked up and loaded, and a null result is shown
                // as an error.
                if (txtId.Text != "0")
                {
                    CL_RotaCidade objRota = new NG_RotaCidade().buscaRota(Convert.ToInt32(txtId.Text.Replace(".", "")), con);

                    if (objRota != null)
                    {
                        setDados(objRota);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados da rota", "ERRO",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    preparaNovo();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing uses the list already loaded in memory, not a fresh query; with no list
                // loaded the click does nothing.
                if(objListRota != null)
                {
                    Frm_ExibeRelatorio tela = new Frm_ExibeRelatorio(con);
                    tela.ShowDialog(objListRota);

                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
