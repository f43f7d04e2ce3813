/*
 * Manages tax classification records through DB_ClassifTributaria. Writes require a positive t_id,
 * and there are two listar overloads.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_ClassifTributaria
    {
        /// <summary>
        /// This overload takes the connection first and filters by tipo and id. The other overload
        /// takes the filter first and the connection last, so callers must match the argument
        /// order.
        /// </summary>
        public List<CL_ClassifTributaria> listar(string con, string tipo, int id) { return DB_ClassifTributaria.listar(con, tipo, id); }

        public static int buscaCod(string con) { return DB_ClassifTributaria.buscaCod(con); }

        public CL_ClassifTributaria buscaClasTrib(int Id, string con) { return DB_ClassifTributaria.buscaClasTrib(Id, con); }

        /// <summary>
        /// An id of 0 or less returns "PREENCHER CÓDIGO" before normalisation. Otherwise altera 0,
        /// 1 and 2 insert, update and delete, and other values return a fixed message.
        /// </summary>
        public static string gravaClassifTributaria(CL_ClassifTributaria objClassifTributaria, int altera, string con)
        {
            if (objClassifTributaria.t_id > 0)
            {
                objClassifTributaria = NG_Funcoes.AtribuirValorPadrao(objClassifTributaria);
                
                if (altera == 0) { return DB_ClassifTributaria.cadastraClassifTributaria(objClassifTributaria, con); }
                
                if (altera == 1) { return DB_ClassifTributaria.alteraClassifTributaria(objClassifTributaria, con); }
                
                if (altera == 2) { return DB_ClassifTributaria.excluiClassifTributaria(objClassifTributaria, con); }
                
                return "ENTRAR EM CONTATO COM A DORLANEX";
            }
            else { return "PREENCHER CÓDIGO"; }
        }

        public List<CL_ClassifTributaria> listar(string Clstrb, string con) { return DB_ClassifTributaria.listar(Clstrb, con); }
    }
}
