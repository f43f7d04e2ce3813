/*
 * Holds one card brand row read from PostgreSQL. The reader constructor copies the current row's
 * columns into properties, turning nulls into zero or empty text.
 */
using Hiro;
using Operacoes;
using Npgsql;

using System;

namespace CLASSE
{
    public class CL_Bandeira
    {
        public int b_id { get; set; }
        public string b_nome { get; set; }
        public string b_tipo { get; set; }
        public double b_taxa { get; set; }
        public string b_ctadeb { get; set; }
        public string b_ctacre { get; set; }
        public string b_codsef { get; set; }
        public string b_bco { get; set; }
        public string b_aut { get; set; }

        public CL_Bandeira() { }

        public CL_Bandeira(NpgsqlDataReader dr)
        {
            // Every column named here must be in the query result, because the reader's indexer
            // throws for an unknown name.
            b_id = dr["b_id"] is DBNull ? 0 : Convert.ToInt32(dr["b_id"]);
            b_nome = dr["b_nome"].ToString().Trim();
            b_tipo = dr["b_tipo"].ToString().Trim();
            b_taxa = dr["b_taxa"] is DBNull ? 0 : Convert.ToDouble(dr["b_taxa"]);
            b_ctadeb = dr["b_ctadeb"].ToString().Trim();
            b_ctacre = dr["b_ctacre"].ToString().Trim();
            b_codsef = dr["b_codsef"].ToString().Trim();
        }

    }
}
