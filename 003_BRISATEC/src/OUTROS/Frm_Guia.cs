using System.Windows.Forms;

namespace BRISATEC.OUTROS
{
    /// <summary>
    /// Asks for the guide number that an entry invoice is stored with (nf_guia). guia holds the
    /// typed text after OK and stays empty when the dialog is cancelled.
    /// </summary>
    public class Frm_Guia : Form
    {
        public string guia { get; private set; } = "";

        readonly TextBox txtGuia = new TextBox { Left = 10, Top = 35, Width = 260, Name = "txtGuia" };

        public Frm_Guia()
        {
            Text = "Guia";
            Name = "Frm_Guia";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(280, 110);
            Button btnOk = new Button { Text = "OK", Left = 90, Top = 72, Width = 85 };
            Button btnCancela = new Button { Text = "Cancelar", Left = 185, Top = 72, Width = 85, DialogResult = DialogResult.Cancel };
            btnOk.Click += (s, e) => { guia = txtGuia.Text.Trim(); DialogResult = DialogResult.OK; };
            AcceptButton = btnOk;
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { new Label { Text = "Número da guia", Left = 10, Top = 12, Width = 260 }, txtGuia, btnOk, btnCancela });
        }
    }
}
