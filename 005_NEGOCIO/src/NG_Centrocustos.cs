/*
 * Handles cost-centre records through DB_Centrocustos. listar filters by tipo, and writes require
 * a positive c_id.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Centrocustos
    {
        public List<CL_Centrocustos> listar(string con, string tipo) { return DB_Centrocustos.listar(con, tipo); }
        public static int buscaCod(string con) { return DB_Centrocustos.buscaCod(con); }

        public CL_Centrocustos buscaCentocustos(int c_id, string con) { return DB_Centrocustos.buscaCentrocustos(c_id, con); }

        /// <summary>
        /// Returns "PREENCHER CÓDIGO" when c_id is 0 or less. With a valid id, altera 0 inserts, 1
        /// updates, 2 deletes, and any other value returns a fixed message.
        /// </summary>
        public static string gravaCentrocustos(CL_Centrocustos objCentrocustos, int altera, string con)
        {
            if (objCentrocustos.c_id > 0)
            {
                objCentrocustos = NG_Funcoes.AtribuirValorPadrao(objCentrocustos);

                if (altera == 0) { return DB_Centrocustos.cadastraCentrocustos(objCentrocustos, con); }
                if (altera == 1) { return DB_Centrocustos.alteraCentrocustos(objCentrocustos, con); }
                if (altera == 2) { return DB_Centrocustos.excluiCentrocustos(objCentrocustos, con); }
                return "ENTRAR EM CONTATO COM A DORLANEX";
            }
            else { return "PREENCHER CÓDIGO"; }
        }
    }
}
