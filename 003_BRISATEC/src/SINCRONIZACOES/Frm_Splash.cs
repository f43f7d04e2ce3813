using System.Windows.Forms;

namespace BRISATEC.SINCRONIZACOES
{
    /// <summary>
    /// Wait screen run on its own thread (Application.Run) while a long search blocks the caller;
    /// the caller ends it by aborting that thread. tipo is kept as the callers pass it (0).
    /// </summary>
    public partial class Frm_Splash : Form
    {
        readonly int tipo;

        public Frm_Splash(int tipo)
        {
            InitializeComponent();
            this.tipo = tipo;
        }
    }
}
