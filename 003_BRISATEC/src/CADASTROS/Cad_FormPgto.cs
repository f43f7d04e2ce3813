/*
 * Maintains payment-method records through a Windows form: a grid lists every record, and the
 * fields below it edit one record at a time. habilitaBtn switches the form between a browsing
 * state and an editing state. Manutenção gets the next free code and starts an insert, Exclusão
 * asks for a code to delete, and loading a record (by typing its code or double-clicking a grid
 * row) fills the fields through setDados. The shared field altera holds the pending operation
 * until Confirma sends it, with a CL_FormaPgto built from the fields, to
 * NG_FormaPgto.gravaFormaPgto. Apart from the constructor and the key handler, each method catches
 * its own exceptions, logs them with the connection string through NG_Funcoes.gravaErro and shows
 * them in a message box.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FormPgto : Form
    {
        /// <summary>
        /// Connection string. It is passed to every data and logging call and to the account search
        /// dialog.
        /// </summary>
        string con;
        /// <summary>
        /// Pending operation read by btn_confirma_Click: 0 inserts, 1 changes and 2 deletes.
        /// Manutenção sets 0, Exclusão sets 2, and setDados turns any value other than 2 into 1.
        /// </summary>
        int altera;
        /// <summary>
        /// The list currently bound to the grid. gvFormas_CellDoubleClick reads a record from it by
        /// row index, so it must be the same list the grid shows.
        /// </summary>
        List<CL_FormaPgto> objListFormaPgto;
        /// <summary>
        /// Choices for cmbFormaPgto. The combo displays "descricao" and uses "codigo" as its value.
        /// </summary>
        List<CL_TiposDDL> objListTipos;
        public Cad_FormPgto(string con)
        {
            InitializeComponent();
            this.con = con;
            // Stops the grid from adding a column per property. The grid then shows only the five
            // designer columns, which are bound by DataPropertyName (f_codigo, f_descri, f_tipo,
            // f_ctadeb, f_ctacre).
            gvFormas.AutoGenerateColumns = false;
            // When this returns null, the combo is left unbound and the form still opens with the
            // grid loaded.
            objListTipos = CL_TiposDDL.carregarFormasPgto();
            if (objListTipos != null)
            {
                cmbFormaPgto.DataSource = objListTipos;
                cmbFormaPgto.SelectedValue = "0";
            }
            carregarGrid();
        }
        /// <summary>
        /// Runs before the focused control sees the key, because the form has KeyPreview set. Enter
        /// moves focus through the tab order like Tab does, and Shift+Enter moves backwards.
        /// </summary>
        private void Cad_FormPgto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // Suppressing the key press keeps Enter from reaching the focused control, so it
                // neither beeps nor inserts text.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btn_sair_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_abandona_Click(object sender, EventArgs e)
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
        /// <summary>
        /// Returns to the browsing state with empty fields and a freshly loaded grid. It runs after
        /// a successful save and after Abandona. It does not reset altera; the next Manutenção or
        /// Exclusão sets it again.
        /// </summary>
        void preparaNovo()
        {
            try
            {
                habilitaBtn(false);
                limparTxt();
                carregarGrid();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        void limparTxt()
        {
            try
            {
                txtCod.Text = "0";
                txtCred.Text = "";
                txtCtaCred.Text = "";
                txtCtaDeb.Text = "";
                txtDeb.Text = "";
                txtDesc.Text = "";
                txtTipo.Text = "";
                txtVlr.Text = "";
                txtReceb.Text = "";
                txtapp.Text = "";
                txtTEF.Text = "";
                txtCnpj.Text = "";
                // Index 0 is the blank entry of cmbFormaVlr, so the saved form-of-value code
                // becomes empty.
                cmbFormaVlr.SelectedIndex = 0;
                cmbFormaPgto.SelectedValue = "0";
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_confirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_FormaPgto objFormaPgto = new CL_FormaPgto();
                // Dots are removed before conversion, so a grouped display such as "1.234" becomes
                // 1234.
                objFormaPgto.f_codigo = Convert.ToInt32(txtCod.Text.Replace(".", ""));
                objFormaPgto.f_descri = txtDesc.Text;
                objFormaPgto.f_tipo = txtTipo.Text;
                objFormaPgto.f_ctadeb = txtCtaDeb.Text;
                objFormaPgto.f_ctacre = txtCtaCred.Text;
                objFormaPgto.f_tpag = txtVlr.Text;
                // Stores only the first letter of the chosen item: index 1 gives "D", 2 gives "C"
                // and 3 gives "O". The blank entry (0) or no selection (-1) gives "". setDados
                // maps these letters back to the same indexes.
                objFormaPgto.f_frmvlr = cmbFormaVlr.SelectedIndex <= 0 ? "" : cmbFormaVlr.SelectedItem.ToString().Substring(0, 1);
                // If nothing is selected, SelectedValue is null and Convert.ToInt32 yields 0.
                objFormaPgto.f_codsefaz = Convert.ToInt32(cmbFormaPgto.SelectedValue);
                objFormaPgto.f_ctbrec = txtReceb.Text.Trim();
                objFormaPgto.f_app = txtapp.Text.Trim();
                objFormaPgto.f_tef = txtTEF.Text.Trim();
                objFormaPgto.f_cnpjpgto = txtCnpj.Text.Trim();
                // Anything other than "OK" is an error text. The form then stays in the editing
                // state with its fields intact, so the user can correct and confirm again.
                string msgRetorno = NG_FormaPgto.gravaFormaPgto(objFormaPgto, altera, con);
                if (msgRetorno == "OK")
                    preparaNovo();
                else
                {
                    if (altera == 0)
                        MessageBox.Show("Não foi possível gravar a forma de pagamento, erro:" + msgRetorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if(altera == 1)
                        MessageBox.Show("Não foi possível alterar a forma de pagamento, erro:" + msgRetorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show("Não foi possível excluir a forma de pagamento, erro:" + msgRetorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a delete. Focus goes to the code field, and leaving that field loads the record
        /// through txtCod_Leave. Because setDados keeps altera at 2, Confirma then deletes that
        /// record.
        /// </summary>
        private void btn_exclusao_Click(object sender, EventArgs e)
        {
            try
            {
                habilitaBtn(true);
                altera = 2;
                txtCod.Focus();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// true opens the editing state: Abandona, Confirma and the data group are enabled, and
        /// Manutenção, Exclusão and Sair are disabled. false reverses every one of these. The grid
        /// sits inside gbDados, so it can be double-clicked only while editing.
        /// </summary>
        void habilitaBtn(bool ativa)
        {
            try
            {
                btn_manutencao.Enabled = !ativa;
                btn_exclusao.Enabled = !ativa;
                btn_sair.Enabled = !ativa;

                btn_abandona.Enabled = ativa;
                btn_confirma.Enabled = ativa;
                gbDados.Enabled = ativa;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        void carregarGrid()
        {
            try
            {
                // Unbinding first makes the grid rebind to the new list object even if the old
                // binding was still in place.
                gvFormas.DataSource = null;
                objListFormaPgto = new NG_FormaPgto().listar("TODOS", con);
                if (objListFormaPgto != null)
                {
                    gvFormas.DataSource = objListFormaPgto;
                }
                else
                {
                    MessageBox.Show("Erro ao listar as ncm", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_manutencao_Click(object sender, EventArgs e)
        {
            try
            {
                // A code of 0 or less is treated as a failure, and the form stays in the browsing
                // state.
                int cod = NG_FormaPgto.buscaCod(con);
                if (cod > 0)
                {
                    txtCod.Text = cod.ToString();
                    habilitaBtn(true);
                    altera = 0;
                    // Focus skips the code field, whose Leave handler would otherwise try to load
                    // a record under the new code.
                    txtDesc.Focus();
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

        /// <summary>
        /// Any code other than "0" is looked up and the record is loaded into the fields. In an
        /// insert this also switches altera from 0 to 1. A code of "0" clears every field and moves
        /// focus to Abandona.
        /// </summary>
        private void txtCod_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCod.Text != "0")
                {
                    CL_FormaPgto objForma = new NG_FormaPgto().buscaFormaPgto(Convert.ToInt32(txtCod.Text.Replace(".", "")), con);
                    if (objForma != null)
                    {
                        setDados(objForma);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar a forma de pagamento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    limparTxt();
                    btn_abandona.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvFormas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    CL_FormaPgto objForma = new CL_FormaPgto();
                    // Assumes the grid row order matches objListFormaPgto, which holds while the
                    // grid shows the list in its own order.
                    objForma = objListFormaPgto.ElementAt(e.RowIndex);
                    setDados(objForma);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        void setDados(CL_FormaPgto objFormaPgto)
        {
            try
            {
                // Keeps a delete started by Exclusão as a delete. Any other state becomes a
                // change, because the record being loaded already exists.
                altera = altera == 2 ? 2 : 1;
                txtCod.Text = objFormaPgto.f_codigo.ToString();
                txtDesc.Text = objFormaPgto.f_descri;
                txtTipo.Text = objFormaPgto.f_tipo;
                txtCtaDeb.Text = objFormaPgto.f_ctadeb;
                txtCtaCred.Text = objFormaPgto.f_ctacre;
                txtVlr.Text = objFormaPgto.f_tpag;
                txtReceb.Text = objFormaPgto.f_ctbrec;
                // Code 3 is formatted as "03" before it is matched against the combo's codigo
                // values.
                cmbFormaPgto.SelectedValue = objFormaPgto.f_codsefaz.ToString("00");
                cmbFormaVlr.SelectedIndex = objFormaPgto.f_frmvlr == "D" ? 1 : objFormaPgto.f_frmvlr == "C" ? 2 : objFormaPgto.f_frmvlr == "O" ? 3 : 0;
                txtapp.Text = objFormaPgto.f_app;
                txtTEF.Text = objFormaPgto.f_tef;
                txtCnpj.Text = objFormaPgto.f_cnpjpgto;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the name of the debit account whose code was typed. An empty code clears the name
        /// without a query, and a code that is not found clears the name and reports an error.
        /// </summary>
        private void txtCtaDeb_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCtaDeb.Text != "")
                {
                    CL_Conctb objConctb = new NG_Conctb().buscaConctb(txtCtaDeb.Text, "", con);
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
                {
                    txtDeb.Text = "";
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same lookup as txtCtaDeb_Leave, applied to the credit account code and its name box.
        /// </summary>
        private void txtCtaCred_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCtaCred.Text != "")
                {
                    CL_Conctb objConctb = new NG_Conctb().buscaConctb(txtCtaCred.Text, "", con);
                    if (objConctb != null)
                    {
                        txtCred.Text = objConctb.con_nome;
                    }
                    else
                    {
                        txtCred.Text = "";
                        MessageBox.Show("Não foi possível buscar a conta", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    txtCred.Text = "";
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPesqDeb_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Conctb objConctb = new CL_Conctb();
                PESQUISAS.Frm_PesqConctb frmConctb = new PESQUISAS.Frm_PesqConctb(con);
                // ShowDialog blocks until the search form closes, so conctb holds the final choice
                // when it is read.
                frmConctb.ShowDialog();
                objConctb = frmConctb.conctb;
                // A null result clears both the code and the name. The debit fields are therefore
                // never left holding a code without its name.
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
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same search flow as btnPesqDeb_Click, filling the credit account code and its name.
        /// </summary>
        private void btnPesqCred_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Conctb objConctb = new CL_Conctb();
                PESQUISAS.Frm_PesqConctb frmConctb = new PESQUISAS.Frm_PesqConctb(con);
                frmConctb.ShowDialog();
                objConctb = frmConctb.conctb;
                if (objConctb != null)
                {
                    txtCred.Text = objConctb.con_nome;
                    txtCtaCred.Text = objConctb.con_cod;
                }
                else
                {
                    txtCred.Text = "";
                    txtCtaCred.Text = "";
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
