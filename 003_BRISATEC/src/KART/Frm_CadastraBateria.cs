/*
 * Windows Forms screen for registering karting heats. Each record ties a race number, a heat
 * number, a date, start and end times and a kart to a participant, with an optional responsible
 * person. In the idle state, Manutenção, Exclusão and Sair are enabled; habilitaBtn switches to an
 * editing state that enables the Bateria group, Encerrar and Abandonar, and preparaNovo returns to
 * idle. The integer altera holds the mode passed to NG_Bateria.gravaBateria: 0 insert, 1 change, 2
 * delete, going by the error texts in cadastraBateria. objListBateria holds the current race's
 * heats, which the grid shows and double-click reads back by row, and Confirmar applies an 18-year
 * age rule before saving.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRISATEC.CADASTROS;
using BRISATEC.PESQUISAS;
using BRISATEC.TELA_RELATORIO;

namespace BRISATEC.KART
{
    public class Frm_CadastraBateria : Form
    {
        /// <summary>
        /// Connection string handed to every NG_ call and to the error log.
        /// </summary>
        private string con;
        /// <summary>
        /// Save mode for gravaBateria: 0 insert, 1 change, 2 delete. Exclusão sets 2, and setDados
        /// and txtCorrida_Leave keep 2 once it is set.
        /// </summary>
        private int altera;
        /// <summary>
        /// Participant resolved by txtParticip_Leave or setDados; btnConfirma copies its code,
        /// name, birth date, document and phone into the heat.
        /// </summary>
        private CL_Particip objParticip;
        /// <summary>
        /// Optional responsible person, resolved and used the same way as objParticip; it lets a
        /// participant under 18 be saved.
        /// </summary>
        private CL_Particip objResponsavel;
        /// <summary>
        /// Heats of the race in txtCorrida, bound to gvBateria. Grid row indexes map straight onto
        /// this list, so it must be the grid's current DataSource.
        /// </summary>
        private List<CL_Bateria> objListBateria;
        /// <summary>
        /// Company data loaded once in the constructor and passed to the report and
        /// client-registration dialogs.
        /// </summary>
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Logged-in user; its u_email decides whether the reset-readings button is shown.
        /// </summary>
        private CL_Dalbetor objDalbetor;

        /// <summary>
        /// Needs a connection string and the current user. If the company lookup returns null, the
        /// form is still built, but Close is deferred to the Load event so the window shuts as soon
        /// as it is shown.
        /// </summary>
        public Frm_CadastraBateria(string con, CL_Dalbetor objDalbetor)
        {
            try
            {
                InitializeComponent();
                this.con = con;
                this.objDalbetor = objDalbetor;
                // Only the three designer columns bound to b_id, b_nomepart and b_kart appear; no
                // extra columns are generated from CL_Bateria's properties.
                gvBateria.AutoGenerateColumns = false;
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Close cannot usefully run before the form is displayed, so it is hooked to
                    // Load instead.
                    Load += (s, ev) => Close();
                }
                // btnZerar starts hidden, and only these two account emails make it visible.
                if (objDalbetor.u_email == "operator@raceway.example" || objDalbetor.u_email == "admin@raceway.example")
                {
                    btnZerar.Visible = true;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-clicking a data row loads that heat into the edit fields. Header clicks give
        /// RowIndex -1 and are ignored.
        /// </summary>
        private void gvBateria_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    CL_Bateria objBateria = new CL_Bateria();
                    // Works only because gvBateria.DataSource is objListBateria, so the row index
                    // equals the list index.
                    objBateria = objListBateria.ElementAt(e.RowIndex);
                    setDados(objBateria);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies a heat into the text boxes and the participant fields. Because it only fills
        /// fields, a later Confirmar updates this record (altera 1) or deletes it (altera 2 kept
        /// after Exclusão).
        /// </summary>
        private void setDados(CL_Bateria objBateria)
        {
            try
            {
                altera = (altera == 2 ? 2 : 1);
                txtId.Text = objBateria.b_id.ToString();
                txtCorrida.Text = objBateria.b_corrida.ToString();
                txtBateria.Text = objBateria.b_bateria.ToString();
                txtData.Text = objBateria.b_data.ToShortDateString();
                txtHorai.Text = objBateria.b_horai;
                txtHoraf.Text = objBateria.b_horaf;
                txtKart.Text = objBateria.b_kart.ToString();
                txtParticip.Text = objBateria.particip.p_codNome;
                // A responsible code of 0 means none, so the box is cleared instead of reading
                // from responsavel.
                if (objBateria.b_responsavel > 0)
                {
                    txtResponsavel.Text = objBateria.responsavel.p_codNome;
                }
                else
                {
                    txtResponsavel.Text = "";
                }
                // Keeping the objects, not just the text, lets btnConfirma rebuild the record
                // without looking the people up again.
                objParticip = objBateria.particip;
                objResponsavel = objBateria.responsavel;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter before any control. Enter moves focus to the
        /// next control in tab order and Shift+Enter to the previous one, and the key press is
        /// suppressed so no beep or newline occurs.
        /// </summary>
        private void Frm_CadastraBateria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Starts a new heat. buscaCod supplies the next id together with race and heat numbers,
        /// the date defaults to today, the list is emptied, and altera 0 makes the next save an
        /// insert. Focus goes to the start time.
        /// </summary>
        private void btnManutencao_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Bateria objBateria = new CL_Bateria();
                objBateria = new NG_Bateria().buscaCod(con);
                if (objBateria != null)
                {
                    txtId.Text = objBateria.b_id.ToString();
                    txtCorrida.Text = objBateria.b_corrida.ToString();
                    txtBateria.Text = objBateria.b_bateria.ToString();
                    txtData.Text = DateTime.Now.ToShortDateString();
                    objListBateria = new List<CL_Bateria>();
                    habilitaBtn(true);
                    altera = 0;
                    txtHorai.Focus();
                }
                else
                {
                    // A null from buscaCod leaves the form idle, because habilitaBtn is never
                    // reached.
                    MessageBox.Show("Não foi possível buscar o próximo código", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// true enters editing: the Bateria group, Encerrar and Abandonar are enabled, and
        /// Manutenção, Exclusão and Sair are disabled so the form cannot be closed mid-edit. false
        /// reverses every flag.
        /// </summary>
        private void habilitaBtn(bool ativa)
        {
            try
            {
                btnManutencao.Enabled = !ativa;
                btnExclusao.Enabled = !ativa;
                btnSair.Enabled = !ativa;
                btnEncerrar.Enabled = ativa;
                btnAbandona.Enabled = ativa;
                gbBateria.Enabled = ativa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enters delete mode without loading anything. The user then picks a heat via txtId or the
        /// grid, and Confirmar sends altera 2.
        /// </summary>
        private void btnExclusao_Click(object sender, EventArgs e)
        {
            habilitaBtn(true);
            altera = 2;
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            preparaNovo();
        }

        /// <summary>
        /// Returns to the idle state: clears every field and list, then disables the editing
        /// controls.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                limparTxt();
                habilitaBtn(false);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The numeric boxes go back to "0" rather than empty, so later Convert.ToInt32 calls on
        /// them still parse. Clearing the grid's DataSource together with objListBateria keeps the
        /// row-to-list mapping consistent.
        /// </summary>
        private void limparTxt()
        {
            try
            {
                txtId.Text = "0";
                txtBateria.Text = "0";
                txtCorrida.Text = "0";
                txtData.Text = "";
                txtHoraf.Text = "";
                txtHorai.Text = "";
                txtKart.Text = "0";
                txtParticip.Text = "";
                txtResponsavel.Text = "";
                objParticip = null;
                objResponsavel = null;
                objListBateria = null;
                gvBateria.DataSource = null;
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

        /// <summary>
        /// Builds a CL_Bateria from the fields and saves it through cadastraBateria. If no
        /// participant is resolved, nothing is saved and no message is shown.
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Bateria objBateria = new CL_Bateria();
                // NumericBox text can carry '.' group separators, which are removed before
                // parsing; for example "1.234" becomes 1234.
                objBateria.b_bateria = Convert.ToInt32(txtBateria.Text.Replace(".", ""));
                objBateria.b_corrida = Convert.ToInt32(txtCorrida.Text.Replace(".", ""));
                objBateria.b_data = Convert.ToDateTime(txtData.Text);
                objBateria.b_horaf = txtHoraf.Text.Trim();
                objBateria.b_horai = txtHorai.Text.Trim();
                objBateria.b_id = Convert.ToInt32(txtId.Text.Replace(".", ""));
                objBateria.b_kart = Convert.ToInt32(txtKart.Text.Replace(".", ""));
                objBateria.b_nomepart = objParticip != null ? objParticip.p_nome : "";
                objBateria.b_particip = objParticip != null ? objParticip.p_clicod : 0;
                objBateria.b_nomeresp = objResponsavel != null ? objResponsavel.p_nome : "";
                objBateria.b_responsavel = objResponsavel != null ? objResponsavel.p_clicod : 0;
                // Missing people become empty strings and code 0 instead of null, so the flat b_
                // fields are always filled.
                objBateria.b_dtnasc = objParticip != null ? objParticip.p_nasc.ToShortDateString() : "";
                objBateria.b_cgc = objParticip != null ? objParticip.p_cgc : "";
                objBateria.b_fone = objParticip != null ? objParticip.p_fone : "";
                objBateria.b_dtnascresp = objResponsavel != null ? objResponsavel.p_nasc.ToShortDateString() : "";
                objBateria.b_cgcresp = objResponsavel != null ? objResponsavel.p_cgc : "";
                objBateria.b_foneresp = objResponsavel != null ? objResponsavel.p_fone : "";
                objBateria.particip = objParticip;
                objBateria.responsavel = objResponsavel;

                if (objBateria.particip != null)
                {
                    // A birth date whose short form is 01/01/0001, the default DateTime, counts as
                    // unknown and skips the age rule.
                    if (objBateria.particip.p_nasc.ToShortDateString() != "01/01/0001")
                    {
                        // Adults are saved directly. Minors are saved only when a responsible
                        // person is set; otherwise an error is shown.
                        if (CalculaDiferencaDatas(objBateria.particip.p_nasc) == true)
                        {
                            cadastraBateria(objBateria);
                        }
                        else if (objBateria.responsavel != null)
                        {
                            cadastraBateria(objBateria);
                        }
                        else
                        {
                            MessageBox.Show("Participante menor de 18 e sem responsável informado", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        cadastraBateria(objBateria);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// gravaBateria returns text that starts with "OK" on success; on insert, the rest is the
        /// new id, for example "OK57" gives 57. A reply shorter than two characters makes Substring
        /// throw, and the catch logs it.
        /// </summary>
        private void cadastraBateria(CL_Bateria objBateria)
        {
            try
            {
                string recebeMetodo = NG_Bateria.gravaBateria(objBateria, (altera), con);
                if (recebeMetodo.Substring(0, 2) == "OK")
                {
                    if (altera == 0)
                    {
                        objBateria.b_id = Convert.ToInt32(recebeMetodo.Substring(2, recebeMetodo.Length - 2));
                        txtId.Text = objBateria.b_id++.ToString();
                    }

                    // After any successful save the mode goes back to insert, the race's grid is
                    // reloaded, and only participant, responsible and kart are cleared. Race,
                    // heat, date and times stay filled for the next driver in the same heat.
                    altera = 0;
                    carregarGrid(objBateria);
                    objParticip = null;
                    objResponsavel = null;
                    txtParticip.Text = "";
                    txtResponsavel.Text = "";
                    txtKart.Text = "0";
                }
                else
                {
                    string msg = "";
                    // The failure message is chosen by altera: 0 gravar, 1 alterar, anything else
                    // excluir.
                    if (altera == 0)
                    {
                        msg = "Não foi possível gravar o participante. Erro: " + recebeMetodo;
                    }
                    else if (altera == 1)
                    {
                        msg = "Não foi possível alterar o participante. Erro: " + recebeMetodo;
                    }
                    else
                    {
                        msg = "Não foi possível excluir o participante. Erro: " + recebeMetodo;
                    }

                    MessageBox.Show(msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads objListBateria for the race number in txtCorrida and rebinds the grid; the
        /// argument is not read. A null list leaves the old binding in place and shows an error.
        /// </summary>
        private void carregarGrid(CL_Bateria objbateria)
        {
            try
            {
                objListBateria = new NG_Bateria().listar("", "", Convert.ToInt32(txtCorrida.Text.Replace(".", "")), con);
                if (objListBateria != null)
                {
                    gvBateria.DataSource = objListBateria;
                }
                else
                {
                    MessageBox.Show("Erro ao listar a bateria", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true when the person is at least 18 years old, judged from dataInicial up to the
        /// current clock. It borrows a month when the birth day-of-month is later than today's, and
        /// a year when the adjusted birth month is later than the current month. Only the resulting
        /// year count decides the answer.
        /// </summary>
        public bool CalculaDiferencaDatas(DateTime dataInicial)
        {
            DateTime dataFinal = DateTime.Now;

            // Month lengths indexed 0 to 11. February is -1 here and is filled in later from the
            // birth year's leap status.
            int[] dias = new int[12] { 31, -1, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            int alteraMes = 0;

            //verifica se a dataInicial é maior que a dataFinal
            if (dataInicial.Day > dataFinal.Day)
            {
                // Uses the length of the birth month, not the current month. For example, a birth
                // day of 20 and a current day of 10 in May gives 31.
                alteraMes = dias[dataInicial.Month - 1];
            }

            if (alteraMes == -1) //ajusta a data de fevereiro para ano bissexto
            {
                if (DateTime.IsLeapYear(dataInicial.Year))
                    alteraMes = 29;
                else
                    alteraMes = 28;
            }

            int dias2 = 0, meses2 = 0, meses = 0;
            if (alteraMes != 0)
            {
                // Continuing the example: 10 + 31 - 20 = 21 days, and alteraMes becomes 1 to carry
                // one month.
                dias2 = (dataFinal.Day + alteraMes) - dataInicial.Day;
                alteraMes = 1;
            }
            else
                dias2 = dataFinal.Day - dataInicial.Day;

            // With birth month 5, the carry makes 6, which is greater than the current month 5. So
            // 5 + 12 - 6 = 11 months, and one year is carried.
            if ((dataInicial.Month + alteraMes) > dataFinal.Month)
            {
                meses2 = (dataFinal.Month + 12) - (dataInicial.Month + alteraMes);
                alteraMes = 1;
            }
            else
            {
                meses2 = dataFinal.Month - (dataInicial.Month + alteraMes);
                alteraMes = 0;
            }

            // In the example, a calendar-year difference of 18 gives 18 - 1 = 17, so the function
            // returns false. Ten days later the day carry disappears and the result becomes 18,
            // which returns true.
            meses = dataFinal.Year - (dataInicial.Year + alteraMes);
            if (meses < 18)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Closes the session. When the race list is loaded, the report dialog opens twice, first
        /// with "T" and then with "R", each modal in turn. The form then always returns to idle,
        /// even if no list was loaded.
        /// </summary>
        private void btnEncerrar_Click(object sender, EventArgs e)
        {
            try
            {
                if (objListBateria != null)
                {
                    Frm_ExibeRelatorio frm = new Frm_ExibeRelatorio(con);
                    frm.ShowDialog(objListBateria, objEmpresa, "T");
                    frm.ShowDialog(objListBateria, objEmpresa, "R");
                }
                preparaNovo();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the end time as start plus 15 minutes. Characters 0-1 are the hour and 3-4 the
        /// minutes of the 00:00 mask, so 14:50 gives 15:05. A partly typed or out-of-range time
        /// throws, and the catch logs it.
        /// </summary>
        private void txtHorai_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtHorai.Text.Trim().Length > 1)
                {
                    DateTime horaAux = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(txtHorai.Text.Trim().Substring(0, 2)), Convert.ToInt32(txtHorai.Text.Trim().Substring(3, 2)), 0);
                    txtHoraf.Text = horaAux.AddMinutes(15).ToShortTimeString();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resolves typed text to a participant. A direct buscaParticip match wins. Otherwise
        /// listar searches with filter "2": zero hits warns and refocuses, one hit is taken,
        /// several open a picker, and a null list is reported as an error. An empty box clears
        /// objParticip.
        /// </summary>
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtParticip.Text != "")
                {
                    objParticip = new NG_Particip().buscaParticip(txtParticip.Text, con);
                    if (objParticip != null)
                    {
                        txtParticip.Text = objParticip.p_codNome;
                    }
                    else
                    {
                        List<CL_Particip> objListParticip = new NG_Particip().listar(txtParticip.Text, con, "2", 0, 0);
                        if (objListParticip != null && objListParticip.Count == 0)
                        {
                            objParticip = null;
                            MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtParticip.Text = "";
                            txtParticip.Focus();
                        }
                        else if (objListParticip != null && objListParticip.Count == 1)
                        {
                            objParticip = new CL_Particip();
                            objParticip = objListParticip.ElementAt(0);
                            txtParticip.Text = objParticip.p_codNome;
                        }
                        else if (objListParticip != null && objListParticip.Count > 1)
                        {
                            Frm_SelectPesqParticip frm = new Frm_SelectPesqParticip();
                            objParticip = new CL_Particip();
                            frm.ShowDialog(objListParticip, con);
                            // A null result means the picker was left without a choice.
                            // objParticip stays null and the typed text is kept.
                            objParticip = frm.particip;
                            if (objParticip != null)
                            {
                                txtParticip.Text = objParticip.p_codNome;
                            }
                            else
                            {
                                objParticip = null;
                            }
                        }
                        else
                        {
                            objParticip = null;
                            txtParticip.Text = "";
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    objParticip = null;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCadParticip_Click(object sender, EventArgs e)
        {
            cadastraParticip();
        }

        /// <summary>
        /// Opens client registration with no client preloaded. Nothing is read back, so the user
        /// must then type the new person's code into the participant or responsible box.
        /// </summary>
        private void cadastraParticip()
        {
            try
            {
                Cad_ClientePDV frm = new Cad_ClientePDV(null, objEmpresa, con);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCadResp_Click(object sender, EventArgs e)
        {
            cadastraParticip();
        }

        /// <summary>
        /// On entry the box shows only the code. On leave, txtParticip_Leave looks that code up
        /// again and shows p_codNome, so moving through the field keeps the selection.
        /// </summary>
        private void txtParticip_Enter(object sender, EventArgs e)
        {
            if (objParticip != null)
            {
                txtParticip.Text = objParticip.p_clicod.ToString();
            }
        }

        /// <summary>
        /// Same resolution steps as txtParticip_Leave, applied to the optional responsible person
        /// and objResponsavel.
        /// </summary>
        private void txtResponsavel_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtResponsavel.Text != "")
                {
                    objResponsavel = new NG_Particip().buscaParticip(txtResponsavel.Text, con);
                    if (objResponsavel != null)
                    {
                        txtResponsavel.Text = objResponsavel.p_codNome;
                    }
                    else
                    {
                        List<CL_Particip> objListParticip = new NG_Particip().listar(txtResponsavel.Text, con, "2", 0, 0);
                        if (objListParticip != null && objListParticip.Count == 0)
                        {
                            objResponsavel = null;
                            MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtResponsavel.Text = "";
                            txtResponsavel.Focus();
                        }
                        else if (objListParticip != null && objListParticip.Count == 1)
                        {
                            objResponsavel = new CL_Particip();
                            objResponsavel = objListParticip.ElementAt(0);
                            txtResponsavel.Text = objResponsavel.p_codNome;
                        }
                        else if (objListParticip != null && objListParticip.Count > 1)
                        {
                            Frm_SelectPesqParticip frm = new Frm_SelectPesqParticip();
                            objResponsavel = new CL_Particip();
                            frm.ShowDialog(objListParticip, con);
                            objResponsavel = frm.particip;
                            if (objResponsavel != null)
                            {
                                txtResponsavel.Text = objResponsavel.p_codNome;
                            }
                            else
                            {
                                objResponsavel = null;
                            }
                        }
                        else
                        {
                            objResponsavel = null;
                            txtResponsavel.Text = "";
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    objResponsavel = null;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the responsible person's code on entry, so the Leave lookup can find the same
        /// person again.
        /// </summary>
        private void txtResponsavel_Enter(object sender, EventArgs e)
        {
            if (objResponsavel != null)
            {
                txtResponsavel.Text = objResponsavel.p_clicod.ToString();
            }
        }

        /// <summary>
        /// Opens the race search. A chosen race above 0 is written to txtCorrida and focused, so
        /// that the heats load when focus next leaves the box.
        /// </summary>
        private void btnPesqCorrida_Click(object sender, EventArgs e)
        {
            try
            {
                Frm_PesqBateria frm = new Frm_PesqBateria(con);
                frm.ShowDialog();
                int corrida= frm.corrida;
                if (corrida > 0)
                {
                    txtCorrida.Text = corrida.ToString();
                    txtCorrida.Focus();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the heats of the typed race into the grid and clears the per-driver fields. A race
        /// of 0 resets the whole form to idle instead, and non-numeric text throws and is logged.
        /// </summary>
        private void txtCorrida_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(txtCorrida.Text.Replace(".", "")) > 0)
                {
                    objListBateria = new NG_Bateria().listar("", "", Convert.ToInt32(txtCorrida.Text.Replace(".", "")), con);
                    if (objListBateria != null)
                    {
                        gvBateria.DataSource = objListBateria;
                        objParticip = null;
                        objResponsavel = null;
                        txtParticip.Text = "";
                        txtResponsavel.Text = "";
                        txtKart.Text = "0";

                        // After loading a race, the id box takes the id from buscaCod, and
                        // altera returns to insert unless delete mode is on.
                        altera = (altera == 2 ? 2 : 0);
                        // If buscaCod fails, the id box shows 0. txtId_Leave treats 0 as a reset
                        // if the user then tabs through it.
                        CL_Bateria objBateriaAux = new NG_Bateria().buscaCod(con);
                        if (objBateriaAux != null)
                        {
                            txtId.Text = objBateriaAux.b_id.ToString();
                        }
                        else
                        {
                            txtId.Text = "0";
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível listar as corridas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Typing an existing heat id loads that heat and its race's list into the fields and grid.
        /// An unknown id, or a null list, changes nothing, and 0 resets the form.
        /// </summary>
        private void txtId_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(txtId.Text.Replace(".", "")) > 0)
                {
                    CL_Bateria objBateria = new NG_Bateria().buscaBateria(Convert.ToInt32(txtId.Text.Replace(".", "")), con);
                    if (objBateria != null)
                    {
                        objListBateria = new NG_Bateria().listar("", "", objBateria.b_corrida, con);
                        if (objListBateria != null)
                        {
                            setDados(objBateria);
                            gvBateria.DataSource = objListBateria;
                        }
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
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the readings of the race in txtCorrida through excluiMovCorrida. Unlike
        /// gravaBateria's reply, success here needs the exact text "OK". The button is shown only
        /// to the two accounts checked in the constructor.
        /// </summary>
        private void btnZerar_Click(object sender, EventArgs e)
        {
            try
            {
                int corrida = Convert.ToInt32(txtCorrida.Text.Replace(".", ""));
                string recebeMetod = NG_Bateria.excluiMovCorrida(corrida, con);
                if (recebeMetod == "OK")
                {
                    MessageBox.Show("Leituras Zeradas", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Erro ao zerar as leituras", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disposes designer components when disposing; components stays null unless something
        /// assigns it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The Bateria group, Encerrar and Abandonar start disabled and btnZerar
        /// hidden, which matches the idle state of habilitaBtn(false). The time and date boxes use
        /// 00:00 and 00/00/0000 masks, and the Leave and Enter handlers that drive the lookups are
        /// wired to the id, race, start-time, participant and responsible boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_CadastraBateria));
            this.gbBateria = new System.Windows.Forms.GroupBox();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.txtHoraf = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHorai = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnPesqCorrida = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtKart = new NumericBox.NumericBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCadResp = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtResponsavel = new System.Windows.Forms.TextBox();
            this.txtData = new System.Windows.Forms.MaskedTextBox();
            this.btnCadParticip = new System.Windows.Forms.PictureBox();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.txtBateria = new NumericBox.NumericBox();
            this.txtCorrida = new NumericBox.NumericBox();
            this.txtId = new NumericBox.NumericBox();
            this.gvBateria = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.btnEncerrar = new System.Windows.Forms.Button();
            this.btnExclusao = new System.Windows.Forms.Button();
            this.btnManutencao = new System.Windows.Forms.Button();
            this.btnZerar = new System.Windows.Forms.Button();
            this.gbBateria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqCorrida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCadResp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCadParticip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBateria)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBateria
            // 
            this.gbBateria.Controls.Add(this.btnZerar);
            this.gbBateria.Controls.Add(this.btnConfirma);
            this.gbBateria.Controls.Add(this.txtHoraf);
            this.gbBateria.Controls.Add(this.label9);
            this.gbBateria.Controls.Add(this.txtHorai);
            this.gbBateria.Controls.Add(this.label8);
            this.gbBateria.Controls.Add(this.btnPesqCorrida);
            this.gbBateria.Controls.Add(this.label7);
            this.gbBateria.Controls.Add(this.txtKart);
            this.gbBateria.Controls.Add(this.label6);
            this.gbBateria.Controls.Add(this.label5);
            this.gbBateria.Controls.Add(this.btnCadResp);
            this.gbBateria.Controls.Add(this.label3);
            this.gbBateria.Controls.Add(this.label4);
            this.gbBateria.Controls.Add(this.label2);
            this.gbBateria.Controls.Add(this.label1);
            this.gbBateria.Controls.Add(this.txtResponsavel);
            this.gbBateria.Controls.Add(this.txtData);
            this.gbBateria.Controls.Add(this.btnCadParticip);
            this.gbBateria.Controls.Add(this.txtParticip);
            this.gbBateria.Controls.Add(this.txtBateria);
            this.gbBateria.Controls.Add(this.txtCorrida);
            this.gbBateria.Controls.Add(this.txtId);
            this.gbBateria.Controls.Add(this.gvBateria);
            this.gbBateria.Enabled = false;
            this.gbBateria.Location = new System.Drawing.Point(13, 6);
            this.gbBateria.Name = "gbBateria";
            this.gbBateria.Size = new System.Drawing.Size(518, 354);
            this.gbBateria.TabIndex = 0;
            this.gbBateria.TabStop = false;
            this.gbBateria.Text = "Bateria";
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(195, 325);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(88, 23);
            this.btnConfirma.TabIndex = 8;
            this.btnConfirma.Text = "Confirmar";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // txtHoraf
            // 
            this.txtHoraf.Location = new System.Drawing.Point(286, 262);
            this.txtHoraf.Mask = "00:00";
            this.txtHoraf.Name = "txtHoraf";
            this.txtHoraf.Size = new System.Drawing.Size(41, 20);
            this.txtHoraf.TabIndex = 159;
            this.txtHoraf.ValidatingType = typeof(System.DateTime);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(257, 266);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 13);
            this.label9.TabIndex = 158;
            this.label9.Text = "Fim:";
            // 
            // txtHorai
            // 
            this.txtHorai.Location = new System.Drawing.Point(198, 262);
            this.txtHorai.Mask = "00:00";
            this.txtHorai.Name = "txtHorai";
            this.txtHorai.Size = new System.Drawing.Size(41, 20);
            this.txtHorai.TabIndex = 4;
            this.txtHorai.ValidatingType = typeof(System.DateTime);
            this.txtHorai.Leave += new System.EventHandler(this.txtHorai_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(158, 265);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 156;
            this.label8.Text = "Início:";
            // 
            // btnPesqCorrida
            // 
            this.btnPesqCorrida.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqCorrida.Location = new System.Drawing.Point(158, 222);
            this.btnPesqCorrida.Name = "btnPesqCorrida";
            this.btnPesqCorrida.Size = new System.Drawing.Size(20, 20);
            this.btnPesqCorrida.TabIndex = 155;
            this.btnPesqCorrida.TabStop = false;
            this.btnPesqCorrida.Click += new System.EventHandler(this.btnPesqCorrida_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(53, 325);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 154;
            this.label7.Text = "Kart:";
            // 
            // txtKart
            // 
            this.txtKart.BackColor = System.Drawing.SystemColors.Window;
            this.txtKart.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtKart.Location = new System.Drawing.Point(85, 322);
            this.txtKart.Name = "txtKart";
            this.txtKart.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtKart.NoDigitsAfterDecimalSymbol = 0;
            this.txtKart.Size = new System.Drawing.Size(67, 20);
            this.txtKart.TabIndex = 7;
            this.txtKart.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 305);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 13);
            this.label6.TabIndex = 152;
            this.label6.Text = "Responsável:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 286);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 151;
            this.label5.Text = "Participante:";
            // 
            // btnCadResp
            // 
            this.btnCadResp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCadResp.Image = global::BRISATEC.Properties.Resources._35;
            this.btnCadResp.Location = new System.Drawing.Point(483, 302);
            this.btnCadResp.Name = "btnCadResp";
            this.btnCadResp.Size = new System.Drawing.Size(20, 20);
            this.btnCadResp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnCadResp.TabIndex = 150;
            this.btnCadResp.TabStop = false;
            this.btnCadResp.Click += new System.EventHandler(this.btnCadResp_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(49, 265);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 149;
            this.label3.Text = "Data:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 245);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 148;
            this.label4.Text = "Bateria:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 147;
            this.label2.Text = "Corrida:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(61, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 146;
            this.label1.Text = "ID:";
            // 
            // txtResponsavel
            // 
            this.txtResponsavel.Location = new System.Drawing.Point(85, 302);
            this.txtResponsavel.Name = "txtResponsavel";
            this.txtResponsavel.Size = new System.Drawing.Size(392, 20);
            this.txtResponsavel.TabIndex = 6;
            this.txtResponsavel.Enter += new System.EventHandler(this.txtResponsavel_Enter);
            this.txtResponsavel.Leave += new System.EventHandler(this.txtResponsavel_Leave);
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(85, 262);
            this.txtData.Mask = "00/00/0000";
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(67, 20);
            this.txtData.TabIndex = 3;
            this.txtData.ValidatingType = typeof(System.DateTime);
            // 
            // btnCadParticip
            // 
            this.btnCadParticip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCadParticip.Image = global::BRISATEC.Properties.Resources._35;
            this.btnCadParticip.Location = new System.Drawing.Point(483, 281);
            this.btnCadParticip.Name = "btnCadParticip";
            this.btnCadParticip.Size = new System.Drawing.Size(20, 20);
            this.btnCadParticip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnCadParticip.TabIndex = 143;
            this.btnCadParticip.TabStop = false;
            this.btnCadParticip.Click += new System.EventHandler(this.btnCadParticip_Click);
            // 
            // txtParticip
            // 
            this.txtParticip.Location = new System.Drawing.Point(85, 282);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(392, 20);
            this.txtParticip.TabIndex = 5;
            this.txtParticip.Enter += new System.EventHandler(this.txtParticip_Enter);
            this.txtParticip.Leave += new System.EventHandler(this.txtParticip_Leave);
            // 
            // txtBateria
            // 
            this.txtBateria.BackColor = System.Drawing.SystemColors.Window;
            this.txtBateria.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBateria.Location = new System.Drawing.Point(85, 242);
            this.txtBateria.Name = "txtBateria";
            this.txtBateria.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBateria.NoDigitsAfterDecimalSymbol = 0;
            this.txtBateria.Size = new System.Drawing.Size(67, 20);
            this.txtBateria.TabIndex = 2;
            this.txtBateria.Text = "0";
            // 
            // txtCorrida
            // 
            this.txtCorrida.BackColor = System.Drawing.SystemColors.Window;
            this.txtCorrida.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCorrida.Location = new System.Drawing.Point(85, 222);
            this.txtCorrida.Name = "txtCorrida";
            this.txtCorrida.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCorrida.NoDigitsAfterDecimalSymbol = 0;
            this.txtCorrida.Size = new System.Drawing.Size(67, 20);
            this.txtCorrida.TabIndex = 1;
            this.txtCorrida.Text = "0";
            this.txtCorrida.Leave += new System.EventHandler(this.txtCorrida_Leave);
            // 
            // txtId
            // 
            this.txtId.BackColor = System.Drawing.SystemColors.Window;
            this.txtId.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtId.Location = new System.Drawing.Point(85, 202);
            this.txtId.Name = "txtId";
            this.txtId.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtId.NoDigitsAfterDecimalSymbol = 0;
            this.txtId.Size = new System.Drawing.Size(67, 20);
            this.txtId.TabIndex = 0;
            this.txtId.Text = "0";
            this.txtId.Leave += new System.EventHandler(this.txtId_Leave);
            // 
            // gvBateria
            // 
            this.gvBateria.AllowUserToAddRows = false;
            this.gvBateria.AllowUserToDeleteRows = false;
            this.gvBateria.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvBateria.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.gvBateria.Location = new System.Drawing.Point(7, 20);
            this.gvBateria.Name = "gvBateria";
            this.gvBateria.ReadOnly = true;
            this.gvBateria.RowHeadersWidth = 15;
            this.gvBateria.Size = new System.Drawing.Size(503, 176);
            this.gvBateria.TabIndex = 0;
            this.gvBateria.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvBateria_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "b_id";
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 80;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "b_nomepart";
            this.Column2.HeaderText = "Participante";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 350;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "b_kart";
            this.Column3.HeaderText = "Kart";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 50;
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(441, 366);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(88, 23);
            this.btnSair.TabIndex = 10;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Enabled = false;
            this.btnAbandona.Location = new System.Drawing.Point(334, 366);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(88, 23);
            this.btnAbandona.TabIndex = 9;
            this.btnAbandona.Text = "Abandonar";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            // 
            // btnEncerrar
            // 
            this.btnEncerrar.Enabled = false;
            this.btnEncerrar.Location = new System.Drawing.Point(227, 366);
            this.btnEncerrar.Name = "btnEncerrar";
            this.btnEncerrar.Size = new System.Drawing.Size(88, 23);
            this.btnEncerrar.TabIndex = 8;
            this.btnEncerrar.Text = "Encerrar";
            this.btnEncerrar.UseVisualStyleBackColor = true;
            this.btnEncerrar.Click += new System.EventHandler(this.btnEncerrar_Click);
            // 
            // btnExclusao
            // 
            this.btnExclusao.Location = new System.Drawing.Point(120, 366);
            this.btnExclusao.Name = "btnExclusao";
            this.btnExclusao.Size = new System.Drawing.Size(88, 23);
            this.btnExclusao.TabIndex = 7;
            this.btnExclusao.Text = "Exclusão";
            this.btnExclusao.UseVisualStyleBackColor = true;
            this.btnExclusao.Click += new System.EventHandler(this.btnExclusao_Click);
            // 
            // btnManutencao
            // 
            this.btnManutencao.Location = new System.Drawing.Point(13, 366);
            this.btnManutencao.Name = "btnManutencao";
            this.btnManutencao.Size = new System.Drawing.Size(88, 23);
            this.btnManutencao.TabIndex = 6;
            this.btnManutencao.Text = "Manutenção";
            this.btnManutencao.UseVisualStyleBackColor = true;
            this.btnManutencao.Click += new System.EventHandler(this.btnManutencao_Click);
            // 
            // btnZerar
            // 
            this.btnZerar.Location = new System.Drawing.Point(389, 325);
            this.btnZerar.Name = "btnZerar";
            this.btnZerar.Size = new System.Drawing.Size(88, 23);
            this.btnZerar.TabIndex = 160;
            this.btnZerar.Text = "Zerar Leitura";
            this.btnZerar.UseVisualStyleBackColor = true;
            this.btnZerar.Visible = false;
            this.btnZerar.Click += new System.EventHandler(this.btnZerar_Click);
            // 
            // Frm_CadastraBateria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 402);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.btnEncerrar);
            this.Controls.Add(this.btnExclusao);
            this.Controls.Add(this.btnManutencao);
            this.Controls.Add(this.gbBateria);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_CadastraBateria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastra Bateria - Frm_CadastraBateria";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_CadastraBateria_KeyDown);
            this.gbBateria.ResumeLayout(false);
            this.gbBateria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqCorrida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCadResp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCadParticip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBateria)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbBateria;
        /// <summary>
        /// NumericBox fields whose text is parsed with Convert.ToInt32 after stripping '.', so they
        /// should never be left empty.
        /// </summary>
        private NumericBox.NumericBox txtBateria;
        private NumericBox.NumericBox txtCorrida;
        private NumericBox.NumericBox txtId;
        private System.Windows.Forms.DataGridView gvBateria;
        private System.Windows.Forms.TextBox txtParticip;
        private System.Windows.Forms.PictureBox btnCadParticip;
        private System.Windows.Forms.MaskedTextBox txtData;
        private System.Windows.Forms.PictureBox btnCadResp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtResponsavel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private NumericBox.NumericBox txtKart;
        private System.Windows.Forms.PictureBox btnPesqCorrida;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Button btnEncerrar;
        private System.Windows.Forms.Button btnExclusao;
        private System.Windows.Forms.Button btnManutencao;
        private System.Windows.Forms.MaskedTextBox txtHoraf;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox txtHorai;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Button btnZerar;
    }
}
