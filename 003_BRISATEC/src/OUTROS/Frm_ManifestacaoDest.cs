/*
 * Windows form for registering a recipient's manifestation event against an incoming electronic
 * invoice. The constructor loads the company record and the list of reasons. Leaving the
 * invoice-number box opens a search dialog, and the chosen invoice fills the read-only fields and
 * enables Confirm. Confirm saves the manifestation, writes the event XML into the company's
 * "teste" folder and copies it to "envio". It then asks NG_ManifestoNf for the send result, and on
 * "OK" copies the return file into a per-month "enviadas\autorizados" folder. objMovnf and
 * objEmpresa are set before Confirm uses them.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace BRISATEC.OUTROS
{
    public class Frm_ManifestacaoDest : Form
    {
        private string con;
        private CL_Movnf objMovnf;
        private CL_Empresa objEmpresa;
        private IContainer components;
        private Label label2;
        private Label label1;
        private TextBox txtSerie;
        private NumericBox.NumericBox txtNota;
        private Button btnValidar;
        private Button btnAbandona;
        private Label label7;
        private Label label5;
        private Label label6;
        private Label label3;
        private Label label4;
        private TextBox txtIDEvento;
        private TextBox txtChave;
        private MaskedTextBox txtHora;
        private NumericBox.NumericBox txtID;
        private Label label8;
        private ComboBox cmbMotivo;
        private TextBox txtJustificativa;
        public Frm_ManifestacaoDest(string con, long nota)
        {
            try
            {
                // The connection string is kept for every later business call and for error
                // logging.
                this.con = con;
                this.InitializeComponent();
                // This only shows the number; the invoice search runs later, when focus leaves
                // txtNota.
                this.txtNota.Text = nota.ToString();

                //busca dados da empresa
                this.objEmpresa = new NG_Empresa().buscaEmpresa(this.con);
                // Without the company record the reasons are not loaded, and the XML paths in
                // btnValidar_Click, which are built from emp_pstnfe, have no base folder.
                if (this.objEmpresa != null)
                {
                    List<CL_TiposDDL> lstTiposDDL = new List<CL_TiposDDL>();
                    lstTiposDDL = CL_TiposDDL.carregarManifestoDestinatario();
                    if (lstTiposDDL != null)
                    {
                        // The combo shows "descricao" and yields "codigo" as SelectedValue, as set
                        // in InitializeComponent.
                        this.cmbMotivo.DataSource = lstTiposDDL;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os motivos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Every handler in this form logs the full exception text through gravaErro before
                // showing it, so failures are recorded even after the user dismisses the message.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Frm_ManifestacaoDest_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // prevents the bell from sounding
                // KeyPreview is on, so the form sees Enter before the focused control. Enter moves
                // to the next tab stop, Shift+Enter moves to the previous one, and the search
                // wraps around the form.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
        /// <summary>
        /// busca nota e gera os itens
        /// </summary>
        private void txtNota_Leave(object sender, EventArgs e)
        {
            try
            {
                // "0" is the empty state that limpaTxt sets, so leaving the box at zero just
                // clears the form.
                if (this.txtNota.Text != "0")
                {
                    this.objMovnf = new CL_Movnf();
                    //pesquisa nota por numero
                    PESQUISAS.Frm_PesqNotasPorNumero f = new PESQUISAS.Frm_PesqNotasPorNumero(con, Convert.ToInt32(this.txtNota.Text.Replace(".", "")), "CE");
                    // ShowDialog blocks until the search closes; its Movnf then holds the selected
                    // invoice, and null is treated as not found.
                    f.ShowDialog();
                    this.objMovnf = f.Movnf;

                    if (this.objMovnf != null)
                    {
                        //busca proximo ID do manifesto
                        int id = NG_ManifestoNf.buscaId(this.con);
                        // A non-positive id means no next manifest id could be obtained, and
                        // Confirm stays disabled.
                        if (id > 0)
                        {
                            this.btnValidar.Enabled = true;
                            this.txtID.Text = id.ToString();
                            this.txtSerie.Text = this.objMovnf.nf_serie;
                            // The current time is written through the "00/00/0000 00:00:00" mask
                            // and parsed back with Convert.ToDateTime in btnValidar_Click.
                            this.txtHora.Text = DateTime.Now.ToString();
                            this.txtChave.Text = this.objMovnf.nf_chavenf;
                            // The event id is the reason code, an underscore and the invoice key.
                            // For a code C and key K it reads "C_K".
                            this.txtIDEvento.Text = this.cmbMotivo.SelectedValue.ToString() + "_" + this.objMovnf.nf_chavenf;
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível buscar o próximo ID", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados da nota", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Clearing also disables Confirm, so a failed search cannot leave it
                        // enabled for this form's state.
                        this.limpaTxt();
                        this.txtNota.Focus();
                    }
                }
                else
                {
                    this.limpaTxt();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// limpa campos
        /// </summary>
        private void limpaTxt()
        {
            try
            {
                this.txtNota.Text = "0";
                this.txtID.Text = "0";
                this.txtSerie.Text = "";
                this.txtHora.Text = "";
                this.txtChave.Text = "";
                this.txtIDEvento.Text = "";
                // This selects the reason whose codigo is "0", if the list has one.
                this.cmbMotivo.SelectedValue = "0";
                this.txtJustificativa.Text = "";
                this.btnValidar.Enabled = false;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// fecha janela
        /// </summary>
        private void btnAbandona_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// confirma manifestacao
        /// </summary>
        private void btnValidar_Click(object sender, EventArgs e)
        {
            try
            {
                //preenche os dados do evento
                CL_ManisfestoNf objManifestacao = new CL_ManisfestoNf();
                // objMovnf is guaranteed only because Confirm is enabled after a successful search
                // in txtNota_Leave.
                objManifestacao.m_chavenf = this.objMovnf.nf_chavenf;
                objManifestacao.m_emissao = Convert.ToDateTime(this.txtHora.Text);
                objManifestacao.m_fornec = this.objMovnf.nf_clicod;
                // Dots are stripped before parsing, so a display such as "1.234" becomes 1234.
                objManifestacao.m_id = Convert.ToInt32(this.txtID.Text.Replace(".", ""));
                objManifestacao.m_justific = this.txtJustificativa.Text.Trim();
                objManifestacao.m_motivo = this.cmbMotivo.SelectedValue.ToString();
                objManifestacao.m_nfid = this.objMovnf.nf_id;
                objManifestacao.m_nota = this.objMovnf.nf_nota;
                objManifestacao.m_serie = this.objMovnf.nf_serie;
                objManifestacao.m_descevent = this.cmbMotivo.Text.ToString().Trim();

                //chama rotina de grava manifesto
                objManifestacao.m_id = NG_ManifestoNf.gravaManifesto(objManifestacao, this.con);
                // The id returned by gravaManifesto replaces the one typed earlier; zero means the
                // record was not saved, and the form stays open for a retry.
                if (objManifestacao.m_id != 0)
                {
                    string id_Evento = objManifestacao.m_chavenf;
                    XmlTextWriter myXmlTextWriter = new XmlTextWriter(this.objEmpresa.emp_pstnfe + @"\teste\" + id_Evento + "-ped-eve.xml", null);
                    // A second reference to the first writer is kept because geraXmlManifestacao
                    // may return a different writer or null. The file opened here can then still
                    // be closed.
                    XmlTextWriter xmlOriginal = myXmlTextWriter;
                    myXmlTextWriter.WriteStartDocument();
                    myXmlTextWriter.WriteStartElement("envEvento");
                    myXmlTextWriter.WriteAttributeString("versao", "1.00");
                    myXmlTextWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                    //atribue informacoes para o xml
                    try
                    {
                        myXmlTextWriter = NG_ManifestoNf.geraXmlManifestacao(myXmlTextWriter, objManifestacao, this.objEmpresa, this.con);
                    }
                    catch
                    {
                        // The file handle is closed before rethrowing, so the outer catch logs the
                        // error without leaving the XML file locked.
                        xmlOriginal.Close();
                        throw;
                    }
                    if (myXmlTextWriter != null)
                    {
                        // This closes the envEvento root. Close flushes and releases the file,
                        // which must happen before File.Copy reads it.
                        myXmlTextWriter.WriteEndElement();
                        myXmlTextWriter.Close();

                        string arquivo = this.objEmpresa.emp_pstnfe + @"\teste\" + id_Evento + "-ped-eve.xml";

                        // The overwrite flag replaces any earlier request for the same key in
                        // "envio".
                        File.Copy(this.objEmpresa.emp_pstnfe + @"\teste\" + id_Evento + "-ped-eve.xml", this.objEmpresa.emp_pstnfe + @"\envio\" + id_Evento + "-ped-eve.xml", true);

                        //envia e copia o retorno
                        string retorno_envio = NG_ManifestoNf.buscaRetornoValidar(objManifestacao, this.objEmpresa, 0, "envio", this.con);

                        // Only the exact string "OK" counts as accepted; any other text is shown
                        // to the user as the return.
                        if (retorno_envio == "OK")
                        {
                            string ano = (DateTime.Now.Year).ToString("0000");
                            // The month is zero-padded, so month 3 gives "03" and the folder name
                            // is the four-digit year followed by two digits.
                            string mes = (DateTime.Now.Month).ToString("00");

                            // The archived file name appends the reason code, so different events
                            // for the same key keep separate files.
                            File.Copy(this.objEmpresa.emp_pstnfe + @"\retorno\" + id_Evento + "-eve.xml", this.objEmpresa.emp_pstnfe + @"\enviadas\autorizados\" + ano + mes + @"\" + id_Evento + "-eve_" + objManifestacao.m_motivo + ".xml", true);

                            MessageBox.Show("Evento Registrado e Vinculado à NF-e", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Information);                           
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Erro ao validar a manifestação. Retorno: " + retorno_envio, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Close();
                        }
                    }
                    else
                    {
                        //fecha o xml
                        xmlOriginal.Close();

                        // A null writer closes the form without a message.
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível gravar o manifesto.", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// atribui o valor da combo ao textbox de evento
        /// </summary>
        private void cmbMotivo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue can be null while the data source is being bound, so the event id
                // is rebuilt only when a value exists.
                if (this.cmbMotivo.SelectedValue != null)
                {
                    // txtIDEvento follows the reason change with the key already shown; before an
                    // invoice is loaded the key is empty and the text ends in "_".
                    this.txtIDEvento.Text = this.cmbMotivo.SelectedValue.ToString() + "_" + this.txtChave.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components holds only container-managed parts; the controls are released by
            // base.Dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_ManifestacaoDest));
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtSerie = new TextBox();
            this.txtNota = new NumericBox.NumericBox();
            this.btnValidar = new Button();
            this.btnAbandona = new Button();
            this.label7 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtIDEvento = new TextBox();
            this.txtChave = new TextBox();
            this.txtHora = new MaskedTextBox();
            this.txtID = new NumericBox.NumericBox();
            this.label8 = new Label();
            this.cmbMotivo = new ComboBox();
            this.txtJustificativa = new TextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(79, 29);
            this.label2.Name = "label2";
            this.label2.Size = new Size(34, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Série:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(83, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Nota Eletrônica:";
            // 
            // txtSerie
            // 
            this.txtSerie.Location = new Point(116, 25);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.ReadOnly = true;
            this.txtSerie.Size = new Size(59, 20);
            this.txtSerie.TabIndex = 10;
            // 
            // txtNota
            // 
            this.txtNota.BackColor = SystemColors.Window;
            this.txtNota.Cursor = Cursors.Default;
            this.txtNota.Location = new Point(116, 5);
            this.txtNota.Name = "txtNota";
            this.txtNota.NegativeNumberColor = Color.Red;
            this.txtNota.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota.Size = new Size(59, 20);
            this.txtNota.TabIndex = 9;
            this.txtNota.Text = "0";
            this.txtNota.Leave += new EventHandler(this.txtNota_Leave);
            // 
            // btnValidar
            // 
            this.btnValidar.Enabled = false;
            this.btnValidar.Location = new Point(162, 137);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new Size(91, 23);
            this.btnValidar.TabIndex = 27;
            this.btnValidar.Text = "Confirmar";
            this.btnValidar.UseVisualStyleBackColor = true;
            this.btnValidar.Click += new EventHandler(this.btnValidar_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Location = new Point(273, 137);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new Size(91, 23);
            this.btnAbandona.TabIndex = 26;
            this.btnAbandona.Text = "Abandonar";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new EventHandler(this.btnAbandona_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(49, 49);
            this.label7.Name = "label7";
            this.label7.Size = new Size(64, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "Chave NFe:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(48, 109);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Justificativa:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(43, 68);
            this.label6.Name = "label6";
            this.label6.Size = new Size(70, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "ID Manifesto:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(180, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(90, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Hora de Emissão:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(249, 9);
            this.label4.Name = "label4";
            this.label4.Size = new Size(21, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "ID:";
            // 
            // txtIDEvento
            // 
            this.txtIDEvento.Location = new Point(116, 65);
            this.txtIDEvento.MaxLength = 100;
            this.txtIDEvento.Name = "txtIDEvento";
            this.txtIDEvento.ReadOnly = true;
            this.txtIDEvento.Size = new Size(418, 20);
            this.txtIDEvento.TabIndex = 19;
            // 
            // txtChave
            // 
            this.txtChave.Location = new Point(116, 45);
            this.txtChave.MaxLength = 100;
            this.txtChave.Name = "txtChave";
            this.txtChave.ReadOnly = true;
            this.txtChave.Size = new Size(418, 20);
            this.txtChave.TabIndex = 18;
            // 
            // txtHora
            // 
            this.txtHora.Location = new Point(273, 25);
            this.txtHora.Mask = "00/00/0000 00:00:00";
            this.txtHora.Name = "txtHora";
            this.txtHora.ReadOnly = true;
            this.txtHora.Size = new Size(114, 20);
            this.txtHora.TabIndex = 17;
            // 
            // txtID
            // 
            this.txtID.BackColor = SystemColors.Window;
            this.txtID.Cursor = Cursors.Default;
            this.txtID.Enabled = false;
            this.txtID.Location = new Point(273, 5);
            this.txtID.Name = "txtID";
            this.txtID.NegativeNumberColor = Color.Red;
            this.txtID.NoDigitsAfterDecimalSymbol = 0;
            this.txtID.Size = new Size(59, 20);
            this.txtID.TabIndex = 16;
            this.txtID.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(71, 89);
            this.label8.Name = "label8";
            this.label8.Size = new Size(42, 13);
            this.label8.TabIndex = 28;
            this.label8.Text = "Motivo:";
            // 
            // cmbMotivo
            // 
            this.cmbMotivo.DisplayMember = "descricao";
            this.cmbMotivo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMotivo.FormattingEnabled = true;
            this.cmbMotivo.Location = new Point(116, 85);
            this.cmbMotivo.Name = "cmbMotivo";
            this.cmbMotivo.Size = new Size(418, 21);
            this.cmbMotivo.TabIndex = 29;
            this.cmbMotivo.ValueMember = "codigo";
            this.cmbMotivo.SelectedValueChanged += new EventHandler(this.cmbMotivo_SelectedValueChanged);
            // 
            // txtJustificativa
            // 
            this.txtJustificativa.Location = new Point(116, 106);
            this.txtJustificativa.MaxLength = 100;
            this.txtJustificativa.Name = "txtJustificativa";
            this.txtJustificativa.Size = new Size(418, 20);
            this.txtJustificativa.TabIndex = 30;
            // 
            // Frm_ManifestacaoDest
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(553, 172);
            this.Controls.Add(this.txtJustificativa);
            this.Controls.Add(this.cmbMotivo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnValidar);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtIDEvento);
            this.Controls.Add(this.txtChave);
            this.Controls.Add(this.txtHora);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.txtNota);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_ManifestacaoDest";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Manifestação do Destinatário - Frm_ManifestacaoDest";
            this.KeyDown += new KeyEventHandler(this.Frm_ManifestacaoDest_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
