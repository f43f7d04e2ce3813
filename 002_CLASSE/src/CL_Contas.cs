/*
 * Maps a row with a code, a name, two text account fields and a maximum value into an object.
 * DBNull numbers become 0 and text is trimmed.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Contas
    {
        public int con_cod { get; set; }
        public string con_nome { get; set; }
        public string con_ctadeb { get; set; }
        public string con_ctacre { get; set; }
        /// <summary>
        /// The reader constructor never reads this, so it stays 0 unless assigned later.
        /// </summary>
        public double con_valor { get; set; }
        public double con_vlrmax { get; set; }

        public CL_Contas()
        {
        }

        public CL_Contas(NpgsqlDataReader dr)
        {
            con_cod = dr["con_cod"] is DBNull ? 0 : Convert.ToInt32(dr["con_cod"]);
            con_nome = dr["con_nome"].ToString().Trim();
            con_ctadeb = dr["con_ctadeb"].ToString().Trim();
            con_ctacre = dr["con_ctacre"].ToString().Trim();
            con_vlrmax = dr["con_vlrmax"] is DBNull ? 0 : Convert.ToDouble(dr["con_vlrmax"]);
        }
    }
}
