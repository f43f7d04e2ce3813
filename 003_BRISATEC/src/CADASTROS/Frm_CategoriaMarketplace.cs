using System.Collections.Generic;
using CLASSE.Plug4Market;
using NEGOCIO;

namespace BRISATEC.MARKETPLACE
{
    /// <summary>
    /// Marketplace categories (NG_PlugCategoria.listarCategoria, by name or full name). The chosen
    /// category is read back in idCategoria; null when the dialog is closed without a pick.
    /// </summary>
    public class Frm_CategoriaMarketplace : CADASTROS.Frm_PesqLista<CL_PlugCategoria>
    {
        public CL_PlugCategoria idCategoria { get { return escolhido; } }

        public Frm_CategoriaMarketplace(string con) : base("Categorias", "Categoria", "c_idcategoria", "Nome completo", "c_nomecompl", "Nome", "c_nome")
        {
            this.con = con;
            Name = "Frm_CategoriaMarketplace";
        }

        protected override List<CL_PlugCategoria> listar(string texto)
        {
            return new NG_PlugCategoria().listarCategoria(texto, con);
        }
    }
}
