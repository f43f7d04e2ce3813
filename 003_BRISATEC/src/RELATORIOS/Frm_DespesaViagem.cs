/*
 * Lets the user enter a trip code, look up that trip and its expenses, and open a report of them.
 * When the code field loses focus, the trip is fetched through NG_DespViagem, its seller name is
 * shown, its expense list is loaded through NG_DespesaViagem, and the print button is enabled.
 * Printing totals the expenses into the trip and passes both to Frm_ExibeRelatorio. Errors in
 * either step are logged and shown in a message box.
 */
using BRISATEC.TELA_RELATORIO;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.RELATORIOS
{
    public class Frm_DespesaViagem : Form
    {
        /// <summary>
        /// Filled by txtviagem_Leave and read by btnImprimir_Click; both stay null until a trip is
        /// found.
        /// </summary>
        List<CLASSE.CL_DespesaViagem> objListDespesaViagem;
        CLASSE.CL_DespViagem objDespViagem;
        /// <summary>
        /// Connection string passed to every business call and to error logging.
        /// </summary>
        private string con;

        private IContainer components = null;
        private GroupBox gbDados;
        private Label label2;
        private Label label1;
        private Button btnImprimir;
        private Button btnSair;
        private NumericBox.NumericBox txtviagem;
        private TextBox txtvendedor;

        public Frm_DespesaViagem(string conexao)
        {
            this.con = conexao;
            InitializeComponent();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Frm_DespesaViagem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Enter acts like Tab, or Shift+Tab when Shift is held; KeyPreview lets the form
                // see the key first.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void txtviagem_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the field at its initial "0" skips the lookup and moves focus to Sair.
                if (txtviagem.Text != "0")
                {
                    // Dots are removed before conversion, so a formatted 1.234 becomes 1234.
                    objDespViagem = new NG_DespViagem().buscaViagem(Convert.ToInt32(txtviagem.Text.Replace(".", "")), con);
                    if (objDespViagem != null)
                    {
                        txtvendedor.Text = objDespViagem.d_nomeven;
                        objListDespesaViagem = new NG_DespesaViagem().listar(Convert.ToInt32(this.txtviagem.Text.Replace(".", "")), 0, 0, 0, Convert.ToDateTime("01/01/0001"), Convert.ToDateTime("01/01/0001"), "T", this.con);
                        btnImprimir.Enabled = true;
                        btnImprimir.Focus();
                    }
                    else
                        MessageBox.Show("Lancamento não cadastrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    btnSair.Focus();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), this.con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                if ((objDespViagem != null)&&(objListDespesaViagem!=null))
                {
                    // Expenses of 10.50 and 4.50 give d_totdesp 15.00; an empty list gives 0.
                    objDespViagem.d_totdesp = objListDespesaViagem.Sum(z => z.de_valor);
                    Frm_ExibeRelatorio frm = new Frm_ExibeRelatorio(con);
                    frm.ShowDialog(objDespViagem, objListDespesaViagem);
                    // Runs only after the modal report dialog returns.
                    this.Close();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), this.con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_DespesaViagem));
            this.gbDados = new GroupBox();
            this.txtvendedor = new TextBox();
            this.txtviagem = new NumericBox.NumericBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnImprimir = new Button();
            this.btnSair = new Button();
            this.gbDados.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.txtvendedor);
            this.gbDados.Controls.Add(this.txtviagem);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Location = new Point(12, 12);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new Size(480, 75);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            // 
            // txtvendedor
            // 
            this.txtvendedor.Location = new Point(130, 36);
            this.txtvendedor.Name = "txtvendedor";
            this.txtvendedor.Size = new Size(344, 20);
            this.txtvendedor.TabIndex = 3;
            // 
            // txtviagem
            // 
            this.txtviagem.BackColor = SystemColors.Window;
            this.txtviagem.Cursor = Cursors.Default;
            this.txtviagem.Location = new Point(130, 16);
            this.txtviagem.Name = "txtviagem";
            this.txtviagem.NegativeNumberColor = Color.Red;
            this.txtviagem.NoDigitsAfterDecimalSymbol = 0;
            this.txtviagem.Size = new Size(76, 20);
            this.txtviagem.TabIndex = 2;
            this.txtviagem.Text = "0";
            this.txtviagem.Leave += new EventHandler(this.txtviagem_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(106, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Vendedor / Técnico:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(45, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(81, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Código Viagem:";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = Cursors.Hand;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Location = new Point(141, 96);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(110, 23);
            this.btnImprimir.TabIndex = 1;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // btnSair
            // 
            this.btnSair.Cursor = Cursors.Hand;
            this.btnSair.Location = new Point(261, 96);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new Size(110, 23);
            this.btnSair.TabIndex = 2;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new EventHandler(this.btnSair_Click);
            // 
            // Frm_DespesaViagem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(504, 129);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.gbDados);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_DespesaViagem";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Relatorio das despesas de viagem  -  Frm_DespesaViagem";
            this.KeyDown += new KeyEventHandler(this.Frm_DespesaViagem_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
