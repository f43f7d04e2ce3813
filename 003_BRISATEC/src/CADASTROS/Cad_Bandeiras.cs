/*
 * Maintains card brand records: a grid lists them, and a shared data panel is used to insert, edit
 * or delete one. Manutenção fetches the next code and sets insert mode. Exclusão sets delete mode.
 * Leaving the code box, or double-clicking a grid row, loads a record through setDados. Confirma
 * builds a CL_Bandeira from the boxes and sends it, with the mode in altera, to
 * NG_Bandeira.gravaBandeira. A reply of "OK" resets the form through preparaNovo. Most handlers
 * catch exceptions, log them through NG_Funcoes.gravaErro with con, and show the text to the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using BRISATEC.PESQUISAS;
using BRISATEC.Properties;
namespace BRISATEC.CADASTROS
{
    public partial class Cad_Bandeiras : Form
    {
        /// <summary>
        /// Value received from the caller and passed to each business-layer call and to the error
        /// log.
        /// </summary>
        private String con;
        /// <summary>
        /// Operation mode read by gravaBandeira: 0 insert, 1 alter, 2 delete, matching the error
        /// messages in btn_confirma_Click. It starts at 0 as an int field.
        /// </summary>
        private int altera;
        /// <summary>
        /// List bound directly as the grid's DataSource, so a grid row index is also the position
        /// of that record in this list.
        /// </summary>
        public List<CL_Bandeira> objListBandeiras;

        public Cad_Bandeiras(String con)
        {
            try
            {
                this.con = con;
                InitializeComponent();
                // Turned off so the grid shows only the five columns built in the designer, each
                // bound by DataPropertyName.
                gvBandeira.AutoGenerateColumns = false;
                // Preenche o Dropdownlist agora
                List<CL_TiposDDL> lTipos = CL_TiposDDL.carregarCodigosBandeiraCartao();

                if (lTipos != null)
                {
                    cmbCodSefaz.DataSource = lTipos;
                    // Default selection, also restored by limparTxt; the value must exist among
                    // the loaded codes for the selection to take.
                    cmbCodSefaz.SelectedValue = "99";
                }
                else
                    MessageBox.Show("Erro ao criar a lista de tipo de frete", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);


                // Runs even when the dropdown list failed to load, so the grid is still filled.
                carregarGrid();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void carregarGrid()
        {
            try
            {
                // Clearing the source first forces the grid to rebind when the new list is
                // assigned below.
                gvBandeira.DataSource = null;

                NG_Bandeira negBandeira = new NG_Bandeira();
                // A null return is treated as a failure; the grid stays empty and the list field
                // stays null.
                objListBandeiras = negBandeira.listar("TODOS", con);

                if (objListBandeiras != null)
                {
                    gvBandeira.DataSource = objListBandeiras;
                }
                else
                    MessageBox.Show("Erro ao listar as bandeiras", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form sees keys before the focused control. Enter
        /// moves focus like Tab, and Shift+Enter moves backwards. SuppressKeyPress keeps the Enter
        /// from reaching the control.
        /// </summary>
        private void Cad_Bandeiras_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true); // Forward if shift is not pressed.    
            }
        }

        private void btn_manutencao_Click(object sender, EventArgs e)
        {
            try
            {
                // Any result of 0 or less counts as failure, and the panel stays locked.
                int proxCod = NG_Bandeira.buscaCod(con);

                if (proxCod > 0)
                {
                    txtCod.Text = proxCod.ToString();
                    habilitaBtn(true);
                    // Set after habilitaBtn so the form is in insert mode before the user types.
                    altera = 0;
                    txtDesc.Focus();
                }
                else
                    MessageBox.Show("Não foi possível buscar o próximo código", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// No record is loaded here; the user types a code, and txtCod_Leave loads it while
        /// setDados keeps the mode at 2.
        /// </summary>
        private void btn_exclusao_Click(object sender, EventArgs e)
        {
            habilitaBtn(true);
            altera = 2;
            txtCod.Focus();
        }

        /// <summary>
        /// With true, it locks the mode buttons and Sair and unlocks Confirma, Abandona and the
        /// data panel; false does the reverse. Because the grid sits inside gbDados, the grid also
        /// stays disabled until a mode is chosen.
        /// </summary>
        private void habilitaBtn(bool ativa)
        {
            try
            {
                btn_manutencao.Enabled = !ativa;
                btn_exclusao.Enabled = !ativa;
                btn_sair.Enabled = !ativa;
                btn_abandona.Enabled = ativa;
                btn_confirma.Enabled = ativa;

                this.gbDados.Enabled = ativa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_confirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Bandeira objBandeira = new CL_Bandeira();

                objBandeira.b_ctadeb = txtCtaDeb.Text.Trim();
                objBandeira.b_ctacre = txtCtaCred.Text.Trim();
                // Dots are stripped in case the numeric box shows a thousands separator, e.g.
                // "1.234" becomes 1234.
                objBandeira.b_id = Convert.ToInt32(txtCod.Text.Replace(".", ""));
                objBandeira.b_nome = txtDesc.Text.Trim();
                // Parsed with the current culture; the designer default "0,00" implies a comma
                // decimal, so "2,50" gives 2.5.
                objBandeira.b_taxa = Convert.ToDouble(txtTaxa.Text);
                objBandeira.b_tipo = txtTipo.Text.Trim();
                objBandeira.b_codsef = cmbCodSefaz.SelectedValue.ToString().Trim();

                // "OK" means success; any other string is taken as the error text and shown to the
                // user.
                string ret = NG_Bandeira.gravaBandeira(objBandeira, altera, con);

                if (ret == "OK")
                    preparaNovo();
                else
                {
                    // Verifico o que que deu errado
                    string msg = "";

                    // Picks the message wording from the same mode that was sent to gravaBandeira.
                    if (altera == 0)
                        msg = "Não foi possível gravar a bandeira. Erro: " + ret;
                    else if (altera == 1)
                        msg = "Não foi possível alterar a bandeira. Erro: " + ret;
                    else
                        msg = "Não foi possível excluir a bandeira. Erro: " + ret;

                    MessageBox.Show(msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_abandona_Click(object sender, EventArgs e)
        {
            preparaNovo();
        }

        /// <summary>
        /// Order: lock the data panel again, clear the boxes, then reload the grid so a saved
        /// change appears.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                habilitaBtn(false);
                limparTxt();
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
                // "0" is the value txtCod_Leave treats as no code entered.
                txtCod.Text = "0";
                txtTaxa.Text = "0";
                txtCtaCred.Text = "";
                txtCred.Text = "";
                txtCtaDeb.Text = "";
                txtDeb.Text = "";
                txtDesc.Text = "";
                txtTipo.Text = "";
                cmbCodSefaz.SelectedValue = "99";

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_sair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// In insert mode, typing a code that already exists loads that record, and setDados
        /// switches the mode to 1 (alter).
        /// </summary>
        private void txtCod_Leave(object sender, EventArgs e)
        {
            try
            {
                // "0" means no code was entered, so the boxes are cleared and focus goes to
                // Abandona.
                if (txtCod.Text != "0")
                {
                    NG_Bandeira negBandeira = new NG_Bandeira();
                    CL_Bandeira objBandieira = negBandeira.buscaBandeira(Convert.ToInt32(txtCod.Text.Replace(".", "")), con);

                    if (objBandieira != null)
                        setDados(objBandieira);
                    else
                        MessageBox.Show("Não foi possível buscar a bandeira", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    limparTxt();
                    btn_abandona.Focus();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setDados(CL_Bandeira objBandeira)
        {
            try
            {
                // Insert mode becomes alter once a record is loaded, and delete mode stays delete,
                // so a loaded record is never inserted again.
                altera = altera == 2 ? 2 : 1; // Seto apenas ao alterar, pois a busca é feita em outros casos

                txtCod.Text = objBandeira.b_id.ToString();
                txtCtaDeb.Text = objBandeira.b_ctadeb;
                txtCtaCred.Text = objBandeira.b_ctacre;
                txtDesc.Text = objBandeira.b_nome;
                txtTaxa.Text = objBandeira.b_taxa.ToString();
                txtTipo.Text = objBandeira.b_tipo;
                cmbCodSefaz.SelectedValue = objBandeira.b_codsef.ToString();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvBandeira_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative RowIndex is the header row, which has no record.
                if (e.RowIndex >= 0)
                {
                    CL_Bandeira objBandeira = new CL_Bandeira();
                    // Reads the in-memory list rather than querying again, so it shows the data as
                    // of the last carregarGrid.
                    objBandeira = objListBandeiras.ElementAt(e.RowIndex);

                    setDados(objBandeira);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the account search as a modal dialog and reads its conctb result afterwards. A
        /// null result clears both debit boxes.
        /// </summary>
        private void btnPesqDeb_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Conctb objConctb = new CL_Conctb();
                // Chamar tela de pesquisa
                Frm_PesqConctb pesq = new Frm_PesqConctb(con);
                pesq.ShowDialog();
                // Pegar resultado
                objConctb = pesq.conctb;
                // Preencher os campos
                if (objConctb != null)
                {
                    txtDeb.Text = objConctb.con_nome;
                    txtCtaDeb.Text = objConctb.con_cod;
                }
                else
                {
                    txtDeb.Text = "";
                    txtCtaDeb.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wired to the credit-account search icon; it fills the credit code and name the same way
        /// the debit search fills its boxes.
        /// </summary>
        private void btnPesqTaxa_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Conctb objConctb = new CL_Conctb();
                Frm_PesqConctb pesq = new Frm_PesqConctb(con);
                pesq.ShowDialog();
                // Pegar resultado
                objConctb = pesq.conctb;
                // Preencher os campos
                if (objConctb != null)
                {
                    txtCtaCred.Text = objConctb.con_cod;
                    txtCred.Text = objConctb.con_nome;
                }
                else
                {
                    txtCtaCred.Text = "";
                    txtCred.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCtaDeb_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCtaDeb.Text != "")
                {
                    NG_Conctb negConctb = new NG_Conctb();
                    // Looks up the typed code with an empty second argument. On failure, only the
                    // name box is cleared and the typed code is kept.
                    CL_Conctb objConctb = negConctb.buscaConctb(txtCtaDeb.Text, "", con);

                    if (objConctb != null)
                    {
                        txtDeb.Text = objConctb.con_nome;
                    }
                    else
                    {
                        txtDeb.Text = "";
                        MessageBox.Show("Não foi possível buscar a conta", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                    txtDeb.Text = "";
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handler for txtCtaCred's Leave event. Unlike the debit handler, a failed or empty lookup
        /// clears both the code and the name.
        /// </summary>
        private void txtCtaTaxa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCtaCred.Text != "")
                {
                    NG_Conctb negConctb = new NG_Conctb();

                    CL_Conctb objConctb = negConctb.buscaConctb(txtCtaCred.Text, "", con);

                    if (objConctb != null)
                    {
                        txtCred.Text = objConctb.con_nome;
                    }
                    else
                    {
                        txtCtaCred.Text = "";
                        txtCred.Text = "";
                        MessageBox.Show("Não foi possível buscar a conta", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    txtCtaCred.Text = "";
                    txtCred.Text = "";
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
