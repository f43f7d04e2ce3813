/*
 * Holds a code, name and i_ramo value, filled by hand through the empty constructor or from the
 * current row of an open reader.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_PartIdentificacao
    {
        public int i_codigo { get; set; }
        public string i_nome { get; set; }
        public string i_ramo { get; set; }
        public CL_PartIdentificacao()
        {

        }
        public CL_PartIdentificacao(NpgsqlDataReader dr)
        {
            // A null code becomes 0.
            i_codigo = dr["i_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["i_codigo"]);
            i_nome = dr["i_nome"].ToString().Trim();
            i_ramo = dr["i_ramo"].ToString().Trim();
        }
    }
}
