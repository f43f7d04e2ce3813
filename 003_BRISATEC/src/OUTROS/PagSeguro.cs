// Stand-in for the screens of the PagSeguro card reader (a device on a serial port, which does
// not run here). Frm_FinalizaFormaPgto shows each one over itself and waits on its static fields:
// the first asks the card type (tipoPagamento), the second stands for the reader's transaction,
// which the operator reports as approved or refused, with the brand (ConfirmaPagamento,
// objRespostaPagSeguro), the third shows the outcome.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using BRISATEC.OUTROS;

namespace BRISATEC.PAGSEGURO
{
    public class FrmSelPagamento_Black : Form
    {
        public FrmSelPagamento_Black()
        {
            BackColor = Color.Black;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        // The choice is made while the overlay is shown: 1 debit, 2 credit, 3 voucher.
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            using (Form f = PagSeguroDialogo.Criar("Tipo de pagamento", "Escolha o tipo do cartão"))
            {
                string[] tipos = { "Débito", "Crédito", "Voucher" };
                for (int i = 0; i < tipos.Length; i++)
                {
                    int tipo = i + 1;
                    Button b = new Button() { Text = tipos[i], Location = new Point(12 + i * 110, 50), Size = new Size(100, 30) };
                    b.Click += (s, a) => { Frm_FinalizaFormaPgto.tipoPagamento = tipo; f.Close(); };
                    f.Controls.Add(b);
                }
                Frm_FinalizaFormaPgto.tipoPagamento = 0;
                f.ShowDialog(this);
            }
            // A closed dialog counts as debit so the waiting screen goes on to the reader.
            if (Frm_FinalizaFormaPgto.tipoPagamento == 0)
                Frm_FinalizaFormaPgto.tipoPagamento = 1;
            Frm_FinalizaFormaPgto.tipoPagamentoSelecionado = Frm_FinalizaFormaPgto.tipoPagamento;
        }
    }

    public class FrmPagamentoBlack : Form
    {
        public FrmPagamentoBlack()
        {
            BackColor = Color.Black;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        // The reader's transaction: the amount (in cents) and instalments go to the operator, who
        // reports the reader's answer; 0 is approved, 1 refused.
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CL_RespostaPagSeguro resp = Frm_FinalizaFormaPgto.objRespostaPagSeguro ?? new CL_RespostaPagSeguro();
            int confirma = 1;
            using (Form f = PagSeguroDialogo.Criar("Leitor de cartão", "Valor: " + (Frm_FinalizaFormaPgto.vlTotal / 100.0).ToString("N2")
                + "   Parcelas: " + Frm_FinalizaFormaPgto.qtdeParcelas + "   Nota: " + Frm_FinalizaFormaPgto.nota))
            {
                ComboBox cmbBandeira = new ComboBox() { Location = new Point(12, 50), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
                var bandeiras = CL_TiposDDL.carregarCodigosBandeiraCartao();
                if (bandeiras != null)
                    cmbBandeira.Items.AddRange(bandeiras.Select(x => (object)x.descricao).ToArray());
                if (cmbBandeira.Items.Count > 0) cmbBandeira.SelectedIndex = 0;
                TextBox txtNsu = new TextBox() { Location = new Point(220, 50), Size = new Size(110, 20) };
                Button aprovado = new Button() { Text = "Aprovado", Location = new Point(12, 85), Size = new Size(100, 30) };
                Button negado = new Button() { Text = "Negado", Location = new Point(122, 85), Size = new Size(100, 30) };
                aprovado.Click += (s, a) => { confirma = 0; f.Close(); };
                negado.Click += (s, a) => { confirma = 1; f.Close(); };
                f.Controls.AddRange(new Control[] { cmbBandeira, txtNsu, aprovado, negado,
                    new Label() { Text = "Bandeira / NSU", Location = new Point(12, 32), AutoSize = true } });
                f.ShowDialog(this);
                DateTime agora = DateTime.Now;
                resp.date = agora.ToShortDateString();
                resp.time = agora.ToString("HH:mm:ss");
                resp.cardBrand = cmbBandeira.Text;
                resp.hostNsu = txtNsu.Text.Trim();
                resp.message = confirma == 0 ? "TRANSACAO APROVADA" : "TRANSACAO NEGADA";
            }
            Frm_FinalizaFormaPgto.objRespostaPagSeguro = resp;
            Frm_FinalizaFormaPgto.ConfirmaPagamento = confirma;
        }
    }

    public class FrmConfirmaPgto : Form
    {
        public FrmConfirmaPgto()
        {
            Text = "Pagamento";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(340, 100);
            CL_RespostaPagSeguro resp = Frm_FinalizaFormaPgto.objRespostaPagSeguro;
            Controls.Add(new Label() { Text = resp != null ? resp.message : "", Location = new Point(12, 15), AutoSize = true, Font = new Font(Font.FontFamily, 12, FontStyle.Bold) });
            Button ok = new Button() { Text = "OK", Location = new Point(12, 55), Size = new Size(100, 30), DialogResult = DialogResult.OK };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }

    static class PagSeguroDialogo
    {
        public static Form Criar(string titulo, string texto)
        {
            Form f = new Form() { Text = titulo, StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, ClientSize = new Size(360, 130) };
            f.Controls.Add(new Label() { Text = texto, Location = new Point(12, 12), AutoSize = true });
            return f;
        }
    }
}
