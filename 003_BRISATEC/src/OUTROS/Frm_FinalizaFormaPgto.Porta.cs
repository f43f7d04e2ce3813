/*
 * Declares a static, writable port name that every instance of this form shares.
 */
namespace BRISATEC.OUTROS
{
    public partial class Frm_FinalizaFormaPgto : System.Windows.Forms.Form
    {
        public static string porta = "COM16";
    }
}
