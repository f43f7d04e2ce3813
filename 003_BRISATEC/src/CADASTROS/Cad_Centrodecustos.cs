/*
 * Runs a Windows Forms screen for cost centres: it lists them in a grid and lets the user insert,
 * edit or delete one through the business layer, with every action using the connection string
 * passed in. The form is either idle, with the action buttons enabled, or in edit mode, with the
 * data group, grid, Confirma and Abandona enabled; habilitaBtn switches between the two.
 * Manutenção or Exclusão enters edit mode and sets the operation code in altera. Leaving the code
 * box or double-clicking a grid row loads a record through setDados, and Confirma sends the record
 * with that operation code to gravaCentrocustos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Centrodecustos : Form
    {
        string con;
        /// <summary>
        /// Operation code sent to gravaCentrocustos: 0 inserts a new record, 1 alters a loaded one,
        /// 2 deletes it.
        /// </summary>
        int altera;
        /// <summary>
        /// Holds the rows bound to the grid, so a grid row index also indexes this list in the
        /// double-click handler.
        /// </summary>
        List<CL_Centrocustos> objListCentrocustos;

        public Cad_Centrodecustos(string con)
        {
            try
            {
                this.con = con;
                InitializeComponent();
                this.gvCcustos.AutoGenerateColumns = false;

                // The blank entry with d_id 0 lets the DRE combo start with nothing chosen;
                // limparTxt later selects it again by value 0.
                List<CL_DemoCcusto> dtDre = new NG_DemoCcusto().listar(con, "=");
                if (dtDre != null)
                {
                    // Added only after the list comes back non-null, so a failed listing leaves
                    // the combo unbound.
                    dtDre.Add(new CL_DemoCcusto { d_id = 0, d_nome = "" });
                    this.cbDRE.DataSource = dtDre;
                    this.cbDRE.SelectedValue = 0;
                }
                else
                {
                    MessageBox.Show("Não foi possível listar os tipo de DRE", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                List<CL_TiposDDL> ddl_Despesa = CL_TiposDDL.carregaTipoDespesa();
                if(ddl_Despesa != null)
                {
                    this.cmbDespesa.DataSource = ddl_Despesa;
                    // An empty SelectedValue is used to leave the despesa combo with no entry
                    // chosen, both here and in limparTxt.
                    this.cmbDespesa.SelectedValue = "";
                }
                else
                {
                    MessageBox.Show("Erro ao criar a lista de tipo de frete", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                carregarGrid();

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Cad_Centrodecustos_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Enter moves to the next control and Shift+Enter to
            // the previous one, in tab order, wrapping at the ends.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void carregarGrid()
        {
            try
            {
                // Reloads all cost centres from the database and replaces both the cached list and
                // the grid source, keeping the two in the same order.
                this.objListCentrocustos = new NG_Centrocustos().listar(con, "");
                if (objListCentrocustos != null)
                {
                    this.gvCcustos.DataSource = objListCentrocustos;
                }
                else
                {
                    MessageBox.Show("Erro ao listar os centros de custos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Brings the form back to idle after a save or an abandon: code reset to "0", fields
        /// cleared, buttons reset and the grid reloaded.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                this.txtcodigo.Text = "0";
                limparTxt();
                // The binding is cleared before carregarGrid rebinds, so the grid shows the
                // freshly loaded list.
                this.gvCcustos.DataSource = null;
                habilitaBtn(false);
                carregarGrid();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void limparTxt()
        {
            try
            {
                this.txtnome.Text = "";
                this.cbDRE.SelectedValue = 0;
                this.cmbDespesa.SelectedValue = "";
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// True enters edit mode and false returns to idle. The grid sits inside gbDados and is
        /// also disabled when idle, so a row can be double-clicked only after Manutenção or
        /// Exclusão.
        /// </summary>
        private void habilitaBtn(Boolean ativa)
        {
            try
            {
                this.btnManutencao.Enabled = !ativa;
                this.btnExclusao.Enabled = !ativa;
                this.btnSair.Enabled = !ativa;
                this.btnConfirma.Enabled = ativa;
                this.btnAbandona.Enabled = ativa;
                this.gbDados.Enabled = ativa;
                this.gvCcustos.Enabled = ativa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            try
            {
                preparaNovo();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnManutencao_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks the business layer for the next free code. Only a positive value is
                // accepted, and anything else leaves the form idle.
                int cod = NG_Centrocustos.buscaCod(con);
                if (cod > 0)
                {
                    this.txtcodigo.Text = cod.ToString();
                    habilitaBtn(true);
                    // Starts as an insert; if the user types an existing code, txtcodigo_Leave
                    // turns this into an edit through setDados.
                    altera = 0;
                    this.txtcodigo.Focus();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar o próximo código", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtcodigo_Leave(object sender, EventArgs e)
        {
            try
            {
                // "0" is the reset value written by preparaNovo, so it is treated the same as an
                // empty box.
                if (this.txtcodigo.Text != "" && this.txtcodigo.Text != "0")
                {
                    // Dots are stripped before conversion so that a grouped value such as "1.234"
                    // is read as 1234.
                    CL_Centrocustos objCentrocustos = new NG_Centrocustos().buscaCentocustos(Convert.ToInt32(this.txtcodigo.Text.Replace(".", "")), con);
                    if (objCentrocustos != null)
                    {
                        setDados(objCentrocustos);
                        if (altera == 2)
                        {
                            // In delete mode, once the record is shown, focus jumps straight to
                            // Confirma.
                            this.btnConfirma.Focus();
                        }
                    }
                    else
                    {
                        // A code with no record is treated as a new record, whatever mode the form
                        // was in.
                        altera = 0;
                        limparTxt();
                    }
                }
                else
                {
                    // With no code to look up, the fields are cleared and focus goes to Abandona.
                    limparTxt();
                    this.btnAbandona.Focus();
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies a stored record into the fields. Each combo is selected by value, so a code
        /// missing from its list leaves that combo without a matching entry.
        /// </summary>
        private void setDados(CL_Centrocustos objCentrocustos)
        {
            try
            {
                // Delete mode is kept, so loading the record to delete does not turn the operation
                // into an edit.
                if (altera != 2)
                {
                    altera = 1;
                }
                this.txtcodigo.Text = objCentrocustos.c_id.ToString();
                this.txtnome.Text = objCentrocustos.c_nome;
                this.cbDRE.SelectedValue = objCentrocustos.c_dre;
                this.cmbDespesa.SelectedValue = objCentrocustos.c_despesa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Centrocustos objcentrocustos = new CL_Centrocustos();
                // Uses the same dot stripping as txtcodigo_Leave so that the stored code matches
                // the code looked up.
                objcentrocustos.c_id = Convert.ToInt32(this.txtcodigo.Text.Replace(".", ""));
                objcentrocustos.c_nome = this.txtnome.Text.Trim();
                // Gives 0 when the blank DRE entry added in the constructor is selected.
                objcentrocustos.c_dre = Convert.ToInt32(this.cbDRE.SelectedValue);
                objcentrocustos.c_despesa = this.cmbDespesa.SelectedValue.ToString();
                
                // Success is signalled by the string "OK"; any other value is error text shown to
                // the user.
                string resultado = NG_Centrocustos.gravaCentrocustos(objcentrocustos, altera, con);
                if (resultado == "OK")
                {
                    preparaNovo();
                }
                else
                {
                    // The message follows the operation code: 0 failed to save, 1 failed to alter,
                    // and any other value failed to delete.
                    if (altera == 0)
                    {
                        MessageBox.Show("Não foi possível gravar o centro de custos, erro:" + resultado, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (altera == 1)
                    {
                        MessageBox.Show("Não foi possível alterar o centro de custos, erro:" + resultado, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível excluir o centro de custos, erro:" + resultado, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExclusao_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete works like edit: the user types a code or double-clicks a row, the record
                // loads through setDados, and Confirma sends operation 2.
                altera = 2;
                habilitaBtn(true);
                this.txtcodigo.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvCcustos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The header row reports RowIndex -1, so double-clicking it does nothing.
                if (e.RowIndex >= 0)
                {
                    CL_Centrocustos objdadosbanco = new CL_Centrocustos();
                    // The row index is used straight on the cached list, which is valid because
                    // the grid is bound to that same list.
                    objdadosbanco = this.objListCentrocustos.ElementAt(e.RowIndex);
                    setDados(objdadosbanco);
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
