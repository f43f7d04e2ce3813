/*
 * Collects a date range, a client code range, a zero-balance flag and a sort order, then loads the
 * auxiliary balance records and shows them in the report viewer. The tipo given to the constructor
 * picks the branch: "RECEBER" runs the receivable query and anything else runs the payable query.
 * The search buttons fill the code boxes from a lookup dialog. Leaving the start-code box copies
 * its value into the end-code box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRISATEC.TELA_RELATORIO;
using BRISATEC.PESQUISAS;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CONSULTAS.CONTAS_A_RECEBER
{
    public class Cons_BalanceteAux : Form
    {
        /// <summary>
        /// Passed unchanged to every business call, lookup form, report viewer and error logger.
        /// </summary>
        string con;
        string tipo;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox btnParticipF;
        private System.Windows.Forms.PictureBox btnParticipI;
        private NumericBox.NumericBox txtParticipF;
        private NumericBox.NumericBox txtParticipI;
        private System.Windows.Forms.Button btnConsulta;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtZerada;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rdbCodigo;
        private System.Windows.Forms.RadioButton rdbNome;

        public Cons_BalanceteAux(string con, string tipo)
        {
            InitializeComponent();
            this.con = con;
            this.tipo = tipo;
        }       
        
        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnConsulta_Click(object sender, EventArgs e)
        {
            try
            {
                // Thousands separators are removed before parsing, so "1.234" becomes 1234. Text
                // that still is not an integer throws and ends in the catch below.
                int pi = System.Convert.ToInt32(txtParticipI.Text.Replace(".", ""));
                int pf = System.Convert.ToInt32(txtParticipF.Text.Replace(".", ""));

                // An unfilled mask reads as "  /  /", which is empty once the slashes are removed
                // and the text is trimmed. The date then falls back to 01/01/0001 instead of
                // throwing. A partly filled date still reaches Convert.ToDateTime and can throw.
                DateTime di = txtDataI.Text.Replace("/", "").Trim() == "" ? System.Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(txtDataI.Text);
                DateTime df = txtDataF.Text.Replace("/", "").Trim() == "" ? System.Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(txtDataF.Text);
                
                // A blank flag defaults to "S", the same as the designer default. The box holds
                // one uppercase character.
                string zerada = txtZerada.Text.Trim() == "" ? "S" : txtZerada.Text.Trim();
                string ordem = rdbNome.Checked ? "mr_cliente" : "mr_codcli";

                // Zero means no limit on that side. A start of 0 becomes 1 and an end of 0 becomes
                // 999999, so with both boxes at 0 the query covers 1..999999.
                pi = pi == 0 ? 1 : pi;
                pf = pf == 0 ? 999999 : pf;

                if (tipo == "RECEBER")//CR
                {
                    List<CL_Movduprec> lista = (new NG_Movduprec()).balanceteAuxiliar(di, df, pi, pf, zerada, con);

                    if (lista != null)
                    {
                        //Dados auxiliares para o relatorio
                        foreach(var item in lista)
                        {
                            // For each client, the credit looked up at end date df with arguments
                            // 1 and 2 is summed and rounded to two decimals. The result replaces
                            // mr_saldodup before the list reaches the report.
                            double credito1 = NEGOCIO.NG_Particip.buscaCreditoDisponivel(df, item.mr_codcli, 1, "DUPREC", con);
                            double credito2 = NEGOCIO.NG_Particip.buscaCreditoDisponivel(df, item.mr_codcli, 2, "DUPREC", con);

                            item.mr_saldodup = Math.Round((credito1 + credito2),2);
                        }

                        // Only the receivable list is sorted here. The payable list goes to the
                        // viewer in the order the query returns it.
                        if (ordem == "mr_cliente")
                        {
                            lista = lista.OrderBy(x => x.mr_cliente).ToList();
                        }
                        else
                        {
                            lista = lista.OrderBy(x => x.mr_codcli).ToList();
                        }

                        Frm_ExibeRelatorio exibir = new Frm_ExibeRelatorio(con);
                        // The receivable list goes in the second argument, while the payable
                        // branch passes its list in the first.
                        exibir.ShowDialog(null, lista, "BALANCETE", ordem, di, df);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível listar os movimentos dos títulos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else //CP
                {
                    List<CL_Movduppag> lista = (new NG_Movduppag()).balanceteAuxiliar(di, df, pi, pf, zerada, con);
                    if (lista != null)
                    {
                        Frm_ExibeRelatorio exibir = new Frm_ExibeRelatorio(con);
                        exibir.ShowDialog(lista, null, "BALANCETE", ordem, di, df);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível listar os movimentos dos títulos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                

            }
            catch(Exception erro)
            {
                // The full exception text is logged through con and then shown to the user.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show(erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnParticipI_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Particip particip = new CL_Particip();
                Frm_PesqParticip pesquisa = new Frm_PesqParticip(con);
                pesquisa.ShowDialog();
                // When the dialog returns no participant, the start box resets to "0", which the
                // query reads as 1.
                particip = pesquisa == null ? null : pesquisa.particip;

                if (particip != null)
                {
                    // Choosing a start client also sets the end code, so the default is a
                    // single-client query; the end can be changed afterwards.
                    txtParticipI.Text = particip.p_clicod.ToString();
                    txtParticipF.Text = particip.p_clicod.ToString();
                }
                else
                {
                    txtParticipI.Text = "0";
                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnParticipF_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Particip particip = new CL_Particip();
                Frm_PesqParticip pesquisa = new Frm_PesqParticip(con);
                pesquisa.ShowDialog();
                particip = pesquisa == null ? null : pesquisa.particip;

                if (particip != null)
                {
                    txtParticipF.Text = particip.p_clicod.ToString();
                }
                else
                {
                    // An end code of "0" becomes 999999 when the query runs.
                    txtParticipF.Text = "0";
                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter first, swallows it and moves focus to the next
        /// control, or to the previous one with Shift.
        /// </summary>
        private void Cons_BalanceteAux_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void txtParticipI_Leave(object sender, EventArgs e)
        {
            // This overwrites any end code typed earlier, so the end code has to be set after the
            // start code.
            txtParticipF.Text = txtParticipI.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout sets Nome as the default sort order, "S" as the default flag and "0" in both
        /// code boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cons_BalanceteAux));
            this.label1 = new System.Windows.Forms.Label();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnParticipF = new System.Windows.Forms.PictureBox();
            this.btnParticipI = new System.Windows.Forms.PictureBox();
            this.txtParticipF = new NumericBox.NumericBox();
            this.txtParticipI = new NumericBox.NumericBox();
            this.btnConsulta = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtZerada = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rdbCodigo = new System.Windows.Forms.RadioButton();
            this.rdbNome = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnParticipF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParticipI)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 126;
            this.label1.Text = "Período:";
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(174, 12);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(71, 20);
            this.txtDataF.TabIndex = 125;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(97, 12);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(71, 20);
            this.txtDataI.TabIndex = 124;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 122;
            this.label2.Text = "Cliente:";
            // 
            // btnParticipF
            // 
            this.btnParticipF.Image = global::BRISATEC.Properties.Resources._30;
            this.btnParticipF.Location = new System.Drawing.Point(271, 33);
            this.btnParticipF.Name = "btnParticipF";
            this.btnParticipF.Size = new System.Drawing.Size(20, 20);
            this.btnParticipF.TabIndex = 131;
            this.btnParticipF.TabStop = false;
            this.btnParticipF.Click += new System.EventHandler(this.btnParticipF_Click);
            // 
            // btnParticipI
            // 
            this.btnParticipI.Image = global::BRISATEC.Properties.Resources._30;
            this.btnParticipI.Location = new System.Drawing.Point(171, 33);
            this.btnParticipI.Name = "btnParticipI";
            this.btnParticipI.Size = new System.Drawing.Size(20, 20);
            this.btnParticipI.TabIndex = 130;
            this.btnParticipI.TabStop = false;
            this.btnParticipI.Click += new System.EventHandler(this.btnParticipI_Click);
            // 
            // txtParticipF
            // 
            this.txtParticipF.BackColor = System.Drawing.SystemColors.Window;
            this.txtParticipF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtParticipF.Location = new System.Drawing.Point(196, 32);
            this.txtParticipF.Name = "txtParticipF";
            this.txtParticipF.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtParticipF.NoDigitsAfterDecimalSymbol = 0;
            this.txtParticipF.Size = new System.Drawing.Size(71, 20);
            this.txtParticipF.TabIndex = 128;
            this.txtParticipF.Text = "0";
            // 
            // txtParticipI
            // 
            this.txtParticipI.BackColor = System.Drawing.SystemColors.Window;
            this.txtParticipI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtParticipI.Location = new System.Drawing.Point(97, 32);
            this.txtParticipI.Name = "txtParticipI";
            this.txtParticipI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtParticipI.NoDigitsAfterDecimalSymbol = 0;
            this.txtParticipI.Size = new System.Drawing.Size(71, 20);
            this.txtParticipI.TabIndex = 127;
            this.txtParticipI.Text = "0";
            this.txtParticipI.Leave += new System.EventHandler(this.txtParticipI_Leave);
            // 
            // btnConsulta
            // 
            this.btnConsulta.Location = new System.Drawing.Point(154, 104);
            this.btnConsulta.Name = "btnConsulta";
            this.btnConsulta.Size = new System.Drawing.Size(87, 23);
            this.btnConsulta.TabIndex = 135;
            this.btnConsulta.Text = "Consulta";
            this.btnConsulta.UseVisualStyleBackColor = true;
            this.btnConsulta.Click += new System.EventHandler(this.btnConsulta_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(55, 104);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(87, 23);
            this.btnSair.TabIndex = 136;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 138;
            this.label3.Text = "Contas Zeradas:";
            // 
            // txtZerada
            // 
            this.txtZerada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZerada.Location = new System.Drawing.Point(97, 52);
            this.txtZerada.MaxLength = 1;
            this.txtZerada.Name = "txtZerada";
            this.txtZerada.Size = new System.Drawing.Size(22, 20);
            this.txtZerada.TabIndex = 137;
            this.txtZerada.Text = "S";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 156;
            this.label4.Text = "Ordem:";
            // 
            // rdbCodigo
            // 
            this.rdbCodigo.AutoSize = true;
            this.rdbCodigo.Location = new System.Drawing.Point(156, 81);
            this.rdbCodigo.Name = "rdbCodigo";
            this.rdbCodigo.Size = new System.Drawing.Size(58, 17);
            this.rdbCodigo.TabIndex = 155;
            this.rdbCodigo.Text = "Código";
            this.rdbCodigo.UseVisualStyleBackColor = true;
            // 
            // rdbNome
            // 
            this.rdbNome.AutoSize = true;
            this.rdbNome.Checked = true;
            this.rdbNome.Location = new System.Drawing.Point(97, 81);
            this.rdbNome.Name = "rdbNome";
            this.rdbNome.Size = new System.Drawing.Size(53, 17);
            this.rdbNome.TabIndex = 154;
            this.rdbNome.TabStop = true;
            this.rdbNome.Text = "Nome";
            this.rdbNome.UseVisualStyleBackColor = true;
            // 
            // Cons_BalanceteAux
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 139);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rdbCodigo);
            this.Controls.Add(this.rdbNome);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtZerada);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnConsulta);
            this.Controls.Add(this.btnParticipF);
            this.Controls.Add(this.btnParticipI);
            this.Controls.Add(this.txtParticipF);
            this.Controls.Add(this.txtParticipI);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cons_BalanceteAux";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Consulta Balancete Auxiliar - Cons_BalanceteAux";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cons_BalanceteAux_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnParticipF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParticipI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
