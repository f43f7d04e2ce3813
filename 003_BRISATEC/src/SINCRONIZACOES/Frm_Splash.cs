using System.Drawing;
using System.Windows.Forms;

namespace BRISATEC.SINCRONIZACOES
{
    /// <summary>
    /// Wait screen run on its own thread (Application.Run) while a long search blocks the caller;
    /// the caller ends it by aborting that thread. tipo is kept as the callers pass it (0).
    /// </summary>
    public class Frm_Splash : Form
    {
        readonly int tipo;

        public Frm_Splash(int tipo)
        {
            this.tipo = tipo;
            Name = "Frm_Splash";
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 80);
            Text = "Aguarde";
            Label lbMensagem = new Label { Text = "Aguarde, processando...", Left = 10, Top = 12, Width = 280, TextAlign = ContentAlignment.MiddleCenter };
            ProgressBar pbProgresso = new ProgressBar { Left = 10, Top = 42, Width = 280, Height = 20, Style = ProgressBarStyle.Marquee };
            Controls.AddRange(new Control[] { lbMensagem, pbProgresso });
        }
    }
}
