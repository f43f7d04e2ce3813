/*
 * Records cheques one at a time for a single order. Each save builds a CL_Cheque from the boxes
 * and adds the customer, history, order list and user given to the constructor. The cheque goes to
 * NG_Cheque.gravaCheque, and on success it is appended to the in-memory list that gvCheques shows.
 * The grid lists only what was saved while this window was open, not cheques already on file.
 */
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
    public partial class Frm_CadCheques : Form
    {
        string con;
        CL_Dalbetor objDalbetor;
        int pedido;
        int clicod;
        string historico;
        string pedidos;
        /// <summary>
        /// Cheques saved in this session, in save order; the grid is rebound to this list after
        /// every successful save.
        /// </summary>
        readonly List<CL_Cheque> gravados = new List<CL_Cheque>();


        public Frm_CadCheques(string con, CL_Dalbetor objDalbetor, int pedido, string impctb, int clicod, string historico, string pedidos)
        {
            InitializeComponent();
            gvCheques.AutoGenerateColumns = false;
            this.con = con;
            this.objDalbetor = objDalbetor;
            this.pedido = pedido;
            this.clicod = clicod;
            this.historico = historico;
            this.pedidos = pedidos;

            Text = "Cheques do Pedido " + pedido;
            txtEmissao.Text = DateTime.Now.ToShortDateString();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            gravar();
        }

        private void Frm_CadCheques_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Reads a whole number after dropping dot separators: "1.234" gives 1234, while blank or
        /// non-numeric text gives 0 instead of an error.
        /// </summary>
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
                // An unreadable date becomes DateTime.MinValue and an unreadable value becomes 0,
                // so bad input still reaches gravaCheque instead of stopping here.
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
                // Links the cheque to this one order for its full value: a 350.00 cheque gives one
                // link of 350.00 to the order.
                ch.chequepedidos = new List<CL_ChequePedido> { new CL_ChequePedido { cp_pedido = pedido, cp_valor = valor } };

                // gravaCheque checks the required fields and answers "OK" followed by the new code.
                string retorno = NG_Cheque.gravaCheque(ch, 0, con);
                if (retorno.StartsWith("OK"))
                {
                    int cod;
                    // For "OK 57" the text after the first two characters trims to 57; if that is
                    // not a number, the code is left unset.
                    if (int.TryParse(retorno.Substring(2).Trim(), out cod)) ch.ch_cod = cod;
                    gravados.Add(ch);
                    // Clearing the source first makes the grid rebind, because assigning the same
                    // list instance again would not show the new row.
                    gvCheques.DataSource = null;
                    gvCheques.DataSource = gravados;
                    // Only number, value and due date are cleared, so emitter, bank, agency,
                    // account and notes carry over to the next cheque.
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
