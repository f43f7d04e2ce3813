/*
 * Maps one reader row to a code and name pair. A null p_cod reads as 0 and a null p_nome as an
 * empty trimmed string.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_PoliticaVendas
    {
        public int p_cod { get; set; }
        public string p_nome { get; set; }

        public CL_PoliticaVendas()
        {
        }


        public CL_PoliticaVendas(Npgsql.NpgsqlDataReader dr)
        {
            this.p_cod = dr["p_cod"] is DBNull ? 0 : Convert.ToInt32(dr["p_cod"]);
            this.p_nome = dr["p_nome"].ToString().Trim();

        }


    }
}
