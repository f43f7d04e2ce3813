/*
 * Builds one object from an Npgsql row by column name. A parameterless constructor gives an empty
 * one.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_PartBens
    {

        public int b_id { get; set; }
        public int b_clicod { get; set; }
        public string b_descricao { get; set; }
        public string b_matricula { get; set; }
        public bool b_usa { get; set; }
        public string b_cidade { get; set; }
        public string b_tipo { get; set; }
        public string b_uf { get; set; }
        public string b_ende { get; set; }
        public CL_PartBens(NpgsqlDataReader dr)
        {
            // b_id and b_clicod must not be null, because Convert.ToInt32 throws on DBNull. Text
            // columns are trimmed, and a null one becomes an empty string.
            b_id = Convert.ToInt32(dr["b_id"]);
            b_clicod = Convert.ToInt32(dr["b_clicod"]);
            b_descricao = dr["b_descricao"].ToString().Trim();
            b_matricula = dr["b_matricula"].ToString().Trim();
            b_cidade = dr["b_cidade"].ToString().Trim();
            b_tipo = dr["b_tipo"].ToString().Trim();
            b_uf = dr["b_uf"].ToString().Trim();
            b_ende = dr["b_ende"].ToString().Trim();
            // b_usa is not read from the row, so every instance loaded here starts true. The
            // parameterless constructor leaves it false.
            b_usa = true;

        }
        public CL_PartBens()
        {

        }
    }
}
