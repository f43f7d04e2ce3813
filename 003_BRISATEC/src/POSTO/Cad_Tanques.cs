/*
 * Records one tank's stock movement for one product and one date: opening stock, entries, exits,
 * losses and gains, plus three values derived from them. Manutencao or Exclusao opens an edit
 * session and sets the mode in altera. Leaving the tank box looks up the tank and locks its
 * product. Leaving the date box loads that day's record, which switches an insert into an update.
 * Confirma sends every box and the mode to NG_Tanque.gravaTanque, and a reply of "OK" resets the
 * form to idle.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.POSTO
{
    public partial class Cad_Tanques : Form
    {
        /// <summary>
        /// altera holds the mode passed to gravaTanque: 0 by Manutencao or when no record is found,
        /// 1 once setDados loads a record, 2 by Exclusao; the error messages in btnConfirma_Click
        /// read 0 as save, 1 as change and anything else as delete.
        /// </summary>
        int altera = 0; CL_Tanque objTanque; CL_Est objEst; string con;
        /// <summary>
        /// con is passed unchanged to every NG_ lookup and save, to the search dialog and to
        /// NG_Funcoes.gravaErro.
        /// </summary>
        public Cad_Tanques (string con)
        {
            this.con = con;
            InitializeComponent();
        }

        /// <summary>
        /// Bound to btnSair, which habilitaBtn disables during an edit session, so the form can be
        /// closed only while idle.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter before the focused control. Enter then moves
        /// focus forward like Tab, and Shift+Enter moves it back, wrapping at the ends;
        /// SuppressKeyPress keeps the key from reaching the control.
        /// </summary>
        private void Cad_Tanques_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// ativa true enters an edit session: data group, Confirma and Abandona on, and the mode
        /// and exit buttons off, so the mode cannot change mid-edit. ativa false reverses every one
        /// of these.
        /// </summary>
        private void habilitaBtn(bool ativa)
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
            catch (Exception msg) { NG_Funcoes.gravaErro(msg.ToString(), con); MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Opens an insert session. Mode 0 holds until txtData_Leave finds an existing record
        /// through setDados.
        /// </summary>
        private void btnManutencao_Click(object sender, EventArgs e)
        {
            try
            {
                txtTanque.Text = "0";
                habilitaBtn(true);
                altera = 0;
                txtTanque.Focus();
            }
            catch (Exception msg) { NG_Funcoes.gravaErro(msg.ToString(), con); MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Leaves txtTanque untouched, so an unknown tank number stays visible after the other
        /// boxes are cleared.
        /// </summary>
        private void limparTxt()
        {
            try
            {
                txtAbertura.Text = "0";
                txtData.Text = "";
                txtDescricao.Text = "";
                txtDisponivel.Text = "0";
                txtEntradas.Text = "0";
                txtEscrit.Text = "0";
                txtestcod.Text = "";
                txtFechamento.Text = "0";
                txtGanhos.Text = "0";
                txtPerdas.Text = "0";
                txtSaidas.Text = "0";
            }
            catch (Exception msg) { NG_Funcoes.gravaErro(msg.ToString(), con); MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Keeps mode 2 so a record loaded for deletion stays a delete; any other mode becomes 1
        /// (update). Derived boxes get the stored values and are recomputed only when an editable
        /// amount box is left.
        /// </summary>
        private void setDados(CL_Tanque objTanque)
        {
            try
            {
                altera = (altera == 2 ? 2 : 1);
                txtDisponivel.Text = objTanque.t_disponi.ToString().Trim();
                txtAbertura.Text = objTanque.t_abertura.ToString().Trim();
                txtEntradas.Text = objTanque.t_entrada.ToString().Trim();
                txtEscrit.Text = objTanque.t_escrit.ToString().Trim();
                txtFechamento.Text = objTanque.t_fechafis.ToString().Trim();
                txtGanhos.Text = objTanque.t_ganho.ToString().Trim();
                txtPerdas.Text = objTanque.t_perda.ToString().Trim();
                txtSaidas.Text = objTanque.t_saida.ToString().Trim();
                txtAbertura.Focus();
            }
            catch (Exception msg) { NG_Funcoes.gravaErro(msg.ToString(), con); MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void txtTanque_Leave(object sender, EventArgs e)
        {
            try
            {
                // Dots are removed before parsing, so "1.234" becomes 1234; text that still is not
                // an integer throws and goes to the catch.
                int numeroTan = Convert.ToInt32(txtTanque.Text.Replace(".", ""));
                if (numeroTan > 0) {
                    // This local shadows the objTanque field; only txtData_Leave sets the field.
                    CL_Tanque objTanque = new NG_Tanque().buscaTanque(numeroTan, con);
                    // An unknown tank clears the fields and falls back to insert mode unless deleting.
                    if (objTanque != null) {
                        // The product is fixed by the tank, so its code box and search button stay
                        // locked until preparaNovo.
                        txtestcod.Text = objTanque.t_estcod;
                        txtestcod.Enabled = false;
                        btnPesquisa.Enabled = false;
                        // The date is needed to find the day's record in every mode, so focus
                        // goes to it.
                        txtData.Focus();
                    } else { if (altera != 2) altera = 0; limparTxt(); }
                }
                else { limparTxt(); btnAbandona.Focus(); }
            }
            catch (Exception msg) { NG_Funcoes.gravaErro(msg.ToString(), con); MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// An empty code does nothing, so focus can pass through. An unknown code shows a message
        /// and pulls focus back until a valid code or Abandona is used.
        /// </summary>
        private void txtestcod_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtestcod.Text != "")
                {
                    objEst = new NG_Est().buscaProd(txtestcod.Text, con);
                    if (objEst != null)
                    {
                        txtDescricao.Text = objEst.est_nome;
                        txtData.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Produto nao encontrado: ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtestcod.Focus();
                    }
                }
            }
            catch (Exception msg)
            {
                NG_Funcoes.gravaErro(msg.ToString(), con);
                MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The chosen code is written back and focus goes to txtestcod; its Leave handler then
        /// looks the product up and fills the description. Cancelling the search moves focus to
        /// Abandona.
        /// </summary>
        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            try
            {
                objEst = new CL_Est();
                PESQUISAS.Frm_PesqProdutos frm_PesqEst = new PESQUISAS.Frm_PesqProdutos();
                frm_PesqEst.ShowDialog(con);
                objEst = frm_PesqEst.est;
                if (objEst != null)
                {
                    txtestcod.Text = objEst.est_cod.ToString();
                    txtestcod.Focus();
                }
                else
                {
                    btnAbandona.Focus();
                }
            }
            catch (Exception msg)
            {
                NG_Funcoes.gravaErro(msg.ToString(), con);
                MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The mask 00/00/0000 is 10 characters when complete. Anything shorter, including a blank
        /// date, ends the whole session through preparaNovo. A complete but impossible date throws
        /// in Convert.ToDateTime and goes to the catch.
        /// </summary>
        private void txtData_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtData.Text.Trim().Length == 10)
                {
                    // The record is keyed by tank number, product code and date together.
                    objTanque = new NG_Tanque().buscaMovTanque(Convert.ToInt32(txtTanque.Text.Replace(".", "")), txtestcod.Text, Convert.ToDateTime(txtData.Text), con);
                    if (objTanque != null)
                    {
                        setDados(objTanque);
                    }
                    else
                    {
                        // No record exists for this tank, product and date, so confirming inserts
                        // a new one. In delete mode there is nothing to delete.
                        if (altera == 2)
                        {
                            MessageBox.Show("Movimento nao encontrado: ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtData.Focus();
                        }
                        else
                        {
                            altera = 0;
                            txtAbertura.Focus();
                        }
                    }
                }
                else preparaNovo();
            }
            catch (Exception msg) { NG_Funcoes.gravaErro(msg.ToString(), con); MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            try
            {
                preparaNovo();
            }
            catch (Exception msg) { NG_Funcoes.gravaErro(msg.ToString(), con); MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Returns the form to idle: tank 0, product box and search unlocked, all boxes cleared and
        /// the mode buttons enabled. Mode is not reset here; the next Manutencao or Exclusao sets
        /// it.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                txtTanque.Text = "0";
                txtestcod.Enabled = true;
                btnPesquisa.Enabled = true;
                limparTxt();
                habilitaBtn(false);
            }
            catch (Exception msg) { NG_Funcoes.gravaErro(msg.ToString(), con); MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// The derived boxes are sent exactly as shown, so they match the inputs only if
        /// txtAbertura_Leave ran after the last edit. Any parse failure, such as an empty date,
        /// goes to the catch before anything is saved.
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Tanque objT = new CL_Tanque();
                objT.t_abertura = Convert.ToDouble(txtAbertura.Text);
                objT.t_data = Convert.ToDateTime(txtData.Text);
                objT.t_disponi = Convert.ToDouble(txtDisponivel.Text);
                objT.t_entrada = Convert.ToDouble(txtEntradas.Text);
                objT.t_escrit = Convert.ToDouble(txtEscrit.Text);
                objT.t_estcod = txtestcod.Text;
                objT.t_fechafis = Convert.ToDouble(txtFechamento.Text);
                objT.t_ganho = Convert.ToDouble(txtGanhos.Text);
                objT.t_perda = Convert.ToDouble(txtPerdas.Text);
                objT.t_saida = Convert.ToDouble(txtSaidas.Text);
                objT.t_tanque = Convert.ToInt32(txtTanque.Text.Replace(".", ""));
                // Any reply other than "OK" is treated as an error text and shown in a message
                // chosen by the mode; the form stays in the session so the user can retry or
                // abandon.
                string rt = NG_Tanque.gravaTanque(objT, altera, con);
                if (rt == "OK") { preparaNovo(); }
                else
                {
                    if (altera == 0)
                    {
                        MessageBox.Show("Não foi possível gravar a cor do produto, erro:" + rt, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (altera == 1)
                        {
                            MessageBox.Show("Não foi possível alterar a cor do produto, erro:" + rt, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível excluir a cor do produto, erro:" + rt, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception msg) { NG_Funcoes.gravaErro(msg.ToString(), con); MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Shared Leave handler of the five editable amount boxes. Available = opening + entries;
        /// book stock = available - exits; physical close = book stock - losses + gains. Example:
        /// 1000, 500, 300, 20, 5 gives 1500, 1200 and 1185. The three result boxes are disabled, so
        /// they change only here or in setDados.
        /// </summary>
        private void txtAbertura_Leave(object sender, EventArgs e)
        {
            try
            {
                double abertura = Convert.ToDouble(txtAbertura.Text);
                double entrada = Convert.ToDouble(txtEntradas.Text);
                double saida = Convert.ToDouble(txtSaidas.Text);
                double perdas = Convert.ToDouble(txtPerdas.Text);
                double ganhos = Convert.ToDouble(txtGanhos.Text);
                double fechamento;
                
                txtDisponivel.Text = (abertura + entrada).ToString();
                txtEscrit.Text = (abertura + entrada - saida).ToString();
                fechamento = abertura + entrada - saida - perdas + ganhos;
                txtFechamento.Text = (fechamento).ToString();
            }
            catch (Exception msg) { NG_Funcoes.gravaErro(msg.ToString(), con); MessageBox.Show("ERRO: " + msg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Opens a delete session. Mode 2 survives setDados and an unknown tank, and txtData_Leave
        /// refuses a missing record, so Confirma acts only on a loaded one.
        /// </summary>
        private void btnExclusao_Click(object sender, EventArgs e)
        {
            txtTanque.Text = "0";
            habilitaBtn(true);
            altera = 2;
            txtTanque.Focus();
        }
    }
}
