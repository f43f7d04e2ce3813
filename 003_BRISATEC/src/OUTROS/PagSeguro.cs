// Stand-in for the screens of the PagSeguro card reader (a device on a serial port, which does
// not run here). Frm_FinalizaFormaPgto shows each one over itself and waits on its static fields:
// the first asks the card type (tipoPagamento), the second stands for the reader's transaction,
// which the operator reports as approved or refused, with the brand (ConfirmaPagamento,
// objRespostaPagSeguro), the third shows the outcome.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using BRISATEC.OUTROS;

namespace BRISATEC.PAGSEGURO
{
    public partial class FrmSelPagamento_Black : Form
    {
        public FrmSelPagamento_Black()
        {
            InitializeComponent();
        }

        // The choice is made while the overlay is shown: 1 debit, 2 credit, 3 voucher.
        private void FrmSelPagamento_Black_Load(object sender, EventArgs e)
        {
            using (FrmTipoCartao f = new FrmTipoCartao())
            {
                Frm_FinalizaFormaPgto.tipoPagamento = 0;
                f.ShowDialog(this);
            }
            // A closed dialog counts as debit so the waiting screen goes on to the reader.
            if (Frm_FinalizaFormaPgto.tipoPagamento == 0)
                Frm_FinalizaFormaPgto.tipoPagamento = 1;
            Frm_FinalizaFormaPgto.tipoPagamentoSelecionado = Frm_FinalizaFormaPgto.tipoPagamento;
        }
    }

    public partial class FrmTipoCartao : Form
    {
        public FrmTipoCartao()
        {
            InitializeComponent();
        }

        private void btnDebito_Click(object sender, EventArgs e)
        {
            Frm_FinalizaFormaPgto.tipoPagamento = 1;
            Close();
        }

        private void btnCredito_Click(object sender, EventArgs e)
        {
            Frm_FinalizaFormaPgto.tipoPagamento = 2;
            Close();
        }

        private void btnVoucher_Click(object sender, EventArgs e)
        {
            Frm_FinalizaFormaPgto.tipoPagamento = 3;
            Close();
        }
    }

    public partial class FrmPagamentoBlack : Form
    {
        public FrmPagamentoBlack()
        {
            InitializeComponent();
        }

        // The reader's transaction: the amount (in cents) and instalments go to the operator, who
        // reports the reader's answer; 0 is approved, 1 refused.
        private void FrmPagamentoBlack_Load(object sender, EventArgs e)
        {
            CL_RespostaPagSeguro resp = Frm_FinalizaFormaPgto.objRespostaPagSeguro ?? new CL_RespostaPagSeguro();
            int confirma;
            using (FrmLeitorCartao f = new FrmLeitorCartao("Valor: " + (Frm_FinalizaFormaPgto.vlTotal / 100.0).ToString("N2")
                + "   Parcelas: " + Frm_FinalizaFormaPgto.qtdeParcelas + "   Nota: " + Frm_FinalizaFormaPgto.nota))
            {
                f.ShowDialog(this);
                confirma = f.confirma;
                DateTime agora = DateTime.Now;
                resp.date = agora.ToShortDateString();
                resp.time = agora.ToString("HH:mm:ss");
                resp.cardBrand = f.cmbBandeira.Text;
                resp.hostNsu = f.txtNsu.Text.Trim();
                resp.message = confirma == 0 ? "TRANSACAO APROVADA" : "TRANSACAO NEGADA";
            }
            Frm_FinalizaFormaPgto.objRespostaPagSeguro = resp;
            Frm_FinalizaFormaPgto.ConfirmaPagamento = confirma;
        }
    }

    public partial class FrmLeitorCartao : Form
    {
        public int confirma = 1;

        public FrmLeitorCartao(string texto)
        {
            InitializeComponent();
            lblValor.Text = texto;
            List<CL_TiposDDL> bandeiras = CL_TiposDDL.carregarCodigosBandeiraCartao();
            if (bandeiras != null)
            {
                foreach (CL_TiposDDL bandeira in bandeiras)
                {
                    cmbBandeira.Items.Add(bandeira.descricao);
                }
            }
            if (cmbBandeira.Items.Count > 0) cmbBandeira.SelectedIndex = 0;
        }

        private void btnAprovado_Click(object sender, EventArgs e)
        {
            confirma = 0;
            Close();
        }

        private void btnNegado_Click(object sender, EventArgs e)
        {
            confirma = 1;
            Close();
        }
    }

    public partial class FrmConfirmaPgto : Form
    {
        public FrmConfirmaPgto()
        {
            InitializeComponent();
            CL_RespostaPagSeguro resp = Frm_FinalizaFormaPgto.objRespostaPagSeguro;
            lblMensagem.Text = resp != null ? resp.message : "";
        }
    }
}
