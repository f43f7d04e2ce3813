using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Picker for a lookup that matched several participants: it opens listing the caller's
    /// matches and, like Frm_PesqParticip, can search again. The pick is read from particip
    /// (null when closed without one).
    /// </summary>
    public class Frm_SelectPesqParticip : Frm_PesqParticip
    {
        public Frm_SelectPesqParticip() : base(null)
        {
            Text = "Selecione o Participante";
            Name = "Frm_SelectPesqParticip";
        }

        public DialogResult ShowDialog(List<CL_Particip> lista, string con)
        {
            this.con = con;
            gvParticip.DataSource = lista;
            return ShowDialog();
        }
    }
}
