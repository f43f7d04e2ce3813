using System.Collections.Generic;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Search for tax rules (tribut) by name (NG_Tribut.listar). The chosen rule is read back in
    /// tribut; null when the dialog is closed without a pick.
    /// </summary>
    public class Frm_PesqTribut : CADASTROS.Frm_PesqLista<CL_Tribut>
    {
        public CL_Tribut tribut { get { return escolhido; } }

        public Frm_PesqTribut() : base("Pesquisa de Tributações", "Código", "tri_cod", "Nome", "tri_nome", "CFOP", "tri_cfisc") { Name = "Frm_PesqTribut"; }

        public void ShowDialog(string con)
        {
            this.con = con;
            ShowDialog();
        }

        protected override List<CL_Tribut> listar(string texto)
        {
            return new NG_Tribut().listar(texto, con);
        }
    }
}
