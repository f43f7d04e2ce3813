/*
 * Lets a user enter accounts-payable installments (duplicatas) for one supplier, save them, and,
 * when the company has accounting integration switched on, post a debit/credit ledger pair for
 * each saved installment. The constructor loads the cost-centre and status lookups plus the
 * company and accounting records that later clicks dereference. btnDigit and ativaBtn switch the
 * form into editing mode. btnConfirma_Click validates the entry, builds the installment list
 * through confereDatasPgto, and refuses to save if any installment already exists. It then writes
 * the batch through NG_Duppag and builds the ledger entries from the returned list. Every back-end
 * call receives the connection string held in con, and every catch block logs through gravaErro
 * before showing the exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR
{
    public partial class Frm_DigCtasPagar : Form
    {
        #region
        /// <summary>
        /// Connection string given to the constructor and passed to every NEGOCIO lookup, save and
        /// error log on this form.
        /// </summary>
        private String con;
        /// <summary>
        /// Company record loaded in the constructor. Confirm reads its emp_duplpg title counter,
        /// emp_intcon integration flag and timporta.t_compra default debit account.
        /// </summary>
        private CLASSE.CL_Empresa objEmpresa;
        /// <summary>
        /// Accounting record loaded in the constructor; its emp_arquiv is copied to mv_arquiva on
        /// every ledger entry.
        /// </summary>
        private CLASSE.CL_Empctb objEmpctb;
        /// <summary>
        /// Logged-in user passed by the caller; u_email and u_codigo are stamped on every ledger
        /// entry, and u_email is also passed to gravaLcto.
        /// </summary>
        private CLASSE.CL_Dalbetor objDalbetor;
        /// <summary>
        /// Supplier for the entry. Confirm refuses to proceed while it is null, and its p_ctacre is
        /// the fallback credit account.
        /// </summary>
        private CLASSE.CL_Particip objParticip;
        private CLASSE.CL_Conctb objConctb;
        /// <summary>
        /// Lookup lists bound to cmbCentro and cmbStatus, each with an extra blank entry of id 0
        /// appended in the constructor.
        /// </summary>
        private List<CLASSE.CL_Centrocustos> objListCentroCusto;
        private List<CLASSE.CL_Status> objListStatus;
        private System.ComponentModel.IContainer components;
        private GroupBox gbDados;
        private Label label1;
        private TextBox txtNomeFornec;
        /// <summary>
        /// Ten invoice-number/value pairs (txtNota1..10 with txtValor1..10) laid out by the
        /// designer.
        /// </summary>
        private NumericBox.NumericBox txtValor1;
        private NumericBox.NumericBox txtNota1;
        private NumericBox.NumericBox txtValor5;
        private NumericBox.NumericBox txtNota5;
        private NumericBox.NumericBox txtValor4;
        private NumericBox.NumericBox txtNota4;
        private NumericBox.NumericBox txtValor3;
        private NumericBox.NumericBox txtNota3;
        private NumericBox.NumericBox txtValor2;
        private NumericBox.NumericBox txtNota2;
        private NumericBox.NumericBox txtValor10;
        private NumericBox.NumericBox txtNota10;
        private NumericBox.NumericBox txtValor9;
        private NumericBox.NumericBox txtNota9;
        private NumericBox.NumericBox txtValor8;
        private NumericBox.NumericBox txtNota8;
        private NumericBox.NumericBox txtValor7;
        private NumericBox.NumericBox txtNota7;
        private NumericBox.NumericBox txtValor6;
        private NumericBox.NumericBox txtNota6;
        private Label label2;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label6;
        private Label label4;
        private Label label5;
        private Label label3;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private NumericBox.NumericBox txtCodBco;
        private NumericBox.NumericBox txtTitulo;
        private NumericBox.NumericBox txtValorTotal;
        private TextBox txtBco;
        private Label label17;
        private Label label16;
        private NumericBox.NumericBox txtEntrada;
        private MaskedTextBox txtEmissao;
        private Label label18;
        private ComboBox cmbCentro;
        private Label label19;
        private Label label20;
        /// <summary>
        /// Installment rows 1 to 24 each have a txtPz, txtDt, txtVlr, txtObs and txtEm control.
        /// Confirm reads txtEm1 directly, and confereDatasPgto turns the rows into the list it
        /// saves.
        /// </summary>
        private NumericBox.NumericBox txtPz1;
        private MaskedTextBox txtDt1;
        private NumericBox.NumericBox txtVlr1;
        private NumericBox.NumericBox txtVlr4;
        private MaskedTextBox txtDt4;
        private NumericBox.NumericBox txtPz4;
        private NumericBox.NumericBox txtVlr3;
        private MaskedTextBox txtDt3;
        private NumericBox.NumericBox txtPz3;
        private NumericBox.NumericBox txtVlr2;
        private MaskedTextBox txtDt2;
        private NumericBox.NumericBox txtPz2;
        private NumericBox.NumericBox txtVlr6;
        private MaskedTextBox txtDt6;
        private NumericBox.NumericBox txtPz6;
        private NumericBox.NumericBox txtVlr5;
        private MaskedTextBox txtDt5;
        private NumericBox.NumericBox txtPz5;
        private NumericBox.NumericBox txtVlr12;
        private MaskedTextBox txtDt12;
        private NumericBox.NumericBox txtPz12;
        private NumericBox.NumericBox txtVlr11;
        private MaskedTextBox txtDt11;
        private NumericBox.NumericBox txtPz11;
        private NumericBox.NumericBox txtVlr10;
        private MaskedTextBox txtDt10;
        private NumericBox.NumericBox txtPz10;
        private NumericBox.NumericBox txtVlr9;
        private MaskedTextBox txtDt9;
        private NumericBox.NumericBox txtPz9;
        private NumericBox.NumericBox txtVlr8;
        private MaskedTextBox txtDt8;
        private NumericBox.NumericBox txtPz8;
        private NumericBox.NumericBox txtVlr7;
        private MaskedTextBox txtDt7;
        private NumericBox.NumericBox txtPz7;
        private Button btnDigit;
        private Button btnConfirma;
        private Button btnAbandona;
        private Button btnSair;
        private TextBox txtObs1;
        private TextBox txtObs2;
        private TextBox txtObs3;
        private TextBox txtObs5;
        private TextBox txtObs6;
        private TextBox txtObs4;
        private TextBox txtObs11;
        private TextBox txtObs12;
        private TextBox txtObs10;
        private TextBox txtObs8;
        private TextBox txtObs9;
        private TextBox txtObs7;
        private Label label21;
        private PictureBox btnPesqCtaCtb;
        private TextBox txtNomeCtaCtbDeb;
        private TextBox txtCtaCtbDebRed;
        private MaskedTextBox txtEm1;
        private MaskedTextBox txtEm12;
        private MaskedTextBox txtEm11;
        private MaskedTextBox txtEm10;
        private MaskedTextBox txtEm9;
        private MaskedTextBox txtEm8;
        private MaskedTextBox txtEm7;
        private MaskedTextBox txtEm6;
        private MaskedTextBox txtEm5;
        private MaskedTextBox txtEm4;
        private MaskedTextBox txtEm3;
        private MaskedTextBox txtEm2;
        private Label label22;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label26;
        private Label label24;
        private Label label25;
        private Label label23;
        private MaskedTextBox txtEm24;
        private MaskedTextBox txtEm23;
        private MaskedTextBox txtEm22;
        private MaskedTextBox txtEm21;
        private MaskedTextBox txtEm20;
        private MaskedTextBox txtEm19;
        private MaskedTextBox txtEm18;
        private MaskedTextBox txtEm17;
        private MaskedTextBox txtEm16;
        private MaskedTextBox txtEm15;
        private MaskedTextBox txtEm14;
        private MaskedTextBox txtEm13;
        private TextBox txtObs23;
        private TextBox txtObs24;
        private TextBox txtObs22;
        private TextBox txtObs20;
        private TextBox txtObs21;
        private TextBox txtObs19;
        private TextBox txtObs17;
        private TextBox txtObs18;
        private TextBox txtObs16;
        private TextBox txtObs14;
        private TextBox txtObs15;
        private TextBox txtObs13;
        private NumericBox.NumericBox txtVlr24;
        private MaskedTextBox txtDt24;
        private NumericBox.NumericBox txtPz24;
        private NumericBox.NumericBox txtVlr23;
        private MaskedTextBox txtDt23;
        private NumericBox.NumericBox txtPz23;
        private NumericBox.NumericBox txtVlr22;
        private MaskedTextBox txtDt22;
        private NumericBox.NumericBox txtPz22;
        private NumericBox.NumericBox txtVlr21;
        private MaskedTextBox txtDt21;
        private NumericBox.NumericBox txtPz21;
        private NumericBox.NumericBox txtVlr20;
        private MaskedTextBox txtDt20;
        private NumericBox.NumericBox txtPz20;
        private NumericBox.NumericBox txtVlr19;
        private MaskedTextBox txtDt19;
        private NumericBox.NumericBox txtPz19;
        private NumericBox.NumericBox txtVlr18;
        private MaskedTextBox txtDt18;
        private NumericBox.NumericBox txtPz18;
        private NumericBox.NumericBox txtVlr17;
        private MaskedTextBox txtDt17;
        private NumericBox.NumericBox txtPz17;
        private NumericBox.NumericBox txtVlr16;
        private MaskedTextBox txtDt16;
        private NumericBox.NumericBox txtPz16;
        private NumericBox.NumericBox txtVlr15;
        private MaskedTextBox txtDt15;
        private NumericBox.NumericBox txtPz15;
        private NumericBox.NumericBox txtVlr14;
        private MaskedTextBox txtDt14;
        private NumericBox.NumericBox txtPz14;
        private NumericBox.NumericBox txtVlr13;
        private MaskedTextBox txtDt13;
        private NumericBox.NumericBox txtPz13;
        private Label label32;
        private Label label33;
        private NumericBox.NumericBox txtPrimeiraParcela;
        private Label label34;
        private NumericBox.NumericBox txtQtdeParcelas;
        private Label label35;
        private NumericBox.NumericBox txtPrazo;
        private Label label36;
        private NumericBox.NumericBox txtDiaFixo;
        private TextBox txtAvisoVcto;
        private Label label37;
        private ComboBox cmbStatus;
        private Label label38;
        private TextBox txtCtaCtbDebExt;
        private TextBox txtCtaCtbCredExt;
        private PictureBox pesqCtaCredito;
        private TextBox txtNomeCtaCtbCred;
        private TextBox txtCtaCtbCredRed;
        private Label label39;
        #endregion
        #region
        /// <summary>
        /// Needs an open connection string and the current user. It loads every lookup the form
        /// depends on and schedules the form to close if the company or accounting record cannot be
        /// read.
        /// </summary>
        public Frm_DigCtasPagar(String con, CLASSE.CL_Dalbetor objDalbetor)
        {
            try
            {
                InitializeComponent();

                this.con = con;
                this.objDalbetor = objDalbetor;

                // An empty filter is passed, so the call lists cost centres without restriction; a
                // null result means the query failed and leaves the combo unbound.
                objListCentroCusto = new NEGOCIO.NG_Centrocustos().listar(con, "");
                if (objListCentroCusto != null)
                {
                    // The blank sentinel with id 0 is added to the bound list itself, so selecting
                    // value 0 starts the combo empty instead of on the first real cost centre.
                    objListCentroCusto.Add(new CLASSE.CL_Centrocustos() { c_id = 0, c_nome = "" });
                    cmbCentro.DataSource = objListCentroCusto;
                    cmbCentro.SelectedValue = 0;
                }
                else
                {
                    MessageBox.Show("Não foi possível listar os centros de custos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Only statuses belonging to the "CONTAS A PAGAR" group are listed; the same id-0
                // blank entry is appended for an initially empty selection.
                objListStatus = new NEGOCIO.NG_Status().listar("CONTAS A PAGAR", con);
                if (objListStatus != null)
                {
                    objListStatus.Add(new CLASSE.CL_Status() { s_id = 0, s_nome = "" });
                    cmbStatus.DataSource = objListStatus;
                    cmbStatus.SelectedValue = 0;
                }
                else
                {
                    MessageBox.Show("Não foi possível listar os status", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                objEmpresa = new NEGOCIO.NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Close waits for Load, as the window does not exist yet. The constructor
                    // keeps going after this line, so the accounting lookup below still runs.
                    this.Load += (s, ev) => this.Close();
                }

                // Checked independently of the company record, so both failures can show a message
                // and both register a close on Load.
                objEmpctb = new NEGOCIO.NG_Empctb().buscaEmpctb(con);
                if (objEmpctb == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da contabilidade", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Load += (s, ev) => this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception during setup is logged and shown, and the form then opens with
                // whatever had loaded before the failure.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region
        /// <summary>
        /// Turns Enter into focus navigation: plain Enter moves forward and Shift+Enter moves
        /// backward through the controls.
        /// </summary>
        private void Frm_DigCtasPagar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled and suppressing the keypress stops the focused control
                // from also receiving the Enter itself.
                e.Handled = true;
                e.SuppressKeyPress = true;
                // SelectNextControl moves only to tab-stop controls, searches inside containers
                // such as gbDados, and wraps from the last control back to the first.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
        #endregion
        #region
        /// <summary>
        /// Fills the bank name when focus leaves the bank code. A code of "0" means no bank and
        /// just clears the name.
        /// </summary>
        private void txtCodBco_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCodBco.Text != "0")
                {
                    List<CLASSE.CL_Bancos> objListBanco = new List<CLASSE.CL_Bancos>();
                    // Dots are removed so a grouped display such as "1.234" converts to 1234.
                    // Empty text makes Convert.ToInt32 throw, which lands in the catch below.
                    objListBanco.Add(new NEGOCIO.NG_Bancos().buscaBanco(
                        Convert.ToInt32(txtCodBco.Text.Replace(".", "")), "CODIGO", "T", con));
                    // The list only ever holds the single lookup result, so testing element 0 is
                    // the null check for "bank not found".
                    if (objListBanco[0] != null)
                    {
                        txtBco.Text = objListBanco[0].bco_nome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados do banco", "Atenção",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Clearing the name after a failed lookup keeps a previous bank's name
                        // from staying beside the new code.
                        txtBco.Text = "";
                    }
                }
                else
                {
                    txtBco.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region
        /// <summary>
        /// Starts a new entry: switches the form into editing mode and puts the cursor on the
        /// supplier name.
        /// </summary>
        private void btnDigit_Click(object sender, EventArgs e)
        {
            try
            {
                ativaBtn(true);
                txtNomeFornec.Focus();
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region
        /// <summary>
        /// Switches between browsing and editing. With true, the data group, Confirm and Abandon
        /// are enabled and Digit and Exit are disabled; false reverses all five.
        /// </summary>
        private void ativaBtn(bool ativa)
        {
            try
            {
                btnDigit.Enabled = !ativa;
                btnAbandona.Enabled = ativa;
                btnConfirma.Enabled = ativa;
                btnSair.Enabled = !ativa;
                gbDados.Enabled = ativa;
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region
        /// <summary>
        /// Saves the entry. It checks the supplier and an emission date, builds the installments,
        /// rejects the batch if any installment already exists, then saves it and posts ledger
        /// entries.
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                if (objParticip != null)
                {
                    // The slash mask literals are stripped before the blank test, so an untouched
                    // date mask counts as empty. Either the first row's txtEm1 or the header
                    // txtEmissao is enough to continue.
                    if (txtEm1.Text.Replace("/", "").Trim() != "" || txtEmissao.Text.Replace("/", "").Trim() != "")
                    {
                        List<CLASSE.CL_Duppag> objListDuppag = new List<CLASSE.CL_Duppag>();
                        // A null result ends the click with no further message here, while an
                        // empty list is reported below as having no terms.
                        objListDuppag = confereDatasPgto(objListDuppag);
                        if (objListDuppag != null)
                        {
                            if (objListDuppag.Count > 0)
                            {
                                String sqlEmpresa = "";
                                // The company counter only advances when the typed title equals
                                // emp_duplpg. For example, with emp_duplpg at 57, typing 57 queues
                                // "emp_duplpg+1" and typing 60 queues nothing. The SQL text is
                                // handed to gravaDuppag rather than run here.
                                if (Convert.ToInt32(txtTitulo.Text.Replace(".", "")) == objEmpresa.emp_duplpg)
                                {
                                    sqlEmpresa = "UPDATE empresa SET emp_duplpg=emp_duplpg+1";
                                }

                                // The loop does not stop at the first hit, so every existing
                                // installment (code, installment, supplier) gets its own message
                                // before saving is refused.
                                String gravaTitulo = "N";
                                foreach (CLASSE.CL_Duppag item in objListDuppag)
                                {
                                    CLASSE.CL_Duppag objDuppag = new NEGOCIO.NG_Duppag().buscaDuppag(
                                        item.dup_cod, item.dup_parc, item.dup_codfor, con);
                                    if (objDuppag != null)
                                    {
                                        gravaTitulo = "S";
                                        MessageBox.Show(String.Concat("Título já cadastrado. Código: ", item.dup_cod,
                                            ", Parcela: ", item.dup_parc, ", Fornecedor: ", item.dup_codfor), "Atenção",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }

                                if (gravaTitulo == "N")
                                {
                                    // The returned list replaces the one that was built. The
                                    // ledger loop reads dup_id and the other fields from this
                                    // returned list, and a null return means nothing was saved.
                                    objListDuppag = NEGOCIO.NG_Duppag.gravaDuppag(0, objListDuppag, sqlEmpresa, con);
                                    if (objListDuppag != null)
                                    {
                                        MessageBox.Show("Duplicatas cadastradas com sucesso!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                        // Ledger posting happens only after the installments are
                                        // saved and only when emp_intcon is "S"; otherwise the
                                        // form resets right away.
                                        if (objEmpresa.emp_intcon == "S")
                                        {
                                            foreach (CLASSE.CL_Duppag item in objListDuppag)
                                            {
                                                // Debit side of the pair. Its account is the typed
                                                // txtCtaCtbDebExt, or the company's t_compra when
                                                // that box is empty, and it carries the
                                                // installment's emission date and value.
                                                CLASSE.CL_Movim objMovim = new CLASSE.CL_Movim();
                                                objMovim.mv_tipo = "D";
                                                objMovim.mv_data = item.dup_emis;
                                                if (!String.IsNullOrEmpty(txtCtaCtbDebExt.Text))
                                                {
                                                    objMovim.mv_conta = txtCtaCtbDebExt.Text;
                                                }
                                                else
                                                {
                                                    objMovim.mv_conta = objEmpresa.timporta.t_compra;
                                                }
                                                objMovim.mv_valor = item.dup_valor;
                                                // For code 120 and installment 3 the history reads
                                                // "Dupl. 120-3"; both sides use the same text.
                                                objMovim.mv_hist1 = String.Concat("Dupl. ", item.dup_cod, "-", item.dup_parc);
                                                // The debit's counter-account is the account the
                                                // credit side below uses: txtCtaCtbCredExt when
                                                // typed, otherwise the supplier's p_ctacre.
                                                objMovim.mv_ccontra = !String.IsNullOrEmpty(txtCtaCtbCredExt.Text) ? txtCtaCtbCredExt.Text : objParticip.p_ctacre;
                                                // Both entries are tied back to the installment
                                                // through mv_duppagid and mv_caddup "S", with series
                                                // "DUPPG", the installment's cost centre and its
                                                // lclvct.
                                                objMovim.mv_altera = "N";
                                                objMovim.mv_arquiva = objEmpctb.emp_arquiv;
                                                objMovim.mv_dalbetor = objDalbetor.u_email;
                                                objMovim.mv_usuario = objDalbetor.u_codigo;
                                                objMovim.mv_movdig = DateTime.Now;
                                                objMovim.mv_serie = "DUPPG";
                                                objMovim.mv_nota = item.dup_nota1;
                                                objMovim.mv_dpto = item.dup_ccusto;
                                                objMovim.mv_lclvct = item.dup_lclvct;
                                                // Concatenating with the '/' char gives text such as
                                                // "4521/3" for invoice 4521, installment 3.
                                                objMovim.mv_documento = item.dup_nota1.ToString() + '/' + item.dup_parc.ToString();
                                                objMovim.mv_duppagid = item.dup_id;
                                                objMovim.mv_caddup = "S";

                                                // Credit side: the typed txtCtaCtbCredExt, or the
                                                // supplier's p_ctacre, for the same value and date.
                                                // It is built after the debit because its
                                                // counter-account is copied from the debit's
                                                // account.
                                                CLASSE.CL_Movim objMovim1 = new CLASSE.CL_Movim();
                                                objMovim1.mv_tipo = "C";
                                                objMovim1.mv_data = item.dup_emis;
                                                if (!String.IsNullOrEmpty(txtCtaCtbCredExt.Text))
                                                {
                                                    objMovim1.mv_conta = txtCtaCtbCredExt.Text;
                                                }
                                                else
                                                {
                                                    objMovim1.mv_conta = objParticip.p_ctacre;
                                                }
                                                objMovim1.mv_valor = item.dup_valor;
                                                objMovim1.mv_hist1 = String.Concat("Dupl. ", item.dup_cod, "-", item.dup_parc);
                                                // The credit's counter-account is the account the
                                                // debit side uses.
                                                objMovim1.mv_ccontra = objMovim.mv_conta;
                                                objMovim1.mv_altera = "N";
                                                objMovim1.mv_arquiva = objEmpctb.emp_arquiv;
                                                objMovim1.mv_dalbetor = objDalbetor.u_email;
                                                objMovim1.mv_usuario = objDalbetor.u_codigo;
                                                objMovim1.mv_movdig = DateTime.Now;
                                                objMovim1.mv_serie = "DUPPG";
                                                objMovim1.mv_nota = item.dup_nota1;
                                                objMovim1.mv_dpto = item.dup_ccusto;
                                                objMovim1.mv_lclvct = item.dup_lclvct;
                                                objMovim1.mv_documento = item.dup_nota1.ToString() + '/' + item.dup_parc.ToString();
                                                objMovim1.mv_duppagid = item.dup_id;
                                                objMovim1.mv_caddup = "S";
                                                // Each debit/credit pair goes to gravaLcto together,
                                                // one call per installment; any answer other than
                                                // "OK" is error text to show.
                                                string res = NEGOCIO.NG_Movim.gravaLcto(objMovim, objMovim1, objDalbetor.u_email, 0, con);
                                                // A failed posting is reported but the loop goes on
                                                // with the next installment, and the installments
                                                // already saved stay saved.
                                                if (res != "OK")
                                                {
                                                    MessageBox.Show("Não foi possível gravar os lançamentos no movim. Erro: " + res,
                                                        "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                        // Runs after every successful save, whether or not each
                                        // ledger posting succeeded.
                                        preparaNovo();
                                    }
                                    else
                                    {
                                        // Reached when gravaDuppag returns null; the form stays in
                                        // editing mode with its data so the user can retry.
                                        MessageBox.Show("Não foi possível gravar os títulos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                            }
                            else
                            {
                                // The builder returned an empty list, so nothing is saved and the
                                // company counter is not touched.
                                MessageBox.Show("Não há prazos informados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                    else
                    {
                        // Focus goes to the header emission date, although a date in txtEm1 would
                        // also have let the save go ahead.
                        MessageBox.Show("Preencher data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtEmissao.Focus();
                    }
                }
                else
                {
                    // No supplier record is loaded, so the cursor returns to the supplier name
                    // field.
                    MessageBox.Show("Preencher Código do Fornecedor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtNomeFornec.Focus();
                }
            }
            catch (Exception ex)
            {
                // Exceptions anywhere in the save, including a non-numeric title number or a null
                // company record, are logged with con and shown in full.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
