using System.Collections.Generic;
using CLASSE;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Picker for a typed product that matched several products: it opens with the caller's
    /// matches and typed text and, like Frm_PesqProdutos, can search again. The pick is read from
    /// est (null when closed without one). The user and company are taken as the callers pass
    /// them; the list needs neither.
    /// </summary>
    public class Frm_SelectPesqProdutos : Frm_PesqProdutos
    {
        public Frm_SelectPesqProdutos(List<CL_Est> lista, string pesquisa, CL_Dalbetor objDalbetor, CL_Empresa objEmpresa, string con)
        {
            Text = "Selecione o Produto";
            Name = "Frm_SelectPesqProdutos";
            this.con = con;
            txtPesquisa.Text = pesquisa;
            gvProdutos.DataSource = lista;
        }
    }
}
