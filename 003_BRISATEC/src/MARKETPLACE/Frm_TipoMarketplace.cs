/*
 * Drives a maintenance screen for parameter entries of one type chosen in the combo box, such as
 * COR or TAMANHO. Choosing a type stores it in ctipo, unlocks the edit area and binds the list
 * from NG_PlugParametros to the grid. Inclusão, Alteração and Exclusão each switch the buttons to
 * edit mode and set altera to 0, 1 or 2; alter and delete then wait for an id typed into txtId,
 * which txtId_Leave looks up and shows. Confirma sends the entry with altera to
 * gravaPlugParametros, and on "OK" preparaNovo clears the fields, returns to browse mode and
 * reloads the grid. Most methods log an exception through NG_Funcoes.gravaErro and show it in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.MARKETPLACE
{
    public partial class Frm_TipoMarketplace : Form
    {        
        /// <summary>
        /// Connection string passed to every NG_ call and to error logging.
        /// </summary>
        string con;
        /// <summary>
        /// Type text picked in cbTipo; it filters the grid listing and the lookup by id, and
        /// preparaNovo reuses it to reload the same list.
        /// </summary>
        string ctipo;
        /// <summary>
        /// Pending operation read by btnConfirma_Click and passed to gravaPlugParametros: 0
        /// include, 1 alter, 2 delete, matching the error message chosen for each.
        /// </summary>
        int altera;
        /// <summary>
        /// List last returned by listar and bound to the grid.
        /// </summary>
        List<CLASSE.Plug4Market.CL_PlugParametros> objListPlugParametros;

        public Frm_TipoMarketplace(string con)
        {
            InitializeComponent();
            this.con = con;

            // Without this the grid would add a column for each public property of the bound
            // objects; with it only the three designer columns appear, bound to pp_id, pp_codigo
            // and pp_nome.
            gvParametros.AutoGenerateColumns = false;        
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void Pesquisar()
        {
            try
            {
                // SelectedIndex is -1 when no item is selected, and the check below then keeps the
                // edit area locked.
                int i = System.Convert.ToInt32(cbTipo.SelectedIndex);

                ctipo = cbTipo.SelectedItem.ToString();

                if (i >= 0) 
                {
                    gbCadastro.Enabled = true;

                    carregarGrid(ctipo);

                    ativaBotoes(true);
                }                            
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void carregarGrid(string ctipo) 
        {
            try
            {
                 // A null result is treated as a failed query and leaves the grid's current
                 // DataSource as it was.
                 objListPlugParametros = new NG_PlugParametros().listar("", ctipo, con);
                 if (objListPlugParametros != null)
                 {
                     gvParametros.DataSource = objListPlugParametros;            
                 }
                 else 
                 {
                     MessageBox.Show("Erro ao listar os historicos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// true is browse mode: Inclusão, Alteração, Exclusão and Sair on, Confirma and Abandona
        /// off. false is edit mode, the exact opposite, so one pending operation must be confirmed
        /// or abandoned before another can start.
        /// </summary>
        private void ativaBotoes(bool ativa) 
        {
            try
            {
                this.btnAbandona.Enabled = !ativa;
                this.btnAlteracao.Enabled = ativa;
                this.btnConfirma.Enabled = !ativa;
                this.btnExclusao.Enabled = ativa;
                this.btnInclusao.Enabled = ativa;
                this.btnSair.Enabled = ativa;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnInclusao_Click(object sender, EventArgs e)
        {
            try
            {
                // buscaCod supplies the id for the new entry; a value not above zero is reported
                // as a failure and the form stays in browse mode.
                int pp_id = NG_PlugParametros.buscaCod(con);

                if (pp_id > 0)
                {
                    txtId.Text = pp_id.ToString();

                    ativaBotoes(false);

                    altera = 0;

                    txtCodigo.Focus();
                }
                else 
                {
                    MessageBox.Show("Não foi possível buscar o próximo código", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.Plug4Market.CL_PlugParametros objPlugParametros = new CLASSE.Plug4Market.CL_PlugParametros();
                // Dots are removed before parsing, so a text shown with group separators such as
                // "1.234" becomes 1234.
                objPlugParametros.pp_id = System.Convert.ToInt32(txtId.Text.Replace(".",""));
                objPlugParametros.pp_codigo = txtCodigo.Text.Trim();
                objPlugParametros.pp_nome = txtDescricao.Text.Trim();
                objPlugParametros.pp_tipo = cbTipo.SelectedItem.ToString().Trim();

                // Only the exact string "OK" counts as success; any other text is shown to the
                // user as the error.
                string retorno = NG_PlugParametros.gravaPlugParametros(objPlugParametros, altera, con);

                if (retorno == "OK")
                {
                    preparaNovo();
                }
                else 
                {
                    // The message follows altera: 0 insert, 1 alter, any other value delete.
                    if (altera == 0)
                    {
                        MessageBox.Show("Não foi possível gravar o tipo do parametro, erro:" + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (altera == 1)
                    {
                        MessageBox.Show("Não foi possível alterar o tipo do parametro, erro:" + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else 
                    {
                        MessageBox.Show("Não foi possível excluir o tipo do parametro, erro:" + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void preparaNovo()
        {
            try
            {
                this.txtCodigo.Text = "";
                this.txtDescricao.Text = "";
                this.txtId.Text = "0";
                // Clearing DataSource before carregarGrid drops the current rows, so if the reload
                // fails or returns null the grid stays empty.
                this.gvParametros.DataSource = null;

                ativaBotoes(true);

                carregarGrid(ctipo);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            try
            {
                preparaNovo();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAlteracao_Click(object sender, EventArgs e)
        {
            try
            {
                // The id is reset so the user must type the entry to alter; leaving txtId then
                // runs txtId_Leave, which loads it.
                txtId.Text = "0";
                ativaBotoes(false);

                altera = 1;
                txtId.Focus();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtId_Leave(object sender, EventArgs e)
        {
            try
            {
                // Example: typing 15 while deleting loads entry 15; if its type equals ctipo the
                // fields fill and focus moves to Confirma, otherwise the form resets. An empty or
                // "0" id always resets, in any mode.
                if (txtId.Text != "" && txtId.Text != "0")
                {
                    NG_PlugParametros obj = new NG_PlugParametros();
                    CLASSE.Plug4Market.CL_PlugParametros objPlugParametros = obj.buscaPlugParametros(System.Convert.ToInt32(txtId.Text.Replace(".","")), con);
                    // The entry is shown only if it belongs to the selected type. Otherwise an
                    // alter or delete is cancelled and the form returns to browse mode.
                    if (objPlugParametros != null && objPlugParametros.pp_tipo == ctipo)
                    {
                        setDados(objPlugParametros);
                        if (altera == 2)
                        {
                            btnConfirma.Focus();
                        }
                    }
                    else if (altera != 0)
                    {
                        // Reached only while altering or deleting; in include mode a missing or
                        // other-type id leaves the form untouched, so the id from buscaCod stays
                        // in place.
                        preparaNovo();
                        btnAbandona.Focus();
                    }
                }
                else
                {
                    preparaNovo();
                    btnAbandona.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies only code and name; the id is already in txtId, and the caller has checked that
        /// the type matches ctipo.
        /// </summary>
        private void setDados(CLASSE.Plug4Market.CL_PlugParametros objPlugParametros)
        {
            try
            {
                txtCodigo.Text = objPlugParametros.pp_codigo;
                txtDescricao.Text = objPlugParametros.pp_nome;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExclusao_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as alteration but with altera 2; once the entry loads, focus goes to
                // Confirma, which sends it for deletion.
                txtId.Text = "0";
                ativaBotoes(false);

                altera = 2;
                txtId.Focus();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void Frm_TipoMarketplace_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Enter before the focused control. Suppressing the
            // key and calling SelectNextControl makes Enter act like Tab and Shift+Enter like
            // Shift+Tab, over tab stops inside nested containers, wrapping at the end.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
    }
}
