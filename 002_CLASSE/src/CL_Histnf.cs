/*
 * Holds one row with his_cod and five his_nome text columns. It is filled from an NpgsqlDataReader
 * row or left empty by the parameterless constructor.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Histnf
    {
        public Int32 his_cod { get; set; }
        public string his_nome1 { get; set; }
        public string his_nome2 { get; set; }
        public string his_nome3 { get; set; }
        public string his_nome4 { get; set; }
        public string his_nome5 { get; set; }
        /// <summary>
        /// Not read by the reader constructor, so it stays null unless set elsewhere.
        /// </summary>
        public string his_usada { get; set; }

        public CL_Histnf(NpgsqlDataReader dr)
        {
            // A NULL his_cod becomes 0, and NULL his_nome columns become "" through
            // DBNull.ToString(), trimmed like the rest.
            this.his_cod = dr["his_cod"] is DBNull ? 0 : Convert.ToInt32(dr["his_cod"]);
            this.his_nome1 = dr["his_nome1"].ToString().Trim();
            this.his_nome2 = dr["his_nome2"].ToString().Trim();
            this.his_nome3 = dr["his_nome3"].ToString().Trim();
            this.his_nome4 = dr["his_nome4"].ToString().Trim();
            this.his_nome5 = dr["his_nome5"].ToString().Trim();
        }
        public CL_Histnf()
        {

        }

    }
}
