using System.Collections.Generic;
using CLASSE.Plug4Market;
using NEGOCIO;

namespace BRISATEC.MARKETPLACE
{
    /// <summary>
    /// Search for marketplace parameters of one kind (COR, TAMANHO, VOLTAGEM, SABOR...) by name
    /// (NG_PlugParametros.listar). The chosen parameter is read back in idPlugParametros; null
    /// when the dialog is closed without a pick.
    /// </summary>
    public class Frm_PesqSelectPlugParametros : CADASTROS.Frm_PesqLista<CL_PlugParametros>
    {
        readonly string tipo;

        public CL_PlugParametros idPlugParametros { get { return escolhido; } }

        public Frm_PesqSelectPlugParametros(string tipo, string con) : base("Pesquisa de " + tipo, "Código", "pp_id", "Nome", "pp_nome", "Cód. canal", "pp_codigo")
        {
            this.tipo = tipo;
            this.con = con;
            Name = "Frm_PesqSelectPlugParametros";
        }

        protected override List<CL_PlugParametros> listar(string texto)
        {
            return new NG_PlugParametros().listar(texto, tipo, con);
        }
    }
}
