/*
 * Holds an id, code and name for one record, copied from the reader's current row; a null id
 * becomes 0 and text is trimmed.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_PdvPos
    {
        public int p_id { get; set; }
        public string p_codigo { get; set; }
        public string p_nome { get; set; }

        public CL_PdvPos()
        {

        }

        public CL_PdvPos(NpgsqlDataReader dr)
        {
            p_id = dr["p_id"] is DBNull ? 0 : Convert.ToInt32(dr["p_id"]);
            p_codigo = dr["p_codigo"].ToString().Trim();
            p_nome = dr["p_nome"].ToString().Trim();
        }
    }
}
