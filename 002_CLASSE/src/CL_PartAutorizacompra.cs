/*
 * Turns one Npgsql result row into an object with a combined display text. The parameterless
 * constructor gives an empty instance instead.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_PartAutorizacompra
    {
        public int a_id { get; set; }
        public int a_cliente { get; set; }
        public string a_nome { get; set; }
        public string a_cpf { get; set; }
        public string a_obs { get; set; }
        public DateTime a_data { get; set; }
        public string a_dalbetor { get; set; }
        public string a_codnome { get; set; }
        public CL_PartAutorizacompra(NpgsqlDataReader dr)
        {
            // a_id and a_cliente must not be null in the row, because Convert.ToInt32 throws on
            // DBNull.
            a_id = Convert.ToInt32(dr["a_id"]);
            a_cliente = Convert.ToInt32(dr["a_cliente"]);
            a_nome = dr["a_nome"].ToString().Trim();
            a_cpf = dr["a_cpf"].ToString().Trim();
            a_obs = dr["a_obs"].ToString().Trim();
            // A null date maps to 01/01/0001, which is the same instant as DateTime.MinValue
            // whichever day-month order the culture uses.
            a_data = dr["a_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_data"]);
            a_dalbetor = dr["a_dalbetor"].ToString().Trim();
            // For example, a_id 12 and a_nome "Ana" give "12 - Ana".
            a_codnome = a_id.ToString() + " - " + a_nome;

        }

        public CL_PartAutorizacompra()
        {
        }
    }
}
