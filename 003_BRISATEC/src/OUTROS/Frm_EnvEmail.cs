/*
 * Lets the user email a quote or an order from a small dialog. The constructor prefills the
 * recipients, subject and body, and for quotes it also fills the first attachment path. The user
 * can then edit the fields or pick attachments with the two file-picker icons. Pressing send
 * checks the fields and the SMTP settings held in objDalbetor, builds a MailMessage and sends it
 * over SSL. Every handler logs any exception through NG_Funcoes.gravaErro with con and then shows
 * it in a message box.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NEGOCIO;
using CLASSE;
using System.Net;
using System.Net.Mail;

namespace BRISATEC.OUTROS
{
    public class Frm_EnvEmail : Form
    {
        /// <summary>
        /// Kept only so that error logging can pass it to NG_Funcoes.gravaErro.
        /// </summary>
        private string con;
        /// <summary>
        /// The customer taken from the quote or the order; p_email prefills the recipients and
        /// p_nome becomes the display name of every To address.
        /// </summary>
        private CL_Particip objParticip;
        /// <summary>
        /// Supplies the SMTP host, port, login, password and sender name, and sometimes an extra
        /// recipient.
        /// </summary>
        private CL_Dalbetor objDalbetor;

        private System.ComponentModel.IContainer components;
        private TextBox txtDestinatario;
        private TextBox txtAssunto;
        private TextBox txtAnexo1;
        private TextBox txtMsg;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button btnEnviar;
        private Button btnSair;
        private PictureBox btnAnexo1;
        private PictureBox btnAnexo2;
        private Label label5;
        private TextBox txtAnexo2;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;

        /// <summary>
        /// tipo "P" builds the order texts; any other value builds the quote texts and reads
        /// objOrcamento for the attachment path.
        /// </summary>
        public Frm_EnvEmail(string con, CL_Orcament objOrcamento, CL_Dalbetor objDalbetor, CL_Pedido objPedido, string tipo, CL_Empresa objEmpresa)
        {
            try
            {
                this.con = con;
                int cod = 0;
                // A non-null quote takes priority, and the order is used only when no quote is
                // given.
                if (objOrcamento!=null )
                {
                    objParticip = objOrcamento.particip;
                    cod = objOrcamento.orc_cod;
                }
                else
                {
                    objParticip = objPedido.particip;
                    cod = objPedido.p_cod;
                }
                this.objDalbetor = objDalbetor;
                // Must run before the text boxes below are written, because it creates them.
                InitializeComponent();
                // The customer address always comes first, followed by "; ", so the list can be
                // extended by the additions below.
                txtDestinatario.Text = objParticip.p_email + "; ";
                if (objEmpresa.emp_emissor == "EXCLUSIVE")
                {
                    txtDestinatario.Text += objDalbetor.u_email + ";";
                }
                if (tipo == "P")
                {
                    txtAssunto.Text = "Pedido: " + cod + " - " + objEmpresa.emp_nome;
                    txtMsg.Text = "Segue em anexo pedido: " + cod;
                    if (objEmpresa.emp_cgc == "00.000.000/0001-00")
                    {
                        txtDestinatario.Text += " contato@cliente.example; financeiro@cliente.example; vendas@cliente.example;";
                    }
                }
                else
                {
                    txtAssunto.Text = "Orçamento: " + cod + " - " + objEmpresa.emp_nome;
                    txtMsg.Text = "Segue em anexo orçamento: " + cod;
                    // Invalid file-name characters are removed from the customer name by splitting
                    // on them and joining the pieces. For example, quote 12 for "A/B" gives
                    // emp_pasta + "Dorlanex\Orcamentos\orcamento_12-AB.pdf". A null name yields
                    // "orcamento_12-.pdf".
                    txtAnexo1.Text = objEmpresa.emp_pasta + "Dorlanex\\Orcamentos\\orcamento_" + objOrcamento.orc_cod + "-" + string.Concat((objOrcamento.particip.p_nome ?? "").Split(System.IO.Path.GetInvalidFileNameChars())) + ".pdf";
                }
               
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
      

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The checks run in this order: recipient, subject, SMTP port, SMTP host. The first one
        /// that fails shows a warning, and nothing is sent.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtDestinatario.Text.Trim() != "")
                {
                    if (txtAssunto.Text.Trim() != "")
                    {
                        if (objDalbetor.u_psmtp != 0)
                        {
                            if (objDalbetor.u_smtp != "")
                            {
                                // This writes the u_pop value over u_email on the shared object.
                                // From here on, that value is both the From address and the login
                                // name.
                                objDalbetor.u_email = objDalbetor.u_pop;

                                SmtpClient li_client = new SmtpClient();
                                li_client.Host = objDalbetor.u_smtp;
                                li_client.Port = objDalbetor.u_psmtp;
                                li_client.EnableSsl = true;
                                li_client.DeliveryMethod = SmtpDeliveryMethod.Network;
                                // For hotmail.com or outlook.com senders, default credentials are
                                // switched off before the explicit credentials below are assigned.
                                if (objDalbetor.u_email.Contains("hotmail.com") || objDalbetor.u_email.Contains("outlook.com"))
                                {
                                    li_client.UseDefaultCredentials = false;
                                }

                                li_client.Credentials = new System.Net.NetworkCredential(objDalbetor.u_email, objDalbetor.u_seneml);
                                if (objDalbetor.u_email.Contains("hotmail.com") || objDalbetor.u_email.Contains("outlook.com"))
                                {
                                    li_client.EnableSsl = true;
                                }
                                string ls_destinatario = txtDestinatario.Text.Trim();
                                // The loop below skips the last piece after splitting on ';', so
                                // the text must end with a semicolon or the final address would be
                                // lost. The earlier non-empty check keeps Substring from failing
                                // on an empty string.
                                if (ls_destinatario.Substring(ls_destinatario.Length - 1, 1) != ";")
                                {
                                    txtDestinatario.Text += ";";
                                }


                                MailMessage mens = new MailMessage();
                                try
                                {
                                mens.From = new MailAddress(objDalbetor.u_email, objDalbetor.u_nome, System.Text.Encoding.UTF8);

                                string[] emails = txtDestinatario.Text.Trim().Split(';');

                                // Each element except the last is added. For example, "a@x; b@y;"
                                // splits into ["a@x", " b@y", ""], so i runs over 0 and 1 and the
                                // empty tail is never added.
                                for (int i = 0; i < emails.Length - 1; i++)
                                {
                                    mens.To.Add(new MailAddress(emails[i], objParticip.p_nome, System.Text.Encoding.UTF8));
                                }

                                // An attachment is added only when its box holds a path, and each
                                // file is sent as application/octet-stream.
                                if (txtAnexo1.Text.Trim() != "")
                                {
                                    Attachment anexo1 = new Attachment(txtAnexo1.Text.Trim(), System.Net.Mime.MediaTypeNames.Application.Octet); /* Cria o anexo para email*/
                                    mens.Attachments.Add(anexo1); //* Adiciona o anexo para o email*/
                                }

                                if (txtAnexo2.Text.Trim() != "")
                                {
                                    Attachment anexo2 = new Attachment(txtAnexo2.Text.Trim(), System.Net.Mime.MediaTypeNames.Application.Octet); /* Cria o anexo para email*/
                                    mens.Attachments.Add(anexo2); //* Adiciona o anexo para o email*/
                                }


                                mens.Subject = txtAssunto.Text.Trim();
                                mens.Body = txtMsg.Text.Trim();
                                mens.BodyEncoding = System.Text.Encoding.UTF8;
                                // This replaces the UTF-8 value from the line above, so the body
                                // goes out as ISO-8859-1.
                                mens.BodyEncoding = System.Text.Encoding.GetEncoding("ISO-8859-1");

                                mens.Priority = MailPriority.High;

                                li_client.Send(mens);
                                }
                                finally
                                {
                                    mens.Dispose();
                                    li_client.Dispose();
                                }

                                MessageBox.Show("E-mail enviado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // The dialog closes only after a successful send, so a failure
                                // keeps the fields for another try.
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("Endereço SMTP não foi definido", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                txtDestinatario.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Porta de email do usuário não foi definida", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // A missing port closes the form, unlike the other checks, which keep
                            // it open and move focus to a field.
                            this.Close();
                        }

                    }
                    else
                    {
                        MessageBox.Show("Preencher assunto", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtAssunto.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Preencher destinatário", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtDestinatario.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Chooses the first attachment. Cancelling the dialog clears the box, which removes that
        /// attachment.
        /// </summary>
        private void btnAnexo1_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                // Offers PDFs first, with an all-files option.
                dialog.Filter = "Documents files (*.pdf) | *.pdf| Todos Arquivos|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtAnexo1.Text = dialog.FileName;
                }
                else
                {
                    txtAnexo1.Text = "";
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same as the first picker, but fills the second attachment box.
        /// </summary>
        private void btnAnexo2_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Documents files (*.pdf) | *.pdf| Todos Arquivos|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtAnexo2.Text = dialog.FileName;
                }
                else
                {
                    txtAnexo2.Text = "";
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Releases the designer components container before the base form cleanup.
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
        /// Builds and places the controls and wires the four click handlers. The report viewer is
        /// created but kept hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EnvEmail));
            this.txtDestinatario = new TextBox();
            this.txtAssunto = new TextBox();
            this.txtAnexo1 = new TextBox();
            this.txtMsg = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.btnEnviar = new Button();
            this.btnSair = new Button();
            this.btnAnexo1 = new PictureBox();
            this.btnAnexo2 = new PictureBox();
            this.label5 = new Label();
            this.txtAnexo2 = new TextBox();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.btnAnexo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAnexo2)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDestinatario
            // 
            this.txtDestinatario.Location = new System.Drawing.Point(81, 6);
            this.txtDestinatario.Name = "txtDestinatario";
            this.txtDestinatario.Size = new System.Drawing.Size(384, 20);
            this.txtDestinatario.TabIndex = 0;
            // 
            // txtAssunto
            // 
            this.txtAssunto.Location = new System.Drawing.Point(81, 31);
            this.txtAssunto.Name = "txtAssunto";
            this.txtAssunto.Size = new System.Drawing.Size(384, 20);
            this.txtAssunto.TabIndex = 1;
            // 
            // txtAnexo1
            // 
            this.txtAnexo1.Location = new System.Drawing.Point(81, 57);
            this.txtAnexo1.Name = "txtAnexo1";
            this.txtAnexo1.Size = new System.Drawing.Size(367, 20);
            this.txtAnexo1.TabIndex = 2;
            // 
            // txtMsg
            // 
            this.txtMsg.Location = new System.Drawing.Point(81, 109);
            this.txtMsg.MaxLength = 500;
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ScrollBars = ScrollBars.Vertical;
            this.txtMsg.Size = new System.Drawing.Size(384, 128);
            this.txtMsg.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Destinatário:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Assunto:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(38, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Anexo:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Mensagem:";
            // 
            // btnEnviar
            // 
            this.btnEnviar.Location = new System.Drawing.Point(81, 268);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(75, 23);
            this.btnEnviar.TabIndex = 8;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new EventHandler(this.btnEnviar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(390, 268);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 23);
            this.btnSair.TabIndex = 9;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new EventHandler(this.btnSair_Click);
            // 
            // btnAnexo1
            // 
            this.btnAnexo1.Cursor = Cursors.Hand;
            this.btnAnexo1.Image = BRISATEC.Properties.Resources._30;
            this.btnAnexo1.Location = new System.Drawing.Point(449, 57);
            this.btnAnexo1.Name = "btnAnexo1";
            this.btnAnexo1.Size = new System.Drawing.Size(20, 20);
            this.btnAnexo1.TabIndex = 92;
            this.btnAnexo1.TabStop = false;
            this.btnAnexo1.Click += new EventHandler(this.btnAnexo1_Click);
            // 
            // btnAnexo2
            // 
            this.btnAnexo2.Cursor = Cursors.Hand;
            this.btnAnexo2.Image = BRISATEC.Properties.Resources._30;
            this.btnAnexo2.Location = new System.Drawing.Point(449, 83);
            this.btnAnexo2.Name = "btnAnexo2";
            this.btnAnexo2.Size = new System.Drawing.Size(20, 20);
            this.btnAnexo2.TabIndex = 95;
            this.btnAnexo2.TabStop = false;
            this.btnAnexo2.Click += new EventHandler(this.btnAnexo2_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(38, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 94;
            this.label5.Text = "Anexo:";
            // 
            // txtAnexo2
            // 
            this.txtAnexo2.Location = new System.Drawing.Point(81, 83);
            this.txtAnexo2.Name = "txtAnexo2";
            this.txtAnexo2.Size = new System.Drawing.Size(367, 20);
            this.txtAnexo2.TabIndex = 93;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Location = new System.Drawing.Point(81, 238);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ServerReport.BearerToken = null;
            this.reportViewer1.Size = new System.Drawing.Size(384, 26);
            this.reportViewer1.TabIndex = 96;
            this.reportViewer1.Visible = false;
            // 
            // Frm_EnvEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 303);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.btnAnexo2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtAnexo2);
            this.Controls.Add(this.btnAnexo1);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnEnviar);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.txtAnexo1);
            this.Controls.Add(this.txtAssunto);
            this.Controls.Add(this.txtDestinatario);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_EnvEmail";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Envio de Email - Frm_EnvEmail";
            ((System.ComponentModel.ISupportInitialize)(this.btnAnexo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAnexo2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
