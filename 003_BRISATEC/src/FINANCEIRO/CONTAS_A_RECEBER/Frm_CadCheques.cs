using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    /// <summary>
    /// Registers the post-dated cheques a customer hands over for an order (Frm_EncerraPedido).
    /// Each "Gravar" saves one cheque through NG_Cheque.gravaCheque, linked to the order in
    /// cheques_pedido, and lists it below.
    /// </summary>
    public class Frm_CadCheques : Form
    {
        string con;
        CL_Dalbetor objDalbetor;
        int pedido;
        int clicod;
        string historico;
        string pedidos;
        readonly List<CL_Cheque> gravados = new List<CL_Cheque>();

        readonly TextBox txtCheque = new TextBox(), txtBanco = new TextBox(), txtAgencia = new TextBox(), txtConta = new TextBox(),
            txtEmitente = new TextBox(), txtValor = new TextBox { Text = "0" }, txtObs = new TextBox();
        readonly MaskedTextBox txtEmissao = new MaskedTextBox { Mask = "00/00/0000" }, txtVcto = new MaskedTextBox { Mask = "00/00/0000" };
        readonly DataGridView gvCheques = new DataGridView { AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false,
            RowHeadersVisible = false, Location = new System.Drawing.Point(10, 200), Size = new System.Drawing.Size(560, 150) };

        public Frm_CadCheques(string con, CL_Dalbetor objDalbetor, int pedido, string impctb, int clicod, string historico, string pedidos)
        {
            this.con = con;
            this.objDalbetor = objDalbetor;
            this.pedido = pedido;
            this.clicod = clicod;
            this.historico = historico;
            this.pedidos = pedidos;

            Text = "Cheques do Pedido " + pedido;
            Name = "Frm_CadCheques";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(580, 400);
            KeyPreview = true;

            AddCampo("Cheque:", txtCheque, 10, 10, 90);
            AddCampo("Banco:", txtBanco, 200, 10, 60);
            AddCampo("Agência:", txtAgencia, 360, 10, 70);
            AddCampo("Conta:", txtConta, 10, 40, 120);
            AddCampo("Emitente:", txtEmitente, 200, 40, 270);
            AddCampo("Emissão:", txtEmissao, 10, 70, 80);
            AddCampo("Vencimento:", txtVcto, 200, 70, 80);
            AddCampo("Valor:", txtValor, 360, 70, 90);
            AddCampo("Obs.:", txtObs, 10, 100, 460);
            txtEmissao.Text = DateTime.Now.ToShortDateString();

            Button btnGravar = new Button { Text = "Gravar", Location = new System.Drawing.Point(390, 140), Width = 85 };
            Button btnSair = new Button { Text = "Sair", Location = new System.Drawing.Point(485, 140), Width = 85, DialogResult = DialogResult.Cancel };
            btnGravar.Click += (s, e) => gravar();
            CancelButton = btnSair;
            gvCheques.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Cheque", DataPropertyName = "ch_cheque", Width = 80 });
            gvCheques.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Banco", DataPropertyName = "ch_banco", Width = 60 });
            gvCheques.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Emitente", DataPropertyName = "ch_emit", Width = 200 });
            gvCheques.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Vencimento", DataPropertyName = "ch_vcto", Width = 100 });
            gvCheques.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Valor", DataPropertyName = "ch_valor", Width = 100 });
            Controls.AddRange(new Control[] { btnGravar, btnSair, gvCheques });
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; SelectNextControl(ActiveControl, !e.Shift, true, true, true); } };
        }

        void AddCampo(string rotulo, Control campo, int x, int y, int largura)
        {
            Controls.Add(new Label { Text = rotulo, Location = new System.Drawing.Point(x, y + 3), Width = 75 });
            campo.Location = new System.Drawing.Point(x + 78, y);
            campo.Width = largura;
            Controls.Add(campo);
        }

        static int inteiro(TextBox t)
        {
            int v;
            return int.TryParse(t.Text.Replace(".", "").Trim(), out v) ? v : 0;
        }

        void gravar()
        {
            try
            {
                DateTime emis, vcto;
                double valor;
                if (!DateTime.TryParse(txtEmissao.Text, out emis)) emis = DateTime.MinValue;
                if (!DateTime.TryParse(txtVcto.Text, out vcto)) vcto = DateTime.MinValue;
                if (!double.TryParse(txtValor.Text, out valor)) valor = 0;

                CL_Cheque ch = new CL_Cheque();
                ch.ch_cheque = inteiro(txtCheque);
                ch.ch_banco = inteiro(txtBanco);
                ch.ch_agencia = inteiro(txtAgencia);
                ch.ch_conta = txtConta.Text.Trim();
                ch.ch_emit = txtEmitente.Text.Trim();
                ch.ch_clicod = clicod;
                ch.ch_emis = emis;
                ch.ch_vcto = vcto;
                ch.ch_valor = valor;
                ch.ch_obs = txtObs.Text.Trim();
                ch.ch_hist = historico;
                ch.ch_pedidos = pedidos;
                ch.ch_dalbetor = objDalbetor.u_email;
                ch.ch_sit = "A";
                ch.ch_devol = "N";
                ch.chequepedidos = new List<CL_ChequePedido> { new CL_ChequePedido { cp_pedido = pedido, cp_valor = valor } };

                // gravaCheque checks the required fields and answers "OK" followed by the new code.
                string retorno = NG_Cheque.gravaCheque(ch, 0, con);
                if (retorno.StartsWith("OK"))
                {
                    int cod;
                    if (int.TryParse(retorno.Substring(2).Trim(), out cod)) ch.ch_cod = cod;
                    gravados.Add(ch);
                    gvCheques.DataSource = null;
                    gvCheques.DataSource = gravados;
                    txtCheque.Text = "";
                    txtValor.Text = "0";
                    txtVcto.Text = "";
                    txtCheque.Focus();
                }
                else
                {
                    MessageBox.Show("Não foi possível gravar o cheque. " + retorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
