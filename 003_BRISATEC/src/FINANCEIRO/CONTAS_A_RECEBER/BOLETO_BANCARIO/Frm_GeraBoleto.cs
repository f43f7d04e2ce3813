/*
 * Lets the user generate bank payment slips for a list of receivables chosen elsewhere, then save
 * the changes. The constructor binds the list to the grid and loads the banks into the combo box.
 * Choosing a bank copies that bank's default protest days, fine, daily interest and booklet flag
 * into the edit boxes. An optional participant can be typed in or looked up. On print, each ticked
 * row is stamped with the bank and those values, passed to NG_Duprec.geraBoleto for the bank's
 * output folder, and then written by NG_Duprec.gravaDuprec.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using BRISATEC.PESQUISAS;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO {
    public partial class Frm_GeraBoleto : Form {

        /// <summary>
        /// Connection string passed to every NG_ call and to the error log.
        /// </summary>
        private String con;
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Same list instance that the grid shows, so ticking the Emitir column sets dup_receber
        /// directly on these objects.
        /// </summary>
        private List<CL_Duprec> objListDuprec;
        /// <summary>
        /// Kept so the combo's SelectedIndex can be turned back into a bank; the combo is bound to
        /// this exact list, so the positions match.
        /// </summary>
        private List<CL_Bancos> objListBanco;

        public Frm_GeraBoleto(String con, List<CL_Duprec> objListDuprec, CL_Empresa objEmpresa, CL_Bancos objBanco) {
            try {
                this.con = con;
                this.objListDuprec = objListDuprec;
                this.objEmpresa = objEmpresa;
                InitializeComponent();
                gvDuprec.AutoGenerateColumns = false;
                gvDuprec.DataSource = objListDuprec;
                CL_Duprec objDuprec = new CL_Duprec();
                // An empty list makes ElementAt throw; the catch below logs it and the form opens
                // without banks.
                objDuprec = objListDuprec.ElementAt(0);
                txtParticipDupl.Text = objDuprec.particip.p_nome;
                
                String tipoBco = "";
                // NG_Bancos.listar gets "D" only when the company's emp_intcon is "S".
                if (objEmpresa.emp_intcon=="S") {
                    tipoBco = "D";
                }
                objListBanco = new NG_Bancos().listar(con, tipoBco, 0);
                // A null result means the listing failed, and an empty list means no banks exist,
                // so each gets its own message.
                if (objListBanco != null && objListBanco.Count > 0) {
                    // objListBanco is assigned before binding because binding selects the first
                    // bank and runs cmbBanco_SelectedIndexChanged, which indexes into it.
                    cmbBanco.DataSource = objListBanco;
                } else if (objListBanco != null && objListBanco.Count == 0) {
                    MessageBox.Show("Não há bancos cadastrados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else {
                    MessageBox.Show("Não foi possível listar os bancos cadastrados", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (objBanco != null) {
                    // Reselects the caller's bank by bco_cod, which refills the edit boxes from
                    // that bank's defaults.
                    cmbBanco.SelectedValue = objBanco.bco_cod;
                }
            } catch (Exception ex) {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter before the focused control: Enter moves to the
        /// next control, Shift+Enter to the previous one, and the key press itself is discarded.
        /// </summary>
        private void Frm_GeraBoleto_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnPesqParticip_Click(object sender, EventArgs e) {
            try {
                CL_Particip objParticip = new CL_Particip();
                Frm_PesqParticip objPesquisa = new Frm_PesqParticip(con);
                objPesquisa.ShowDialog();
                // A null particip means the search closed without a choice, so the code goes back
                // to "0" and the name is cleared.
                objParticip = objPesquisa.particip;
                if (objParticip != null) {
                    txtCodPart.Text = objParticip.p_clicod.ToString();
                    txtNomeParticip.Text = objParticip.p_nome;
                } else {
                    txtCodPart.Text = "0";
                    txtNomeParticip.Text = "";
                }
            } catch (Exception ex) {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }

        private void txtCodPart_Leave(object sender, EventArgs e) {
            try {
                // "0" means no participant. Periods are stripped so a grouped number such as
                // "1.234" is looked up as "1234".
                if (txtCodPart.Text != "0") {
                    CL_Particip objParticip = new NG_Particip().buscaParticip(txtCodPart.Text.Replace(".", ""), con);
                    if (objParticip != null) {
                        // The code is rewritten from the record found, so the box shows the stored
                        // form of the code.
                        txtCodPart.Text = objParticip.p_clicod.ToString();
                        txtNomeParticip.Text = objParticip.p_nome;
                    } else {
                        MessageBox.Show("Não foi possível localizar o participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtCodPart.Text = "0";
                        txtNomeParticip.Text = "";
                    }
                } else {
                    txtNomeParticip.Text = "";
                }
            } catch (Exception ex) {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbBanco_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                CL_Bancos objBancoSel = new CL_Bancos();
                // With no selection, SelectedIndex is -1, so ElementAt throws and the catch logs
                // it.
                objBancoSel = objListBanco.ElementAt(cmbBanco.SelectedIndex);
                txtDiasProt.Text = objBancoSel.bco_dprot.ToString();
                txtMora.Text = objBancoSel.bco_mora.ToString();
                txtMulta.Text = objBancoSel.bco_multa.ToString();
                // Overwrites anything the user typed, so changing the bank discards manual edits
                // to these four boxes.
                txtCarne.Text = objBancoSel.bco_carne;
            } catch (Exception ex) {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e) {
            try {
                CL_Bancos objBancoSel = new CL_Bancos();
                objBancoSel = objListBanco.ElementAt(cmbBanco.SelectedIndex);

                String local;
                // Subfolders are appended with no separator, so emp_pasta must already end with
                // one.
                local = objEmpresa.emp_pasta;

                // Each recognised bank number picks its own subfolder under Dorlanex\Boletos,
                // created if needed. Any other number leaves local as emp_pasta itself.
                if (objBancoSel.bco_numero == 748) {
                    if (!System.IO.File.Exists(local + "Dorlanex\\Boletos\\Sicredi")) {
                        System.IO.Directory.CreateDirectory(local + "Dorlanex\\Boletos\\Sicredi");
                    }
                    local += "Dorlanex\\Boletos\\Sicredi";
                } else if (objBancoSel.bco_numero == 237) {
                    if (!System.IO.File.Exists(local + "Dorlanex\\Boletos\\Bradesco")) {
                        System.IO.Directory.CreateDirectory(local + "Dorlanex\\Boletos\\Bradesco");
                    }
                    local += "Dorlanex\\Boletos\\Bradesco";
                } else if (objBancoSel.bco_numero == 41) {
                    if (!System.IO.File.Exists(local + "Dorlanex\\Boletos\\Banrisul")) {
                        System.IO.Directory.CreateDirectory(local + "Dorlanex\\Boletos\\Banrisul");
                    }
                    local += "Dorlanex\\Boletos\\Banrisul";
                } else if (objBancoSel.bco_numero == 136) {
                    if (!System.IO.File.Exists(local + "Dorlanex\\Boletos\\Unicred")) {
                        System.IO.Directory.CreateDirectory(local + "Dorlanex\\Boletos\\Unicred");
                    }
                    local += "Dorlanex\\Boletos\\Unicred";
                } else if (objBancoSel.bco_numero == 1) {
                    if (!System.IO.File.Exists(local + "Dorlanex\\Boletos\\BB")) {
                        System.IO.Directory.CreateDirectory(local + "Dorlanex\\Boletos\\BB");
                    }
                    local += "Dorlanex\\Boletos\\BB";
                } else if (objBancoSel.bco_numero == 341) {
                    if (!System.IO.File.Exists(local + "Dorlanex\\Boletos\\Itau")) {
                        System.IO.Directory.CreateDirectory(local + "Dorlanex\\Boletos\\Itau");
                    }
                    local += "Dorlanex\\Boletos\\Itau";
                } else if (objBancoSel.bco_numero == 756) {
                    if (!System.IO.File.Exists(local + "Dorlanex\\Boletos\\Sicoob")) {
                        System.IO.Directory.CreateDirectory(local + "Dorlanex\\Boletos\\Sicoob");
                    }
                    local += "Dorlanex\\Boletos\\Sicoob";
                } else if (objBancoSel.bco_numero == 422) {
                    if (!System.IO.File.Exists(local + "Dorlanex\\Boletos\\Safra")) {
                        System.IO.Directory.CreateDirectory(local + "Dorlanex\\Boletos\\Safra");
                    }
                    local += "Dorlanex\\Boletos\\Safra";
                }

                String sql = "";
                foreach (CL_Duprec objDupSel in objListDuprec) {
                    // Only ticked rows are changed; unticked ones are still passed on to
                    // geraBoleto and gravaDuprec unchanged.
                    if (objDupSel.dup_receber) {
                        objDupSel.dup_bco = objBancoSel.bco_cod;
                        objDupSel.dup_gerbol = DateTime.Now;
                        objDupSel.dup_stit = 2;
                        objDupSel.dup_operc = objBancoSel.bco_operc;
                        objDupSel.dup_sitbco = "01";
                        
                        // The edited values go onto the selected bank object as well as each
                        // duplicate, so geraBoleto sees them through objBancoSel. Text that cannot
                        // be parsed throws here, before anything is generated or saved.
                        objBancoSel.bco_dprot = Convert.ToInt32(txtDiasProt.Text.Replace(".", ""));
                        objDupSel.dup_protes = Convert.ToInt32(txtDiasProt.Text.Replace(".", ""));
                        objBancoSel.bco_multa = Convert.ToDouble(txtMulta.Text);
                        objDupSel.dup_multa = objBancoSel.bco_multa;
                        objDupSel.dup_mora = Convert.ToDouble(txtMora.Text);
                        // A zero code leaves dup_clibol as it was; otherwise the chosen
                        // participant is set on each ticked duplicate.
                        if (Convert.ToInt32(txtCodPart.Text.Replace(".", "")) != 0) {
                            objDupSel.dup_clibol = Convert.ToInt32(txtCodPart.Text.Replace(".", ""));
                        }
                        // A blank booklet box falls back to "N".
                        objBancoSel.bco_carne = txtCarne.Text.Trim() == "" ? "N" : txtCarne.Text.Trim();
                    }
                }

                NG_Duprec.geraBoleto(objBancoSel, objEmpresa, objListDuprec, local, "S", con);

                // Built after geraBoleto, from the company's emp_dupl and emp_duplpg values as
                // they stand at that point, and saved through gravaDuprec along with the
                // duplicates.
                sql = "UPDATE empresa SET emp_dupl=" + objEmpresa.emp_dupl + ", emp_duplpg=" + objEmpresa.emp_duplpg;
                String retorno;
                retorno = NG_Duprec.gravaDuprec(objListDuprec, sql, 1, con);
                // The form closes only when gravaDuprec returns "OK"; any other return text is
                // shown and the form stays open so the user can retry.
                if (retorno == "OK") {
                    this.Close();
                } else {
                    MessageBox.Show("Erro ao gravar os dados dos boletos. ERRO: " + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } catch (Exception ex) {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
