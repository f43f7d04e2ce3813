/*
 * Holds one r_-prefixed row with id, owner key, name, phone, contact, date and type, copied from a
 * reader's current row or built empty.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_PartReferencias
    {
        public int r_id { get; set; }
        public int r_cliente { get; set; }
        public string r_nome { get; set; }
        public string r_fone { get; set; }
        public string r_contato { get; set; }
        public string r_dalbetor { get; set; }
        public DateTime r_data { get; set; }
        public string r_tipo { get; set; }
        public CL_PartReferencias(NpgsqlDataReader dr)
        {
            // These ids are not checked for DBNull, so a null value makes Convert.ToInt32 throw.
            r_id = Convert.ToInt32(dr["r_id"]);
            r_cliente = Convert.ToInt32(dr["r_cliente"]);
            r_nome = dr["r_nome"].ToString().Trim();
            r_fone = dr["r_fone"].ToString().Trim();
            r_contato = dr["r_contato"].ToString().Trim();
            // A null date becomes 1 January of year 1; day and month are both 01, so culture order
            // does not change the result.
            r_data = dr["r_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["r_data"]);
            r_dalbetor = dr["r_dalbetor"].ToString().Trim();
            r_tipo = dr["r_tipo"].ToString().Trim();

        }

        public CL_PartReferencias()
        {

        }
    }
}
