/*
 * Holds one question read from a PostgreSQL row: its id, the pg_pesquisa and pg_nrpergunta
 * integers, and the question text. Null integers become 0 and null text becomes an empty string.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_SatisfacaoPergunta
    {
        public int pg_id { get; set; }
        public int pg_pesquisa { get; set; }
        public string pg_pergunta { get; set; }
        public int pg_nrpergunta { get; set; }

        public CL_SatisfacaoPergunta() { }

        public CL_SatisfacaoPergunta(NpgsqlDataReader dr)
        {
            pg_id = dr["pg_id"] is System.DBNull ? 0 : Convert.ToInt32(dr["pg_id"]);
            pg_pergunta = dr["pg_pergunta"].ToString().Trim();
            pg_pesquisa = dr["pg_pesquisa"] is System.DBNull ? 0 : Convert.ToInt32(dr["pg_pesquisa"]);
            pg_nrpergunta = dr["pg_nrpergunta"] is System.DBNull ? 0 : Convert.ToInt32(dr["pg_nrpergunta"]);
        }
    }
}
