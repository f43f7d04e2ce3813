/*
 * Windows Forms screen for entering receivables: the constructor loads company and accounting
 * settings and fills the cost centre, bank and title situation combo boxes, and the field handlers
 * then check and fill in data as the user moves between fields. A client is picked in
 * txtNomeFornec. It is looked up first by code, then by name, and through a selection dialog when
 * several records match. The chosen record is kept in objParticip, and the field switches between
 * showing the code and showing the name. Leaving txtNota1 fills txtTitulo, entering txtValorTotal
 * recomputes it from the ten txtValor boxes, and leaving the emission date checks that all eight
 * digits were typed. Every handler catches its own exceptions, writes them through
 * NG_Funcoes.gravaErro using con, and shows the full exception text in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    public partial class Frm_DigCtasReceber : Form
    {
        /// <summary>
        /// Set from the constructor argument and passed to every NEGOCIO call and to gravaErro, so
        /// it must be assigned before any of them run.
        /// </summary>
        private string con = "";
        private CL_Dalbetor objDalbetor;
        /// <summary>
        /// Company record loaded in the constructor: emp_intcon decides whether gbContabilidade is
        /// usable, and emp_dupl is the fallback title number in txtNota1_Leave.
        /// </summary>
        private CL_Empresa objEmpresa;
        private CL_Empctb objEmpctb;
        /// <summary>
        /// Client currently chosen in txtNomeFornec, or null when none is chosen or the last lookup
        /// was rejected; the Enter and Leave handlers of that field read and replace it.
        /// </summary>
        private CL_Particip objParticip;
        private CL_Conctb objCtaDeb;
        private CL_Conctb objCtaCred;
        /// <summary>
        /// Cost centre list bound to cmbCentro; it includes the blank entry with c_id 0 that the
        /// constructor appends.
        /// </summary>
        private List<CL_Centrocustos> objListCentroCusto;

        private System.ComponentModel.IContainer components;
        private GroupBox gbDados;
        private TextBox txtObs11;
        private TextBox txtObs12;
        private TextBox txtObs10;
        private TextBox txtObs8;
        private TextBox txtObs9;
        private TextBox txtObs7;
        private TextBox txtObs5;
        private TextBox txtObs6;
        private TextBox txtObs4;
        private TextBox txtObs2;
        private TextBox txtObs3;
        private TextBox txtObs1;
        /// <summary>
        /// The controls named txtPz, txtDt, txtVlr, txtObs, txtNrBco and txtPedido carry a suffix
        /// from 1 to 26, and controls with the same suffix belong to the same row.
        /// </summary>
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
        private NumericBox.NumericBox txtVlr6;
        private MaskedTextBox txtDt6;
        private NumericBox.NumericBox txtPz6;
        private NumericBox.NumericBox txtVlr5;
        private MaskedTextBox txtDt5;
        private NumericBox.NumericBox txtPz5;
        private NumericBox.NumericBox txtVlr4;
        private MaskedTextBox txtDt4;
        private NumericBox.NumericBox txtPz4;
        private NumericBox.NumericBox txtVlr3;
        private MaskedTextBox txtDt3;
        private NumericBox.NumericBox txtPz3;
        private NumericBox.NumericBox txtVlr2;
        private MaskedTextBox txtDt2;
        private NumericBox.NumericBox txtPz2;
        private NumericBox.NumericBox txtVlr1;
        private MaskedTextBox txtDt1;
        private NumericBox.NumericBox txtPz1;
        private Label label20;
        private Label label19;
        private ComboBox cmbCentro;
        private Label label18;
        private MaskedTextBox txtEmissao;
        private Label label17;
        private Label label16;
        private NumericBox.NumericBox txtEntrada;
        private Label label14;
        private Label label15;
        private NumericBox.NumericBox txtTitulo;
        private NumericBox.NumericBox txtValorTotal;
        private Label label12;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label6;
        private Label label4;
        private Label label5;
        private Label label3;
        private Label label2;
        /// <summary>
        /// txtValor1 to txtValor10 are the ten boxes summed into txtValorTotal, and txtNota1 is the
        /// only txtNota box read by the code here.
        /// </summary>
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
        private NumericBox.NumericBox txtValor5;
        private NumericBox.NumericBox txtNota5;
        private NumericBox.NumericBox txtValor4;
        private NumericBox.NumericBox txtNota4;
        private NumericBox.NumericBox txtValor3;
        private NumericBox.NumericBox txtNota3;
        private NumericBox.NumericBox txtValor2;
        private NumericBox.NumericBox txtNota2;
        private NumericBox.NumericBox txtValor1;
        private NumericBox.NumericBox txtNota1;
        private TextBox txtNomeFornec;
        private Label label1;
        private Button btnSair;
        private Button btnAbandona;
        private Button btnConfirma;
        private Button btnDigit;
        private ComboBox cmbBanco;
        private Label lbBanco;
        private ComboBox cmbSit;
        private Label label21;
        private TextBox txtNrBco11;
        private TextBox txtNrBco12;
        private TextBox txtNrBco10;
        private TextBox txtNrBco8;
        private TextBox txtNrBco9;
        private TextBox txtNrBco7;
        private TextBox txtNrBco5;
        private TextBox txtNrBco6;
        private TextBox txtNrBco4;
        private TextBox txtNrBco2;
        private TextBox txtNrBco3;
        private TextBox txtNrBco1;
        private Label label23;
        private Label label22;
        private Label label25;
        private Label label24;
        private PictureBox btnPesqCtaCtb;
        private TextBox txtNomeCtaDeb;
        private TextBox txtCtaDeb;
        private Label label26;
        private Label label27;
        private NumericBox.NumericBox txtPedido;
        private PictureBox btnPesqCtaCred;
        private TextBox txtNomeCtaCred;
        private TextBox txtCtaCred;
        private Label label28;
        private TextBox txtNrBco13;
        private TextBox txtObs13;
        private NumericBox.NumericBox txtVlr13;
        private MaskedTextBox txtDt13;
        private NumericBox.NumericBox txtPz13;
        private TextBox txtNrBco26;
        private TextBox txtObs26;
        private NumericBox.NumericBox txtVlr26;
        private MaskedTextBox txtDt26;
        private NumericBox.NumericBox txtPz26;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private TextBox txtNrBco24;
        private TextBox txtNrBco25;
        private TextBox txtNrBco23;
        private TextBox txtNrBco21;
        private TextBox txtNrBco22;
        private TextBox txtNrBco20;
        private TextBox txtNrBco18;
        private TextBox txtNrBco19;
        private TextBox txtNrBco17;
        private TextBox txtNrBco15;
        private TextBox txtNrBco16;
        private TextBox txtNrBco14;
        private TextBox txtObs24;
        private TextBox txtObs25;
        private TextBox txtObs23;
        private TextBox txtObs21;
        private TextBox txtObs22;
        private TextBox txtObs20;
        private TextBox txtObs18;
        private TextBox txtObs19;
        private TextBox txtObs17;
        private TextBox txtObs15;
        private TextBox txtObs16;
        private TextBox txtObs14;
        private NumericBox.NumericBox txtVlr25;
        private MaskedTextBox txtDt25;
        private NumericBox.NumericBox txtPz25;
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
        private Label label33;
        private Label label34;
        private Label label35;
        private NumericBox.NumericBox txtPedido8;
        private NumericBox.NumericBox txtPedido7;
        private NumericBox.NumericBox txtPedido6;
        private NumericBox.NumericBox txtPedido5;
        private NumericBox.NumericBox txtPedido4;
        private NumericBox.NumericBox txtPedido3;
        private NumericBox.NumericBox txtPedido2;
        private Label label36;
        private NumericBox.NumericBox txtPedido1;
        private NumericBox.NumericBox txtPedido12;
        private NumericBox.NumericBox txtPedido11;
        private NumericBox.NumericBox txtPedido10;
        private NumericBox.NumericBox txtPedido9;
        private NumericBox.NumericBox txtPedido13;
        private NumericBox.NumericBox txtPedido26;
        private NumericBox.NumericBox txtPedido25;
        private NumericBox.NumericBox txtPedido24;
        private NumericBox.NumericBox txtPedido23;
        private NumericBox.NumericBox txtPedido22;
        private NumericBox.NumericBox txtPedido21;
        private NumericBox.NumericBox txtPedido20;
        private NumericBox.NumericBox txtPedido19;
        private NumericBox.NumericBox txtPedido18;
        private NumericBox.NumericBox txtPedido17;
        private NumericBox.NumericBox txtPedido16;
        private NumericBox.NumericBox txtPedido15;
        private Label label37;
        private NumericBox.NumericBox txtPedido14;
        private GroupBox gbContabilidade;
        private RadioButton rdbNLancar;
        private RadioButton rdbLancar;
        private Label label38;
        private PictureBox btn_pesqconvenio;
        private NumericBox.NumericBox txtvend;
        private TextBox txtnvend;
        private TextBox txtPedidos;
        private Label label13;

        // Construtor
        public Frm_DigCtasReceber(string con, CL_Dalbetor  objDalbetor)
        {
            // The try also covers InitializeComponent and the data loads, so a failure in any of
            // them is logged and shown, and the form is still created with whatever was set up
            // before the error.
            try
            {
                this.con = con;
                this.objDalbetor = objDalbetor;
                // Must run before the lines below, because they use gbContabilidade, the radio
                // buttons and the combo boxes, which exist only after the designer code creates
                // them.
                InitializeComponent();

                objEmpresa = new NEGOCIO.NG_Empresa().buscaEmpresa(con);
                objEmpctb = new NEGOCIO.NG_Empctb().buscaEmpctb(con);
                // Only the exact value "S" enables the accounting group and preselects rdbLancar;
                // any other value disables the group and preselects rdbNLancar.
                if(objEmpresa.emp_intcon == "S")
                {
                    gbContabilidade.Enabled = true;
                    rdbLancar.Checked = true;
                }
                else
                {
                    gbContabilidade.Enabled = false;
                    rdbNLancar.Checked = true;
                }

                objListCentroCusto = new NEGOCIO.NG_Centrocustos().listar(con,"");
                // The bank and situation lists are loaded only inside this branch, so when the
                // cost centre list comes back null both of those combos stay empty and only the
                // cost centre error is shown.
                if(objListCentroCusto != null)
                {
                    // The blank item with id 0 is appended before binding so that setting
                    // SelectedValue to 0 below selects it, and the form opens with no cost centre
                    // chosen.
                    objListCentroCusto.Add(new CL_Centrocustos { c_id = 0, c_nome = "" });

                    cmbCentro.DataSource = objListCentroCusto;
                    cmbCentro.SelectedValue = 0;

                    // The arguments "" and 0 are passed to NG_Bancos.listar as they stand.
                    List<CL_Bancos> listaBanco = new NEGOCIO.NG_Bancos().listar(con,"",0);
                    if (listaBanco != null)
                    {
                        // Same pattern as the cost centres: a blank bank entry with code 0 is
                        // added and then selected.
                        listaBanco.Add(new CL_Bancos { bco_cod = 0, bco_codNome = "" });

                        cmbBanco.DataSource = listaBanco;
                        cmbBanco.SelectedValue = 0;
                    }
                    else
                    {
                        // The error is reported but construction goes on, so the situation list
                        // below is still loaded.
                        MessageBox.Show("Erro ao listar os bancos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    List<CL_Sittitulo> listaSitTit = new NEGOCIO.NG_Sittitulo().listar(con);
                    if (listaSitTit != null)
                    {
                        // Blank situation with s_codigo 0, selected by default in the same way as
                        // the other two combos.
                        listaSitTit.Add(new CL_Sittitulo { s_codigo = 0, s_codDesci = "" });

                        cmbSit.DataSource = listaSitTit;
                        cmbSit.SelectedValue = 0;
                    }
                    else
                    {
                        MessageBox.Show("Erro ao listar as situações de título", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }                                        
                }
                else
                {
                    MessageBox.Show("Não foi possível listar os centros de custos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }                
            }
            catch (Exception e)
            {
                // The full exception text goes both to the log and to the message box.
                NEGOCIO.NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // Evento para sair
        private void btnSair_Click(object sender, EventArgs e)
        {
            // Only closes the form; nothing typed on it is saved by this handler.
            this.Close();
        }

        // participante
        private void txtNomeFornec_Enter(object sender, EventArgs e)
        {
            // On entering the field, the displayed name (p_codNome) is replaced by the client's
            // code p_clicod, so leaving without edits repeats the code lookup and puts the name
            // back.
            if (objParticip != null)
            {
                txtNomeFornec.Text = objParticip.p_clicod.ToString();
            }
        }
        /// <summary>
        /// Resolves the typed text to a client in this order: by code, then by name, then through a
        /// selection dialog when the name matches several records. Every path accepts the record
        /// only when p_cliente is "S"; otherwise objParticip is cleared, the text is emptied and
        /// focus is sent back to the field.
        /// </summary>
        private void txtNomeFornec_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty field clears the selection silently, with no lookup and no message.
                if (txtNomeFornec.Text != "")
                {
                    // busca pelo código
                    objParticip = new NEGOCIO.NG_Particip().buscaParticip(txtNomeFornec.Text, con);
                    // A non-null result means the text matched a participant code, so the name
                    // search is skipped.
                    if (objParticip != null)
                    {
                        if (objParticip.p_cliente == "S")
                        {
                            txtNomeFornec.Text = objParticip.p_codNome;
                        }
                        else
                        {
                            // Non-client participants are rejected. The reference is cleared first
                            // so that no later step can use the rejected record.
                            objParticip = null;
                            MessageBox.Show("Participante não identificado como Cliente", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtNomeFornec.Text = "";
                            txtNomeFornec.Focus();
                        }
                    }
                    else
                    {
                        // verifica se encontra pelo nome
                        List<CL_Particip> listaParticip = new NEGOCIO.NG_Particip().listar(txtNomeFornec.Text, con,"2",0,0);
                        // Zero matches: warns, clears the text and returns focus so the user types
                        // again.
                        if (listaParticip != null && listaParticip.Count == 0)
                        {
                            objParticip = null;
                            MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtNomeFornec.Text = "";
                            txtNomeFornec.Focus();
                        }
                        else if (listaParticip != null && listaParticip.Count == 1)
                        {
                            // A single match is taken directly, with no dialog, but it still has
                            // to pass the client check.
                            objParticip = new CL_Particip();
                            objParticip = listaParticip.ElementAt(0);
                            if (objParticip.p_cliente == "S")
                            {
                                txtNomeFornec.Text = objParticip.p_codNome;
                            }
                            else
                            {
                                objParticip = null;
                                MessageBox.Show("Participante não identificado como Cliente", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtNomeFornec.Text = "";
                                txtNomeFornec.Focus();
                            }
                        }
                        else if (listaParticip != null && listaParticip.Count > 1)
                        {
                            PESQUISAS.Frm_SelectPesqParticip selecionaParticip = new PESQUISAS.Frm_SelectPesqParticip();
                            objParticip = new CL_Particip();
                            selecionaParticip.ShowDialog(listaParticip, con);
                            objParticip = selecionaParticip.particip;
                            if (objParticip != null)
                            {
                                if (objParticip.p_cliente == "S")
                                {
                                    txtNomeFornec.Text = objParticip.p_codNome;
                                }
                                else
                                {
                                    objParticip = null;
                                    MessageBox.Show("Participante não identificado como Cliente", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    txtNomeFornec.Text = "";
                                    txtNomeFornec.Focus();
                                }
                            }
                            else
                            {
                                // The dialog returned no participant, so the selection is cleared
                                // without a message and the typed text stays in the field.
                                objParticip = null;
                            }
                        }
                        else
                        {
                            // Reached only when listar returned null. The text is cleared, but
                            // focus is not sent back as it is in the other failure paths.
                            objParticip = null;
                            txtNomeFornec.Text = "";
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the number typed in txtNota1 into txtTitulo, or uses the company's emp_dupl when
        /// the number is not positive.
        /// </summary>
        private void txtNota1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Dots are removed before parsing, so "1.234" becomes 1234 and txtTitulo gets
                // "1234". Text that still cannot be parsed, such as an empty box, throws here and
                // ends in the catch below.
                int valNum = Convert.ToInt32(txtNota1.Text.Replace(".", ""));
                if(valNum > 0)
                {
                    txtTitulo.Text = valNum.ToString();
                }
                else
                {
                    // A value of 0 or less falls back to the company's emp_dupl, which is why
                    // objEmpresa must have been loaded by the constructor.
                    txtTitulo.Text = objEmpresa.emp_dupl.ToString();
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The total is recomputed each time the field gains focus, so a value typed into
        /// txtValorTotal by hand is overwritten on the next entry.
        /// </summary>
        private void txtValorTotal_Enter(object sender, EventArgs e)
        {
            try
            {
                // primeiros 5
                double valorTotal = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text);
                // últimos 5
                valorTotal += Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text);
                // Formatted with the default ToString, so the result uses the current culture's
                // decimal separator.
                txtValorTotal.Text = valorTotal.ToString();
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // verifica se foi digitado data completa
        private void txtEmissao_Leave(object sender, EventArgs e)
        {
            try
            {
                // The field is taken from sender rather than from txtEmissao, so the check applies
                // to whichever MaskedTextBox raised the event.
                MaskedTextBox campo = (MaskedTextBox)sender;

                // Removes the slashes and trims the ends, so "12/05/20  " becomes "120520", which
                // has 6 digits and raises the warning.
                string valor = campo.Text.Replace("/", "").Trim();
                int tam = valor.Length;
                // An empty field (0 digits) and a full 8-digit field both pass without a message.
                // Only the digit count is tested, so the date itself is not validated here.
                if (tam > 0 && tam < 8)
                {
                    MessageBox.Show("Verificar data", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Sends focus back so the user can finish typing the date.
                    campo.Focus();
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
