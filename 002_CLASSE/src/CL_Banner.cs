/*
 * Holds one banner row read from PostgreSQL, built either empty or from the current row of an open
 * reader.
 */
using Hiro;
using Operacoes;
using Npgsql;

using System;

namespace CLASSE
{
    public class CL_Banner
    {
        public int b_id { get; set; }
        public string b_url { get; set; }
        public string b_ativo { get; set; }
        public string b_descricao { get; set; }
        public string b_link { get; set; }
        public int b_famil { get; set; }
        public int b_marca { get; set; }

        public CL_Banner() { }

        public CL_Banner(NpgsqlDataReader dr)
        {
            b_id = dr["b_id"] is DBNull ? 0 : Convert.ToInt32(dr["b_id"]);
            // Unlike the sibling classes, this one does not trim text columns, so any padding
            // stored in the database is kept. Nulls still become empty strings.
            b_url = dr["b_url"].ToString();
            b_ativo = dr["b_ativo"].ToString();
            b_descricao = dr["b_descricao"].ToString();
            b_link = dr["b_link"].ToString();
            b_marca = dr["b_marca"] is DBNull ? 0 : Convert.ToInt32(dr["b_marca"]);
            b_famil = dr["b_famil"] is DBNull ? 0 : Convert.ToInt32(dr["b_famil"]);
        }

    }
}
