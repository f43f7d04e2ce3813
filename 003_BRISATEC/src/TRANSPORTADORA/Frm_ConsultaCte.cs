/*
 * Windows form for looking up a CT-e by number and then, depending on the mode string passed in,
 * cancelling it, voiding ("inutilizar") its number, or updating its insurance endorsement. Leaving
 * the number field loads the document and its two participants into read-only fields. The confirm
 * button then runs the action chosen by `tipo`. Cancellation and voiding drop a generated XML
 * request into an "avalidar" folder and then an "envio" folder, waiting for a result after each
 * step. On success they open the returned XML in an external viewer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using NEGOCIO;
using CLASSE;
using System.Diagnostics;

namespace BRISATEC.TRANSPORTADORA
{
    public class Frm_ConsultaCte : Form
    {
        /// <summary>
        /// Passed unchanged to every business-layer lookup, save and error-log call.
        /// </summary>
        private string con;
        /// <summary>
        /// Mode string: "CCTE" cancels, "ICTE" voids a number, "AVERB" edits the endorsement, and
        /// any other value leaves the form read-only.
        /// </summary>
        private string tipo;
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Document loaded by txtConhec_Leave; stays null until a lookup succeeds, and the CCTE and
        /// AVERB branches of the confirm handler do nothing while it is null.
        /// </summary>
        private CL_Conhec objConhec;

        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private NumericBox.NumericBox txtConhec;
        private TextBox txtSerie;
        private TextBox txtRemet;
        private TextBox txtDest;
        private MaskedTextBox txtData;
        private NumericBox.NumericBox txtValor;
        private TextBox txtAverb;
        private Button btnSair;
        private Button btnConfirma;

        public Frm_ConsultaCte(string con, string tipo)
        {
            try
            {
                this.con = con;
                this.tipo = tipo;

                // The company record supplies the series, the base folder for the XML exchange and
                // the wait time used by every later step.
                objEmpresa = new NEGOCIO.NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The message appears before the form exists, so closing is deferred to the
                    // Load event; the form flashes open and shuts instead of running without
                    // company data.
                    Load += (s, ev) => Close();
                }

                // Must run before the mode switch below, because that switch changes controls
                // created here.
                InitializeComponent();

                if (tipo == "CCTE")
                {
                    btnConfirma.Text = "Cancelar";
                }
                else if (tipo == "ICTE")
                {
                    btnConfirma.Text = "Inutilizar";
                }
                else if(tipo == "AVERB")
                {
                    btnConfirma.Text = "Averbação";
                    txtAverb.Enabled = true;
                }
                else
                {
                    // Unknown modes hide the button, so the form only displays data.
                    btnConfirma.Visible = false;
                }
            }
            catch(Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                // With CCTE and no document loaded, none of the branches match and the click does
                // nothing.
                if (tipo == "CCTE" && objConhec != null)
                {
                    cancelaCte();
                }
                else if (tipo == "ICTE")
                {
                    // Voiding does not look the document up; it builds a minimal record from the
                    // typed number, model "57" and the company series. An empty sender is attached
                    // because the business call may read it.
                    objConhec = new CL_Conhec();
                    // Dots are stripped before parsing, so a formatted "1.234" becomes 1234;
                    // non-numeric text throws and is caught below.
                    objConhec.cn_cod = Convert.ToInt32(txtConhec.Text.Replace(".", ""));
                    objConhec.cn_moddoc = "57";
                    objConhec.cn_serie = objEmpresa.emp_sercon;
                    objConhec.remetente = new CL_Particip();

                    inutilizaCte();
                }
                else if(objConhec != null)
                {
                    objConhec.cn_averb = txtAverb.Text.Trim();

                    // The form closes only when the save returns the literal "OK"; any other text
                    // is shown as the error.
                    string retorno = NG_Conhec.gravaConhec(objConhec, 1, "", con);
                    if(retorno == "OK")
                    {
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível atualizar a averbação. Erro: " + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch(Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void inutilizaCte()
        {
            try
            {
                // A null result means no request was produced, and the method returns without any
                // message.
                XmlTextWriter xmlInu = NG_Conhec.inutilizaCTe(objConhec, objEmpresa, con);
                if(xmlInu != null)
                {
                    // The request written to the "teste" folder is copied, overwriting any earlier
                    // copy, into "avalidar" for validation first. The same file is sent to "envio"
                    // only if that check returns "OK".
                    System.IO.File.Copy(objEmpresa.emp_pstnfe + "\\teste\\" + objConhec.cn_chavect + "-ped-inu.xml", objEmpresa.emp_pstnfe + "\\avalidar\\" + objConhec.cn_chavect + "-ped-inu.xml", true);
                    string retorno = NG_Movnf.buscaRetornoAValidar(objConhec.cn_chavect, objEmpresa.emp_pstnfe, 0, "avalidar", "I", objConhec.cn_cod, "", objEmpresa.emp_tpemis, null, null, objEmpresa.parametros.p_tempoesp, objConhec, "S", "N", con);
                    // If validation fails, the warning is shown and the form stays open so the
                    // user can retry. A failure after sending also closes the form.
                    if(retorno == "OK")
                    {
                        System.IO.File.Copy(objEmpresa.emp_pstnfe + "\\teste\\" + objConhec.cn_chavect + "-ped-inu.xml", objEmpresa.emp_pstnfe + "\\envio\\" + objConhec.cn_chavect + "-ped-inu.xml", true);
                        retorno = NG_Movnf.buscaRetornoAValidar(objConhec.cn_chavect, objEmpresa.emp_pstnfe, 0, "envio", "I", objConhec.cn_cod, "", objEmpresa.emp_tpemis, null, null, objEmpresa.parametros.p_tempoesp, objConhec, "S", "N", con);
                        if(retorno == "OK")
                        {                           
                            string ano = DateTime.Now.Year.ToString("0000");
                            string mes = DateTime.Now.Month.ToString("00");
                            // The result folder is named from the current year (four digits) and
                            // month (two digits); for month 3 that part is "...03".
                            string xml = objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + objConhec.cn_chavect + "-procInutCTe.xml";
                            // The viewer is started without waiting, and the form closes at once.
                            ProcessStartInfo ifo = new ProcessStartInfo("C:\\\\Unimake\\\\UniNFe\\\\unidanfe.exe");
                            ifo.Arguments = xml;
                            Process.Start(ifo);

                            Close();
                        }
                        else
                        {
                            MessageBox.Show(retorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show(retorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch(Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cancelaCte()
        {
            try
            {
                // Same two-stage flow as inutilizaCte, but it uses the event request file
                // ("-ped-eve.xml") and passes "C" instead of "I" to the result lookup.
                XmlTextWriter xmlCanc = NG_Conhec.cancelaCTe(objConhec, objEmpresa, con);
                if(xmlCanc != null)
                {
                    System.IO.File.Copy(objEmpresa.emp_pstnfe + "\\teste\\" + objConhec.cn_chavect + "-ped-eve.xml", objEmpresa.emp_pstnfe + "\\avalidar\\" + objConhec.cn_chavect + "-ped-eve.xml", true);
                    string retorno = NG_Movnf.buscaRetornoAValidar(objConhec.cn_chavect, objEmpresa.emp_pstnfe, 0, "avalidar", "C", objConhec.cn_cod, "", objEmpresa.emp_tpemis, null, null, objEmpresa.parametros.p_tempoesp, objConhec, "S", "N", con);
                    if(retorno == "OK")
                    {
                        System.IO.File.Copy(objEmpresa.emp_pstnfe + "\\teste\\" + objConhec.cn_chavect + "-ped-eve.xml", objEmpresa.emp_pstnfe + "\\envio\\" + objConhec.cn_chavect + "-ped-eve.xml", true);
                        retorno = NG_Movnf.buscaRetornoAValidar(objConhec.cn_chavect, objEmpresa.emp_pstnfe, 0, "envio", "C", objConhec.cn_cod, "", objEmpresa.emp_tpemis, null, null, objEmpresa.parametros.p_tempoesp, objConhec, "S", "N", con);
                        if(retorno == "OK")
                        {
                            string ano = DateTime.Now.Year.ToString("0000");
                            string mes = DateTime.Now.Month.ToString("00");
                            // The processed-event file name adds a fixed suffix to the document
                            // key.
                            string xml = objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + objConhec.cn_chavect + "_110111_001-procEventoCTe.xml";
                            ProcessStartInfo ifo = new ProcessStartInfo("C:\\\\Unimake\\\\UniNFe\\\\unidanfe.exe");
                            ifo.Arguments = xml;
                            Process.Start(ifo);

                            Close();
                        }
                        else
                        {
                            MessageBox.Show(retorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show(retorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }                    
                }
            }
            catch(Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtConhec_Leave(object sender, EventArgs e)
        {
            try
            {
                // A zero number (the field's default "0") skips every lookup, so tabbing through
                // an empty field does nothing.
                if(Convert.ToInt32(txtConhec.Text.Replace(".","")) != 0)
                {
                    if(tipo == "CCTE" || tipo == "AVERB")
                    {
                        // The lookup result replaces objConhec even when it is null, so a number
                        // that is not found clears the loaded document. The displayed fields keep
                        // their previous text.
                        objConhec = new NG_Conhec().buscaConhec(0, Convert.ToInt32(txtConhec.Text.Replace(".", "")), "", con);
                        if(objConhec != null)
                        {
                            // Each participant is fetched separately by its code. A failed lookup
                            // only warns, and setDadosConhec then shows an empty name for it.
                            objConhec.remetente = new NG_Particip().buscaParticip(objConhec.cn_remet.ToString(), con);
                            if(objConhec.remetente == null)
                            {
                                MessageBox.Show("Não foi possível buscar os dados do remetente", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            objConhec.destinatario = new NG_Particip().buscaParticip(objConhec.cn_destin.ToString(), con);
                            if(objConhec.destinatario == null)
                            {
                                MessageBox.Show("Não foi possível buscar os dados do destinatario", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            setDadosConhec();
                        }
                    }
                    else
                    {
                        // Voiding and read-only modes load nothing; they only show the company's
                        // series, which the ICTE branch of the confirm handler also uses.
                        txtSerie.Text = objEmpresa.emp_sercon;
                    }
                }
            }
            catch(Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setDadosConhec()
        {
            try
            {
                txtSerie.Text = objConhec.cn_serie;
                // Null participants are shown as empty text rather than throwing.
                txtRemet.Text = objConhec.remetente == null ? "" : objConhec.remetente.p_codNome;
                txtDest.Text = objConhec.destinatario == null ? "" : objConhec.destinatario.p_codNome;
                // The date is shown in the short date format of the current culture, inside the
                // control's fixed date mask.
                txtData.Text = objConhec.cn_data.ToShortDateString();
                txtValor.Text = objConhec.cn_total.ToString();
                txtAverb.Text = objConhec.cn_averb;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Frm_ConsultaCte_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled, so the form sees Enter before the focused control. Enter
            // moves focus forward and Shift+Enter moves it back, with wrap-around.
            if(e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // Suppressing the key press stops the focused control from also handling Enter.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the business objects hold no
            // disposable state in this form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_ConsultaCte));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.txtConhec = new NumericBox.NumericBox();
            this.txtSerie = new TextBox();
            this.txtRemet = new TextBox();
            this.txtDest = new TextBox();
            this.txtData = new MaskedTextBox();
            this.txtValor = new NumericBox.NumericBox();
            this.txtAverb = new TextBox();
            this.btnSair = new Button();
            this.btnConfirma = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(44, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(33, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "CT-e:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(43, 34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(34, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Série:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(11, 74);
            this.label3.Name = "label3";
            this.label3.Size = new Size(66, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Destinatário:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 54);
            this.label4.Name = "label4";
            this.label4.Size = new Size(62, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Remetente:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(44, 94);
            this.label5.Name = "label5";
            this.label5.Size = new Size(33, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Data:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(15, 134);
            this.label6.Name = "label6";
            this.label6.Size = new Size(62, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Averbação:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(43, 114);
            this.label7.Name = "label7";
            this.label7.Size = new Size(34, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Valor:";
            // 
            // txtConhec
            // 
            this.txtConhec.BackColor = SystemColors.Window;
            this.txtConhec.Cursor = Cursors.Default;
            this.txtConhec.Location = new Point(80, 10);
            this.txtConhec.Name = "txtConhec";
            this.txtConhec.NegativeNumberColor = Color.Red;
            this.txtConhec.NoDigitsAfterDecimalSymbol = 0;
            this.txtConhec.Size = new Size(63, 20);
            this.txtConhec.TabIndex = 7;
            this.txtConhec.Text = "0";
            this.txtConhec.Leave += new EventHandler(this.txtConhec_Leave);
            // 
            // txtSerie
            // 
            this.txtSerie.Location = new Point(80, 30);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.ReadOnly = true;
            this.txtSerie.Size = new Size(63, 20);
            this.txtSerie.TabIndex = 8;
            // 
            // txtRemet
            // 
            this.txtRemet.Location = new Point(80, 50);
            this.txtRemet.Name = "txtRemet";
            this.txtRemet.ReadOnly = true;
            this.txtRemet.Size = new Size(371, 20);
            this.txtRemet.TabIndex = 9;
            // 
            // txtDest
            // 
            this.txtDest.Location = new Point(80, 70);
            this.txtDest.Name = "txtDest";
            this.txtDest.ReadOnly = true;
            this.txtDest.Size = new Size(371, 20);
            this.txtDest.TabIndex = 10;
            // 
            // txtData
            // 
            this.txtData.Location = new Point(80, 90);
            this.txtData.Mask = "00/00/0000";
            this.txtData.Name = "txtData";
            this.txtData.ReadOnly = true;
            this.txtData.Size = new Size(72, 20);
            this.txtData.TabIndex = 11;
            this.txtData.ValidatingType = typeof(DateTime);
            // 
            // txtValor
            // 
            this.txtValor.BackColor = SystemColors.Window;
            this.txtValor.Cursor = Cursors.Default;
            this.txtValor.Location = new Point(80, 110);
            this.txtValor.Name = "txtValor";
            this.txtValor.NegativeNumberColor = Color.Red;
            this.txtValor.Size = new Size(72, 20);
            this.txtValor.TabIndex = 12;
            this.txtValor.Text = "0,00";
            // 
            // txtAverb
            // 
            this.txtAverb.Enabled = false;
            this.txtAverb.Location = new Point(80, 130);
            this.txtAverb.MaxLength = 40;
            this.txtAverb.Name = "txtAverb";
            this.txtAverb.Size = new Size(371, 20);
            this.txtAverb.TabIndex = 13;
            // 
            // btnSair
            // 
            this.btnSair.Location = new Point(301, 161);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new Size(126, 27);
            this.btnSair.TabIndex = 22;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new EventHandler(this.btnSair_Click);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new Point(56, 161);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new Size(126, 27);
            this.btnConfirma.TabIndex = 21;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new EventHandler(this.btnConfirma_Click);
            // 
            // Frm_ConsultaCte
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(463, 200);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.txtAverb);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.txtDest);
            this.Controls.Add(this.txtRemet);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.txtConhec);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ConsultaCte";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Consulta CT-e - Frm_ConsultaCte";
            this.KeyDown += new KeyEventHandler(this.Frm_ConsultaCte_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
