/*
 * Edits service-code records (code, description, CNAE text, CNAE code) through NG_CodServ and
 * shows them in a grid. The grid is reloaded from NG_CodServ().listar when the form is built and
 * after every Confirma or Abandona. Double-clicking a row, or leaving the code box with a code
 * that already exists, copies that record into the edit boxes. The altera field holds the mode
 * passed to gravaCodServ: 0 insert, 1 update, 2 delete. Manutenção or Exclusão must be pressed
 * first, since they enable the edit group (which also holds the grid) and the Confirma/Abandona
 * buttons; preparaNovo returns the form to its idle state.
 */
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace BRISATEC.CADASTROS
{
    public partial class Cad_ItemServiço : Form
    {
        /// <summary>
        /// List currently bound to the grid; the double-click handler indexes it by grid row, so it
        /// must stay the same list as the DataSource.
        /// </summary>
        List<CLASSE.CL_CodServ> objListCodServ;
        private string con;
        /// <summary>
        /// Mode sent to gravaCodServ: 0 insert, 1 update, any other value delete. It starts at 0
        /// and is set by the mode buttons, record loading and the code-box lookup.
        /// </summary>
        private int altera;

        public Cad_ItemServiço(string con)
        {
            this.con = con;
            InitializeComponent();
            // Stops the grid from adding a column per property, so only the two designer columns
            // bound to cs_cod and cs_descri appear.
            gvCodDescr.AutoGenerateColumns = false;
            carregarGrid();
        }

        private void carregarGrid()
        {
            try
            {
                // Clearing first means that if listar returns null the grid ends up empty rather
                // than still showing the old list.
                gvCodDescr.DataSource = null;
                objListCodServ = new NG_CodServ().listar(con);
                if (objListCodServ != null)
                {
                    gvCodDescr.DataSource = objListCodServ;
                }
                else
                {
                    MessageBox.Show("Não foi possível carregar os códigos de serviços", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvCodDescr_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 is the header row, which has no record behind it.
                if (e.RowIndex >= 0)
                {
                    CLASSE.CL_CodServ objCodServ = new CLASSE.CL_CodServ();
                    // Relies on grid row order matching list order; row 3 maps to element 3.
                    objCodServ = objListCodServ.ElementAt(e.RowIndex);
                    setDadosCodServ(objCodServ);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setDadosCodServ(CLASSE.CL_CodServ objCodServ)
        {
            try
            {
                // Loading a record switches insert to update, but keeps delete: after Exclusão
                // (2), a double-click leaves 2, so Confirma deletes that record.
                if(altera != 2)
                    altera = 1;
                else
                    altera = 2;

                txtCodServic.Text = objCodServ.cs_cod;
                txtDescr.Text = objCodServ.cs_descri;
                txtCnae.Text = objCodServ.cs_cnae;
                txtCodCnae.Text = objCodServ.cs_codcnae;
                txtDescr.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnManuten_Click(object sender, EventArgs e)
        {
            try
            {
                habiltaBtn(true);
                altera = 0;
                txtCodServic.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// true puts the form in editing state, with only Confirma/Abandona and the edit group
        /// usable; false reverses every flag.
        /// </summary>
        private void habiltaBtn(bool ativa)
        {
            try
            {
                btnManuten.Enabled = !ativa;
                btnExclu.Enabled = !ativa;
                btnConfirma.Enabled = ativa;
                btnAbandona.Enabled = ativa;
                // Sair is disabled while editing, so an edit must be confirmed or abandoned before
                // closing.
                btnSair.Enabled = !ativa;
                groupBox1.Enabled = ativa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExclu_Click(object sender, EventArgs e)
        {
            try
            {
                habiltaBtn(true);
                altera = 2;
                txtCodServic.Focus();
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
        /// <summary>
        /// Disables editing, clears the boxes, then reloads the grid so it shows the result of the
        /// last save.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                habiltaBtn(false);
                limpaTxt();
                carregarGrid();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void limpaTxt()
        {
            try
            {
                txtCodServic.Text = "";
                txtDescr.Text = "";
                txtCnae.Text = "";
                txtCodCnae.Text = "";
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
                // Builds a fresh record from the trimmed box values; the mode in altera decides
                // what gravaCodServ does with it.
                CLASSE.CL_CodServ objCodServ = new CLASSE.CL_CodServ();
                objCodServ.cs_cod = txtCodServic.Text.Trim();
                objCodServ.cs_descri = txtDescr.Text.Trim();
                objCodServ.cs_cnae = txtCnae.Text.Trim();
                objCodServ.cs_codcnae = txtCodCnae.Text.Trim();

                string ret = NG_CodServ.gravaCodServ(objCodServ, altera, con);
                // Only the exact string "OK" counts as success; any other return value is shown as
                // the error text.
                if (ret == "OK")
                {
                   preparaNovo();
                }
                else
                {
                    string msg = "";
                    // Picks the message by mode; any value other than 0 or 1 is reported as a
                    // failed deletion.
                    if (altera == 0)
                        msg = "Não foi possível gravar o código de serviço. ERRO: " + ret;
                    else if (altera == 1)
                        msg = "Não foi possível alterar o código de serviço. ERRO: " + ret;
                    else
                        msg = "Não foi possível excluir o código de serviço. ERRO: " + ret;

                    MessageBox.Show(msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCodServic_Leave(object sender, EventArgs e)
        {
            try
            {
                // A blank code skips the lookup and leaves altera unchanged.
                if (txtCodServic.Text.Trim() != "")
                {
                    CLASSE.CL_CodServ objCodServ = new NG_CodServ().buscaCodServ(txtCodServic.Text.Trim(),con);
                    if (objCodServ != null)
                    {
                        setDadosCodServ(objCodServ);
                    }
                    else
                    {
                        // An unknown code switches to insert mode, even if Exclusão had set 2, and
                        // moves on to the description.
                        altera = 0;
                        txtDescr.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Cad_ItemServiço_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is on, the form sees Enter before the focused control; it moves
            // focus like Tab, and Shift+Enter moves backwards.
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress stops the Enter key from also reaching the focused control.
                e.Handled = true; e.SuppressKeyPress = true;

                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
    }
}
