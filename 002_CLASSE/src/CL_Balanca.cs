/*
 * Holds one scale row read from PostgreSQL, built either empty or from the current row of an open
 * reader.
 */
using Hiro;
using Operacoes;
using Npgsql;

using System;

namespace CLASSE
{
    public class CL_Balanca
    {
        public int b_id { get; set; }
        public string b_nome { get; set; }
        public string b_ip { get; set; }
        public int b_etapa { get; set; }
        public int b_fabric { get; set; }

        public CL_Balanca() { }

        public CL_Balanca(NpgsqlDataReader dr)
        {
            b_id = dr["b_id"] is DBNull ? 0 : Convert.ToInt32(dr["b_id"]);
            // DBNull.ToString() yields an empty string, so a null name or IP becomes empty rather
            // than null, and Trim drops any padding.
            b_nome = dr["b_nome"].ToString().Trim();
            b_ip = dr["b_ip"].ToString().Trim();
            b_etapa = dr["b_etapa"] is DBNull ? 0 : Convert.ToInt32(dr["b_etapa"]);
            b_fabric = dr["b_fabric"] is DBNull ? 0 : Convert.ToInt32(dr["b_fabric"]);
        }

    }
}
