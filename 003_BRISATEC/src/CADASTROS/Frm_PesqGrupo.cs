using System.Collections.Generic;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Search for product groups and sub-groups by name (NG_Composic.ListarComposic filter "1").
    /// The chosen row is read back in composic; null when the dialog is closed without a pick.
    /// </summary>
    public class Frm_PesqGrupo : CADASTROS.Frm_PesqLista<CL_Composic>
    {
        public CL_Composic composic { get { return escolhido; } }

        public Frm_PesqGrupo() : base("Pesquisa de Grupos", "Grupo", "com_cod", "Nome", "com_nome", "Sub-grupo", "com_codf") { Name = "Frm_PesqGrupo"; }

        public void ShowDialog(string con)
        {
            this.con = con;
            ShowDialog();
        }

        protected override List<CL_Composic> listar(string texto)
        {
            return new NG_Composic().ListarComposic(texto, "1", con);
        }
    }
}
