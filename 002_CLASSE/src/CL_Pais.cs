/*
 * Holds a country code and name, both read from a reader row as trimmed text, with DBNull becoming
 * an empty string.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Pais
    {
        public string p_codigo { get; set; }
        public string p_nome { get; set; }

        public CL_Pais()
        {

        }
        public CL_Pais(NpgsqlDataReader dr)
        {
            p_codigo = dr["p_codigo"].ToString().Trim();
            p_nome = dr["p_nome"].ToString().Trim();
        }
    }
}
