using System.Collections.Generic;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Search for delivery routes by name (NG_Rota.listar). The chosen route is read back in rota;
    /// null when the dialog is closed without a pick.
    /// </summary>
    public class Frm_PesquisaRota : CADASTROS.Frm_PesqLista<CL_Rota>
    {
        public CL_Rota rota { get { return escolhido; } }

        public Frm_PesquisaRota(string con) : base("Pesquisa de Rotas", "Código", "r_id", "Descrição", "r_descri")
        {
            this.con = con;
            Name = "Frm_PesquisaRota";
        }

        protected override List<CL_Rota> listar(string texto)
        {
            return new NG_Rota().listar(texto, con);
        }
    }
}
