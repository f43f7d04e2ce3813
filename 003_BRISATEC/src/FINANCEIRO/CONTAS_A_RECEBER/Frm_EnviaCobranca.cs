/*
 * Shows a read-only grid of receivable installments and, when Enviar is clicked, sends each one a
 * charge notice, either by SMTP e-mail or by WhatsApp through NEGOCIO.NG_PlugZap. The constructor
 * binds the caller's list to the grid, and the click handler walks that same list in order,
 * updating two progress bars and labels as it goes. The anexo flag decides whether each item's
 * dup_arquivo file goes along: as an e-mail attachment, or uploaded by FTP and sent as a download
 * link. Any exception ends the whole run and is logged through NEGOCIO.NG_Funcoes.gravaErro using
 * con.
 */
using CLASSE;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    public class Frm_EnviaCobranca : Form
    {
        /// <summary>
        /// Items to charge, shown in the grid and iterated in the same order when sending; the
        /// constructor stores the caller's list as given.
        /// </summary>
        private List<CL_Duprec> objListDuprec = null;
        /// <summary>
        /// Passed only to NEGOCIO.NG_Funcoes.gravaErro when an exception is logged.
        /// </summary>
        private string con = null;
        /// <summary>
        /// Only the value "S" turns on sending each item's dup_arquivo file; any other value sends
        /// text only.
        /// </summary>
        private string anexo;
        private CL_Empresa objEmpresa;
        private CL_Dalbetor objDalbetor;
        private IContainer components;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private Button btnEnviar;
        private TextBox txtTexto;
        private ProgressBar pgbCobranca;
        private ProgressBar pgbTotal;
        private Label lbCobranca;
        private Label lbTotal;

        public Frm_EnviaCobranca(List<CL_Duprec> objListDuprec, CL_Empresa objEmpresa, CL_Dalbetor objDalbetor,  string anexo, string con)
        {
            try
            {
                InitializeComponent();
                this.objListDuprec = objListDuprec;
                this.con = con;
                this.objEmpresa = objEmpresa;
                this.objDalbetor = objDalbetor;
                this.anexo = anexo;
                // With auto-generation off, only the seven columns from InitializeComponent
                // appear, each matched to a CL_Duprec property through its DataPropertyName.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.DataSource = this.objListDuprec;
                return;
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Runs on the UI thread, so the Refresh calls are what make labels and bars repaint
        /// between items. Items whose dup_tpenvio is neither "E-mail" nor "Whatsapp" are skipped
        /// but still advance the total bar.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            try
            {
                this.lbCobranca.Visible = true;
                this.lbTotal.Visible = true;
                this.lbCobranca.Text = "";
                this.lbTotal.Text = "";
                this.pgbCobranca.Visible = true;
                this.pgbTotal.Visible = true;
                this.pgbTotal.Value = 0;
                this.pgbCobranca.Value = 0;
                // An empty list gives a maximum of 0 and skips the loop, so only the closing
                // message is shown.
                this.pgbTotal.Maximum = this.objListDuprec.Count;
                // Each item moves this bar at most twice: before and after the SMTP send for
                // e-mail, or once after a successful WhatsApp text. It is reset to 0 at the end of
                // each item.
                this.pgbCobranca.Maximum = 2;
                int num = 1;
                foreach (CL_Duprec objDuprec in this.objListDuprec)
                {
                    this.lbTotal.Text = "Enviando cobrança " + num + " de " + objListDuprec.Count;
                    this.lbTotal.Refresh();
                    if (objDuprec.dup_tpenvio == "E-mail")
                    {
                        this.lbCobranca.Text = "Enviando e-mail para: " + objDuprec.particip.p_email;
                        this.lbCobranca.Refresh();
                        this.pgbCobranca.Value++;

						System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
						smtpClient.Host = "smtp.mail.example";
						smtpClient.Port = 587;

						smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
						smtpClient.EnableSsl = true;
						smtpClient.Credentials = (System.Net.ICredentialsByHost)(new System.Net.NetworkCredential("noreply@mail.example", Program.smtpCobrancaSenha));

						System.Net.Mail.MailMessage mensagem = new System.Net.Mail.MailMessage();

						mensagem.From = new System.Net.Mail.MailAddress("noreply@mail.example", "Dorlanex Gestão", System.Text.Encoding.UTF8);
						mensagem.To.Add(new System.Net.Mail.MailAddress(objDuprec.particip.p_email, objDuprec.particip.p_nome, System.Text.Encoding.UTF8));
						mensagem.Bcc.Add(new System.Net.Mail.MailAddress("nfe.copia@mail.example", "Dorlanex Gestão", System.Text.Encoding.UTF8));
						// When set, the file at dup_arquivo is opened from disk, so a missing path
						// throws and stops the remaining sends.
						if (this.anexo == "S")
						{
							System.Net.Mail.Attachment anexo = new System.Net.Mail.Attachment(objDuprec.dup_arquivo, "application/octet-stream");
							mensagem.Attachments.Add(anexo);
						}
						mensagem.Subject = "Mensalidade Dorlanex Gestão - Empresa: " + this.objEmpresa.emp_nome;
						mensagem.Body = this.txtTexto.Text.Trim() + ".\n\nEste é um e-mail enviado automático pelo sistema e NÃO DEVE SER RESPONDIDO, para isso, utilize os demais meios de contato.";
						mensagem.BodyEncoding = System.Text.Encoding.UTF8;
						mensagem.BodyEncoding = System.Text.Encoding.GetEncoding("ISO-8859-1");
						mensagem.Priority = System.Net.Mail.MailPriority.High;

						smtpClient.Send(mensagem);
						this.lbCobranca.Text = "E-mail enviado";
                        this.lbCobranca.Refresh();
                        this.pgbCobranca.Value++;
                        this.pgbCobranca.Refresh();
                    }
                    else if (objDuprec.dup_tpenvio == "Whatsapp")
                    {
                        this.lbCobranca.Text = "Enviando mensagem no whatsapp " + objDuprec.particip.p_nome;
                        this.lbCobranca.Refresh();
                        // Only parentheses and hyphens are removed, plus outer spaces. For
                        // example, "(11) 98765-4321" becomes "11 987654321".
                        string celular = objDuprec.particip.p_celul.Replace("(", "").Replace(")", "").Replace("-", "").Trim();
                        string msg = NEGOCIO.NG_PlugZap.enviaMsg(this.txtTexto.Text.Trim(), celular, this.objEmpresa.parametros.p_tokenwhats, this.objEmpresa.parametros.p_instwhats, this.objEmpresa.parametros.p_clitokwhats);
                        // The PDF step runs only when the text message returns exactly "OK".
                        // Otherwise the item ends with nothing more sent.
                        if (msg == "OK")
                        {
                            this.lbCobranca.Text = "Anexando pdf " + objDuprec.particip.p_nome;
                            this.lbCobranca.Refresh();
                            this.pgbCobranca.Value++;
                            this.pgbCobranca.Refresh();
                            if (this.anexo == "S")
                            {
                                string pastaFtp = "ftp://files.example/www/cobranca/";
                                string userName = Program.ftpCobrancaUsuario;
                                string password = Program.ftpCobrancaSenha;
                                // The emp_cgc value loses its dots, hyphens and slashes. For
                                // example, emissor "1" with "12.345.678/0001-90" gives prefix
                                // "1_12345678000190".
                                string prefixoArquivo = this.objEmpresa.emp_emissor + "_" + this.objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim();
                                // Continuing that example, dup_cod 10, parcel 2 and name "Cliente
                                // Um" give the file name
                                // "1_12345678000190_dup_10_parc_2_Cliente_Um.pdf".
                                string arquivoFtp = pastaFtp + prefixoArquivo + "_dup_" + objDuprec.dup_cod + "_parc_" + objDuprec.dup_parc + "_" + objDuprec.particip.p_nome.Replace(" ", "_") + ".pdf";
								FtpWebRequest webRequest = (FtpWebRequest)WebRequest.Create(arquivoFtp);
                                webRequest.Method = "STOR";
                                webRequest.Credentials = new NetworkCredential(userName, password);
                                webRequest.EnableSsl = true;
                                // The whole file is read into memory so ContentLength can be set
                                // before the upload stream opens.
                                byte[] buffer = System.IO.File.ReadAllBytes(objDuprec.dup_arquivo);
                                webRequest.ContentLength = buffer.Length;
                                using (System.IO.Stream requestStream = webRequest.GetRequestStream())
                                {
                                    requestStream.Write(buffer, 0, buffer.Length);
                                    requestStream.Close();
                                }
                                // Must be built from the same prefix and name parts as arquivoFtp,
                                // so the link points at the file just uploaded.
                                string link = "https://www.files.example/cobranca/" + prefixoArquivo + "_dup_" + objDuprec.dup_cod + "_parc_" + objDuprec.dup_parc + "_" + objDuprec.particip.p_nome.Replace(" ", "_") + ".pdf";
								msg = NEGOCIO.NG_PlugZap.enviaArquivo("Boleto Vcto: " + objDuprec.dup_vcto.ToShortDateString() + " - " + objDuprec.particip.p_nome, celular, "pdf", link, this.objEmpresa.parametros.p_tokenwhats, this.objEmpresa.parametros.p_instwhats, this.objEmpresa.parametros.p_clitokwhats);
                            }
                        }
                    }
                    // Clears the per-item display and advances the overall bar once per item,
                    // whatever route it took.
                    this.lbCobranca.Text = "";
                    this.lbCobranca.Refresh();
                    this.pgbCobranca.Value = 0;
                    this.pgbCobranca.Refresh();
                    this.pgbTotal.Value++;
                    ++num;
                }
                MessageBox.Show("Fim do envio", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid, message box, button, and the progress bars and labels. The bars and
        /// labels start hidden, and btnEnviar_Click shows them when sending begins. Emission and
        /// due dates use the short date format "d", and value uses "N2".
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Frm_EnviaCobranca));
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.btnEnviar = new Button();
            this.txtTexto = new TextBox();
            this.pgbCobranca = new ProgressBar();
            this.pgbTotal = new ProgressBar();
            this.lbCobranca = new Label();
            this.lbTotal = new Label();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange((DataGridViewColumn)this.Column1, (DataGridViewColumn)this.Column2, (DataGridViewColumn)this.Column3, (DataGridViewColumn)this.Column4, (DataGridViewColumn)this.Column5, (DataGridViewColumn)this.Column6, (DataGridViewColumn)this.Column7);
            this.dataGridView1.Location = new Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 15;
            this.dataGridView1.Size = new Size(921, 358);
            this.dataGridView1.TabIndex = 0;
            this.Column1.DataPropertyName = "dup_cod";
            this.Column1.HeaderText = "Título";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 70;
            this.Column2.DataPropertyName = "dup_parc";
            this.Column2.HeaderText = "Parcela";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 60;
            this.Column3.DataPropertyName = "dup_emis";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = (object)null;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column3.HeaderText = "Emissão";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 85;
            this.Column4.DataPropertyName = "dup_vcto";
            dataGridViewCellStyle2.Format = "d";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column4.HeaderText = "Vencimento";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 85;
            this.Column5.DataPropertyName = "dup_valor";
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = (object)null;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column5.HeaderText = "Valor";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column6.DataPropertyName = "dup_tpenvio";
            this.Column6.HeaderText = "Envio";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column7.DataPropertyName = "dup_arquivo";
            this.Column7.HeaderText = "Arquivo";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 400;
            this.btnEnviar.Location = new Point(845, 376);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new Size(87, 23);
            this.btnEnviar.TabIndex = 93;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new EventHandler(this.btnEnviar_Click);
            this.txtTexto.Location = new Point(12, 378);
            this.txtTexto.Name = "txtTexto";
            this.txtTexto.Size = new Size(827, 20);
            this.txtTexto.TabIndex = 94;
            this.pgbCobranca.Location = new Point(13, 405);
            this.pgbCobranca.Name = "pgbCobranca";
            this.pgbCobranca.Size = new Size(488, 23);
            this.pgbCobranca.TabIndex = 95;
            this.pgbCobranca.Visible = false;
            this.pgbTotal.Location = new Point(13, 434);
            this.pgbTotal.Name = "pgbTotal";
            this.pgbTotal.Size = new Size(488, 23);
            this.pgbTotal.TabIndex = 96;
            this.pgbTotal.Visible = false;
            this.lbCobranca.AutoSize = true;
            this.lbCobranca.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lbCobranca.ForeColor = Color.Blue;
            this.lbCobranca.Location = new Point(508, 411);
            this.lbCobranca.Name = "lbCobranca";
            this.lbCobranca.Size = new Size(35, 13);
            this.lbCobranca.TabIndex = 97;
            this.lbCobranca.Text = "label1";
            this.lbCobranca.Visible = false;
            this.lbTotal.AutoSize = true;
            this.lbTotal.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lbTotal.ForeColor = Color.Blue;
            this.lbTotal.Location = new Point(508, 439);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new Size(35, 13);
            this.lbTotal.TabIndex = 98;
            this.lbTotal.Text = "label2";
            this.lbTotal.Visible = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(944, 469);
            this.Controls.Add((Control)this.lbTotal);
            this.Controls.Add((Control)this.lbCobranca);
            this.Controls.Add((Control)this.pgbTotal);
            this.Controls.Add((Control)this.pgbCobranca);
            this.Controls.Add((Control)this.txtTexto);
            this.Controls.Add((Control)this.btnEnviar);
            this.Controls.Add((Control)this.dataGridView1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "Frm_EnviaCobranca";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Envia Cobrança - Frm_EnviaCobranca";
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
