/*
 * Windows form that issues a fiscal note for one participant's records listed in a grid, together
 * with up to twelve receivable installments. The constructor loads the company, cost centers and
 * banks, then verificaSerieNumNota picks the series and next number for NFC-e, NF-e and NFS-e from
 * the company record according to the series codes of the logged user. Leaving the participant box
 * resolves a participant and reloads the grid; leaving the condition box resolves a payment
 * condition. The NFC-e button passes fixed model values to verificaDadosNota, which checks the
 * installments against the total, confirms the note number can be used, builds the installment
 * list and hands everything to faturaPedido. objEmpresa, objParticip and objCondic are shared
 * state that must all be set before emission.
 */
using CLASSE;
using BRISATEC.OUTROS;
using BRISATEC.PESQUISAS;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequis : Form
    {
        /// <summary>
        /// Connection string handed to every NG_ business call and to the error logger.
        /// </summary>
        private string con;
        /// <summary>
        /// Logged user record; its u_nfceser and u_serieusa choose which company series this form
        /// uses, and its u_email is stamped on each installment.
        /// </summary>
        private CL_Dalbetor objDalbetor;
        private CL_Particip objParticip;
        private CL_Condic objCondic;
        private CL_Empresa objEmpresa;
        /// <summary>
        /// notaNfe, notaNFCe and notaNFSe hold the name of the company counter that supplies the
        /// number, such as "emp_nota3" or "emp_nfce2", as set by verificaSerieNumNota; the NFC-e
        /// name is passed on to faturaPedido as notaEmpresa.
        /// </summary>
        private string notaNfe;
        private string notaNFCe;
        private string notaNFSe;
        private string tipoEmissao;
        /// <summary>
        /// Set by the emission button before verificaDadosNota runs, since that method does not
        /// take it as a parameter.
        /// </summary>
        private string tipooperacao;
        /// <summary>
        /// Next note numbers read from the company record alongside the counter names above;
        /// verificaDadosNota may try the following number without updating these fields.
        /// </summary>
        private int numNotaNfe;
        private int numNotaNFCe;
        private int numNotaNFSe;
        private double valorIpi;
        private double valorFrete;
        /// <summary>
        /// Cost centers bound to cmbCentro, plus an extra blank entry whose id 0 means no cost
        /// center chosen.
        /// </summary>
        private List<CL_Centrocustos> objListCentroCusto;
        /// <summary>
        /// Banks bound to cmbBanco, with a blank entry of code 0 appended only when the list has
        /// rows.
        /// </summary>
        private List<CL_Bancos> objListBanco;
        /// <summary>
        /// Read by verificaDadosNota: the first entry with o_faturar true gives the OS number
        /// recorded on each installment, so it must be filled before emission runs.
        /// </summary>
        private List<CL_Oserv> objListOserv;

        private Button btnPesquisar;
        private Label label2;
        private Label label1;
        private MaskedTextBox txtDataF;
        private MaskedTextBox txtDataI;
        private Button btnAgrupar;
        private GroupBox gbFat;
        private Label label14;
        private NumericBox.NumericBox txtDespesa;
        private ComboBox cmbBanco;
        private Label label13;
        private ComboBox cmbCentro;
        private Label label20;
        private Label label5;
        private NumericBox.NumericBox txtValorProdutos;
        private Label label4;
        private Label label3;
        private NumericBox.NumericBox txtIpi;
        private Button btnSair;
        private NumericBox.NumericBox txtFrete;
        private Button btnNfe;
        private Button btnNfce;
        private NumericBox.NumericBox txtNotaNfce;
        private TextBox txtSerieNfce;
        private Label label11;
        private NumericBox.NumericBox txtTotal;
        private Label label10;
        private NumericBox.NumericBox txtNota;
        private TextBox txtSerie;
        private Label label9;
        private TextBox txtObs2;
        private TextBox txtObs1;
        private Label label8;
        private GroupBox gbDupl;
        /// <summary>
        /// Twelve installment rows of date, value and term boxes; row N's date and value become
        /// installment N, and a row takes part only when its date box is not blank once the mask
        /// slashes are removed.
        /// </summary>
        private NumericBox.NumericBox txtValor12;
        private MaskedTextBox txtDt12;
        private NumericBox.NumericBox txtPrazo12;
        private NumericBox.NumericBox txtValor11;
        private MaskedTextBox txtDt11;
        private NumericBox.NumericBox txtPrazo11;
        private NumericBox.NumericBox txtValor10;
        private MaskedTextBox txtDt10;
        private NumericBox.NumericBox txtPrazo10;
        private NumericBox.NumericBox txtValor9;
        private MaskedTextBox txtDt9;
        private NumericBox.NumericBox txtPrazo9;
        private NumericBox.NumericBox txtValor8;
        private MaskedTextBox txtDt8;
        private NumericBox.NumericBox txtPrazo8;
        private NumericBox.NumericBox txtValor7;
        private MaskedTextBox txtDt7;
        private NumericBox.NumericBox txtPrazo7;
        private NumericBox.NumericBox txtValor6;
        private MaskedTextBox txtDt6;
        private NumericBox.NumericBox txtPrazo6;
        private NumericBox.NumericBox txtValor5;
        private MaskedTextBox txtDt5;
        private NumericBox.NumericBox txtPrazo5;
        private NumericBox.NumericBox txtValor4;
        private MaskedTextBox txtDt4;
        private NumericBox.NumericBox txtPrazo4;
        private NumericBox.NumericBox txtValor3;
        private MaskedTextBox txtDt3;
        private NumericBox.NumericBox txtPrazo3;
        private NumericBox.NumericBox txtValor2;
        private MaskedTextBox txtDt2;
        private NumericBox.NumericBox txtPrazo2;
        private NumericBox.NumericBox txtValor1;
        private MaskedTextBox txtDt1;
        private NumericBox.NumericBox txtPrazo1;
        /// <summary>
        /// Shows only its designer columns because the constructor turns off AutoGenerateColumns.
        /// </summary>
        private DataGridView gvRequis;
        private Label label6;
        private TextBox txtCondic;
        private Label label7;
        private TextBox txtParticip;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewCheckBoxColumn Column6;
        private Button btnNFSe;

        /// <summary>
        /// The company is loaded first because the series lookup and the installment numbering
        /// depend on it. When it is missing, closing is deferred to the Load event so it happens
        /// once the form is actually being shown.
        /// </summary>
        public emiteNFeAgrupaRequis(string con, CL_Dalbetor objDalbetor)
        {
            try
            {
                InitializeComponent();
                this.con = con;
                this.objDalbetor = objDalbetor;

                // Keeps the grid to its designer columns when carregarGrid binds data.
                gvRequis.AutoGenerateColumns = false;

                // Both ends of the date range start at today.
                txtDataI.Text = DateTime.Now.ToShortDateString();
                txtDataF.Text = DateTime.Now.ToShortDateString();

                objEmpresa = new NG_Empresa().buscaEmpresa(this.con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The return skips the lists and the series lookup; the handler closes the
                    // form as soon as it loads.
                    this.Load += (s, ev) => this.Close();
                    return;
                }

                // CENTRO DE CUSTO
                objListCentroCusto = new NG_Centrocustos().listar(con, "");
                if (objListCentroCusto != null)
                {
                    // The blank entry with id 0 is appended after the fetch and selected, so the
                    // cost center starts empty; verificaDadosNota treats 0 as not chosen.
                    objListCentroCusto.Add(new CL_Centrocustos() { c_id = 0, c_nome = "" });
                    cmbCentro.DataSource = objListCentroCusto;
                    cmbCentro.SelectedValue = 0;
                    
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados dos centro de custo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // BANCOS
                objListBanco = new NG_Bancos().listar(con, "", 0);
                // Three outcomes: rows found get a blank code-0 entry that is selected; an empty
                // list only warns; null means the listing failed. In the last two cases cmbBanco
                // stays unbound.
                if (objListBanco != null && objListBanco.Count > 0)
                {
                    objListBanco.Add(new CL_Bancos() { bco_cod = 0, bco_codNome = "" });
                    cmbBanco.DataSource = objListBanco;
                    cmbBanco.SelectedValue = 0;
                }
                else if (objListBanco != null && objListBanco.Count == 0)
                {
                    MessageBox.Show("Não há bancos cadastrados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Não foi possível listar os bancos cadastrados", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Runs only after the company was found, though it fetches the company again so
                // the counters are current.
                verificaSerieNumNota();
            }
            catch (Exception ex)
            {
                // Any failure while building the form is logged with the connection and shown in
                // full; the form stays open.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Matches the user's series codes against the company's numbered series slots. For NFC-e,
        /// u_nfceser is compared with emp_nfce2s to emp_nfce6s in order and the first match wins;
        /// with no user NFC-e series the general emp_notas/emp_series pair is used. For NF-e,
        /// u_serieusa is compared with emp_serie3 to emp_serie5, falling back to
        /// emp_nota/emp_serie. Example: u_nfceser equal to emp_nfce3s gives numNotaNFCe = emp_nfce3
        /// and notaNFCe = "emp_nfce3".
        /// </summary>
        private void verificaSerieNumNota()
        {
            try
            {
                string serie = "";
                long dupl = 0;
                // Re-read on each call so the numbers reflect the counters now stored.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
                else
                {
                    // Both null and empty count as no NFC-e series assigned to the user.
                    if (objDalbetor.u_nfceser != "" && objDalbetor.u_nfceser != null)
                    {
                        dupl = objEmpresa.emp_dupl;
                        //usuário pode emitir nfces
                        if (objEmpresa.emp_nfce2s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce2;
                            serie = objEmpresa.emp_nfce2s;
                            notaNFCe = "emp_nfce2";
                        }
                        else if (objEmpresa.emp_nfce3s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce3;
                            serie = objEmpresa.emp_nfce3s;
                            notaNFCe = "emp_nfce3";
                        }
                        else if (objEmpresa.emp_nfce4s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce4;
                            serie = objEmpresa.emp_nfce4s;
                            notaNFCe = "emp_nfce4";
                        }
                        else if (objEmpresa.emp_nfce5s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce5;
                            serie = objEmpresa.emp_nfce5s;
                            notaNFCe = "emp_nfce5";
                        }
                        else if (objEmpresa.emp_nfce6s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce6;
                            serie = objEmpresa.emp_nfce6s;
                            notaNFCe = "emp_nfce6";
                        }
                        else
                        {
                            // With no matching slot the form is closed; numNotaNFCe and serie keep
                            // whatever values they had, and the lines below still write them to
                            // the boxes.
                            MessageBox.Show("Não foi possível localizar a série a utilizar", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            Close();
                        }

                        // Written now because serie is reused below for the NF-e series.
                        txtNotaNfce.Text = numNotaNFCe.ToString();
                        txtSerieNfce.Text = serie.ToString();
                    }
                    else
                    {
                        //unico equipamento ou usuario que só emite nfe 
                        numNotaNFCe = objEmpresa.emp_notas;
                        dupl = objEmpresa.emp_dupl;
                        serie = objEmpresa.emp_series;
                        txtNotaNfce.Text = numNotaNFCe.ToString();
                        txtSerieNfce.Text = serie.ToString();
                        notaNFCe = "emp_notas";
                    }

                    // Same null-or-empty test as for NFC-e; a non-empty code must equal one of the
                    // three company NF-e series slots.
                    if (objDalbetor.u_serieusa != null && objDalbetor.u_serieusa != "")
                    {
                        //usuario pode emitir nfes
                        if (objDalbetor.u_serieusa == objEmpresa.emp_serie3)
                        {
                            numNotaNfe = objEmpresa.emp_nota3;
                            serie = objEmpresa.emp_serie3;
                            notaNfe = "emp_nota3";

                        }
                        else if (objDalbetor.u_serieusa == objEmpresa.emp_serie4)
                        {
                            numNotaNfe = objEmpresa.emp_nota4;
                            serie = objEmpresa.emp_serie4;
                            notaNfe = "emp_nota4";
                        }
                        else if (objDalbetor.u_serieusa == objEmpresa.emp_serie5)
                        {
                            numNotaNfe = objEmpresa.emp_nota5;
                            serie = objEmpresa.emp_serie5;
                            notaNfe = "emp_nota5";
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível localizar a série de nota fiscal", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Close();
                        }
                    }
                    else
                    {
                        //unico equipamento ou usuario que so emite NFe
                        numNotaNfe = objEmpresa.emp_nota;
                        serie = objEmpresa.emp_serie;
                        notaNfe = "emp_nota";
                    }

                    // NFS-e uses the single emp_ntaser counter whatever the user's series.
                    notaNFSe = "emp_ntaser";
                    numNotaNFSe = objEmpresa.emp_ntaser;

                    txtNota.Text = numNotaNfe.ToString();
                    txtSerie.Text = serie.ToString();
                }

                // Repeats the writes outside the else, so when the company lookup failed the boxes
                // get numNotaNfe as it stands and an empty series.
                txtNota.Text = numNotaNfe.ToString();
                txtSerie.Text = serie;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns Enter into Tab-like navigation: Enter moves to the next control and Shift+Enter to
        /// the previous one, counting only tab stops, including those inside containers, and
        /// wrapping at the ends. The key press is suppressed so the focused control does not also
        /// act on it.
        /// </summary>
        private void emiteNFeAgrupaRequis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Resolves the typed text to one participant, then reloads the grid with carregarGrid. A
        /// direct lookup is tried first; when it finds nothing, the text is listed with filter "2"
        /// and, only if that list is empty, with filter "3". One result is taken as is, several
        /// open a selection dialog, none warns, and a null list reports an error. Each path that
        /// ends without a participant clears objParticip, the grid and the box.
        /// </summary>
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtParticip.Text != "")
                {
                    // Direct lookup by the exact text; null means no single match, not necessarily
                    // an error.
                    objParticip = new NG_Particip().buscaParticip(txtParticip.Text, con);
                    if (objParticip != null)
                    {
                        carregarGrid();
                    }
                    else
                    {
                        //fornecedor e atendimento
                        List<CL_Particip> objListParticip = new NG_Particip().listar(txtParticip.Text, con, "2", 0, 0);
                        // Only an empty, non-null list falls through to the second filter; a null
                        // list skips it and reaches the error branch at the end.
                        if (objListParticip != null && objListParticip.Count == 0)
                        {
                            objListParticip = new NG_Particip().listar(txtParticip.Text, con, "3", 0, 0);
                            if (objListParticip != null && objListParticip.Count == 0)
                            {
                                objParticip = null;
                                gvRequis.DataSource = null;
                                MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtParticip.Text = "";
                                txtParticip.Focus();
                            }
                            else if (objListParticip != null && objListParticip.Count == 1)
                            {
                                objParticip = new CL_Particip();
                                objParticip = objListParticip.ElementAt(0);
                                carregarGrid();

                            }
                            else if (objListParticip != null && objListParticip.Count > 1)
                            {
                                // The dialog returns the chosen participant in its particip
                                // property, or null when the user picks none.
                                Frm_SelectPesqParticip pesquisa = new Frm_SelectPesqParticip();
                                objParticip = new CL_Particip();
                                pesquisa.ShowDialog(objListParticip, con);
                                objParticip = pesquisa.particip;
                                if (objParticip != null)
                                {
                                    carregarGrid();
                                }
                                else
                                {
                                    txtParticip.Text = "";
                                    gvRequis.DataSource = null;
                                }
                            }
                            else
                            {
                                objParticip = null;
                                txtParticip.Text = "";
                                gvRequis.DataSource = null;
                                MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (objListParticip != null && objListParticip.Count == 1)
                        {
                            objParticip = new CL_Particip();
                            objParticip = objListParticip.ElementAt(0);
                            carregarGrid();
                        }
                        else if (objListParticip != null && objListParticip.Count > 1)
                        {
                            Frm_SelectPesqParticip pesquisa = new Frm_SelectPesqParticip();
                            objParticip = new CL_Particip();
                            pesquisa.ShowDialog(objListParticip, con);
                            objParticip = pesquisa.particip;
                            if (objParticip != null)
                            {
                                carregarGrid();
                            }
                            else
                            {
                                objParticip = null;
                                txtParticip.Text = "";
                                gvRequis.DataSource = null;
                            }
                        }
                        else
                        {
                            gvRequis.DataSource = null;
                            objParticip = null;
                            txtParticip.Text = "";
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }
                else
                {
                    // A blank box clears the selection so later steps see no participant.
                    gvRequis.DataSource = null;
                    objParticip = null;
                    txtParticip.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Accepts a condition code typed directly or opens a search dialog. Text counts as a code
        /// when it is not blank, not "0" and shorter than five characters; dots are stripped before
        /// conversion, so "1.2" is read as 12. Longer text opens Frm_PesqCondic, and non-numeric
        /// short text makes Convert.ToInt32 throw, which the catch logs and shows.
        /// </summary>
        private void txtCondic_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCondic.Text.Trim() != "" && txtCondic.Text != "0" && txtCondic.Text.Length < 5)
                {
                    objCondic = new NG_Condic().buscaCondic(Convert.ToInt32(txtCondic.Text.Replace(".", "")), con);
                    if (objCondic != null)
                    {
                        // Shows code and name together; txtCondic_Enter puts the bare code back
                        // when the box is entered again, so a revisited box normally parses.
                        txtCondic.Text = objCondic.c_cod.ToString() + " - " + objCondic.c_nome;
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar a Condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtCondic.Focus();
                    }
                }
                else
                {
                    // The new object is replaced by the dialog result, which is null when nothing
                    // was chosen.
                    objCondic = new CL_Condic();
                    Frm_PesqCondic pesquisa = new Frm_PesqCondic();
                    pesquisa.ShowDialog(con, 0, 0);
                    objCondic = pesquisa.condic;
                    if (objCondic != null)
                    {
                        // Only the code is shown and focus is sent back to the box, so leaving it
                        // again looks the code up and shows the name.
                        txtCondic.Text = objCondic.c_cod.ToString();
                        txtCondic.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Você deve selecionar uma condição", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCondic.Focus();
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
        /// Entering the condition box hides and disables both the billing and the installment group
        /// boxes, so they cannot be used while a condition is being changed, and restores the bare
        /// code of the current condition for editing.
        /// </summary>
        private void txtCondic_Enter(object sender, EventArgs e)
        {
            gbFat.Visible = false;
            gbFat.Enabled = false;

            gbDupl.Enabled = false;
            gbDupl.Visible = false;

            if (objCondic != null)
            {
                txtCondic.Text = objCondic.c_cod.ToString();
            }

        }


        /// <summary>
        /// Issues an NFC-e using the counter name and number chosen by verificaSerieNumNota; the
        /// series is read back from txtSerieNfce, so an edited box is what gets used.
        /// </summary>
        private void btnNfce_Click(object sender, EventArgs e)
        {
            string modemissao = "N"; //NOVO
            string moddoc = "65"; //NFC-E
            string consfinal = "S"; //CONSUMIDOR FINAL SIM
            tipooperacao = "R";
            verificaDadosNota(modemissao, moddoc, consfinal, notaNFCe, numNotaNFCe, txtSerieNfce.Text.Trim());
        }

        /// <summary>
        /// Validates and prepares an emission, then calls faturaPedido. Two flags drive it:
        /// continuar says the installment check passed or was skipped, and continuaEmissao, which
        /// starts at "S", is cleared by any refusal. The steps run in order: installment total
        /// against note total, note number release, installment building, cost center rule.
        /// objParticip and objCondic must be set; if either is null the dereference throws, the
        /// catch logs it and faturaPedido is not reached.
        /// </summary>
        private void verificaDadosNota(string modemissao, string moddoc, string consfinal, string notaEmpresa, int nota, string serie)
        {
            try
            {
                // Stays "N" until the installment check passes or is skipped.
                string continuar = "N";
                string continuaEmissao = "S";
                double valorDups = 0;
                List<CL_Duprec> objListDup = null;
                // se tem duplicatas
                if (txtDt1.Text.Replace("/", "").Trim() != "" || txtDt2.Text.Replace("/", "").Trim() != "")
                {
                    // All twelve value boxes are added, blank rows included, so each must hold a
                    // number. Example: three rows of 33.33 sum to 99.99, which against a total of
                    // 100.00 triggers the prompt below.
                    valorDups = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) +
                        Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) +
                        Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text) +
                        Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);

                    //confirmação do somatório das duplicatas x precototal
                    if (Math.Round(valorDups, 2) != Math.Round(Convert.ToDouble(txtTotal.Text), 2))
                    {
                        DialogResult result = MessageBox.Show("Valor total das duplicatas é diferente do total da nota. Total OS: " + Convert.ToDouble(txtTotal.Text) +
                            " - Total das duplicatas: " + Math.Round(valorDups, 2) + "\nDeseja corrigir os valores?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            txtValor1.Focus();
                            continuaEmissao = "N";
                        }
                        else
                        {
                            // Declining the correction needs password approval through Frm_Senha;
                            // only frm.senha true lets the mismatched installments through.
                            Frm_Senha frm = new Frm_Senha(con, "S", "N", "N", "S", "N");
                            frm.ShowDialog();
                            bool senha = frm.senha;
                            if (!senha) //senha devera ser informada
                            {
                                MessageBox.Show("Não foi possível liberar as duplicatas", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                continuaEmissao = "N";
                            }
                            else
                            {
                                continuar = "S";
                            }
                        }
                    }
                    else //valores batem OK
                    {
                        continuar = "S";
                    }
                }
                else
                {
                    continuar = "S";
                }
                //nota ok
                if (continuar == "S")
                {
                    // liberaEmissao answers "OK" when the number and series can be used for this
                    // client, otherwise a message that is shown to the user.
                    string msgNota = NG_Movnf.liberaEmissao(nota, serie, objParticip.p_clicod, 2, con);
                    if (msgNota != "OK")
                    {
                        DialogResult result = MessageBox.Show(msgNota + ".\nDeseja avançar um número de nota?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // Only one step forward is tried, and only locally: the advanced
                            // number goes to the installments and faturaPedido, but the form's
                            // numNota fields keep the old value.
                            nota = nota + 1;
                            msgNota = NG_Movnf.liberaEmissao(nota, serie, objParticip.p_clicod, 2, con);
                            if (msgNota == "OK")
                            {
                                continuaEmissao = "S";
                            }
                            else
                            {
                                MessageBox.Show(msgNota + ".\nAcertar númeração de notas antes de emitir novamente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                continuaEmissao = "N";
                                // Close does not end the method; the installment code below still
                                // runs, but continuaEmissao "N" keeps faturaPedido from being
                                // called.
                                Close();
                            }
                        }
                        else
                        {
                            continuaEmissao = "N";
                            Close();
                        }
                    }
                    //MONTA DUPLICATAS
                    if (objCondic.c_dupl == "S")
                    {
                        long duplicatas = 0;
                        int numOS = 0;
                        double valor = Convert.ToDouble(txtTotal.Text);
                        // The installment document number is the company's emp_dupl when
                        // emp_tpdupl is "T", otherwise the note number itself, so each installment
                        // of note 1500 would carry 1500.
                        if (objEmpresa.emp_tpdupl == "T")
                        {
                            duplicatas = objEmpresa.emp_dupl;
                        }
                        else
                        {
                            duplicatas = nota;
                        }
                        // Takes the first record marked o_faturar; with none marked numOS stays 0.
                        // objListOserv must not be null here.
                        foreach (CL_Oserv o in objListOserv)
                        {
                            if(o.o_faturar == true)
                            {
                                numOS = o.o_cod;
                                break;
                            }
                        }
                        // Both observation lines are joined by one space and padded on the right
                        // to 245 characters; longer text is kept whole, since PadRight does not
                        // truncate.
                        string strobs = (txtObs1.Text.Trim() + " " + txtObs2.Text.Trim()).PadRight(245, ' ');
                        objListDup = new List<CL_Duprec>();
                        // Each filled date row adds one installment whose sequence is the row
                        // number, so filling rows 1 and 3 gives sequences 1 and 3. criaDuprec
                        // receives the list and returns it, and the result is kept for the next
                        // row. Every installment gets today's issue date, the full note total, the
                        // chosen cost center and the padded observation.
                        if (txtDt1.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt1.Text, Convert.ToDouble(txtValor1.Text), duplicatas, nota, 1, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }
                        if (txtDt2.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt2.Text, Convert.ToDouble(txtValor2.Text), duplicatas, nota, 2, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }
                        if (txtDt3.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt3.Text, Convert.ToDouble(txtValor3.Text), duplicatas, nota, 3, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }
                        if (txtDt4.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt4.Text, Convert.ToDouble(txtValor4.Text), duplicatas, nota, 4, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }
                        if (txtDt5.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt5.Text, Convert.ToDouble(txtValor5.Text), duplicatas, nota, 5, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }
                        if (txtDt6.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt6.Text, Convert.ToDouble(txtValor6.Text), duplicatas, nota, 6, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }
                        if (txtDt7.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt7.Text, Convert.ToDouble(txtValor7.Text), duplicatas, nota, 7, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }
                        if (txtDt8.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt8.Text, Convert.ToDouble(txtValor8.Text), duplicatas, nota, 8, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }
                        if (txtDt9.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt9.Text, Convert.ToDouble(txtValor9.Text), duplicatas, nota, 9, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }
                        if (txtDt10.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt10.Text, Convert.ToDouble(txtValor10.Text), duplicatas, nota, 10, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }
                        if (txtDt11.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt11.Text, Convert.ToDouble(txtValor11.Text), duplicatas, nota, 11, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }
                        if (txtDt12.Text.Replace("/", "").Trim() != "")
                        {
                            objListDup = CL_Duprec.criaDuprec(objListDup, txtDt12.Text, Convert.ToDouble(txtValor12.Text), duplicatas, nota, 12, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0,
                                numOS, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, strobs);
                        }


                        // For these company registration numbers a note with installments requires
                        // a cost center; 0 is the blank entry added in the constructor. The check
                        // runs after the list is built, so refusing here discards that list.
                        if (objEmpresa.emp_cgc == "11.111.111/0001-11" || objEmpresa.emp_cgc == "11.111.111/0002-11" 
                            || objEmpresa.emp_cgc == "22.222.222/0001-22" || objEmpresa.emp_cgc == "33.333.333/0001-33")
                        {
                            if(Convert.ToInt32(cmbCentro.SelectedValue) == 0)
                            {
                                MessageBox.Show("Preencher centro de custo para notas com duplicatas","ERRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                continuaEmissao = "N";
                            }
                        }
                    }
                }


                // Reached with continuaEmissao "S" only when no earlier step refused; objListDup
                // is null when no installments were built.
                if (continuaEmissao == "S")
                {
                    faturaPedido(objListDup, moddoc, nota, serie, modemissao, consfinal, notaEmpresa);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a non-numeric value box, is logged with the connection
                // and shown in full, and the method ends.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
