/*
 * Holds one database row, either set property by property after the empty constructor or copied in
 * one step from the current row of an NpgsqlDataReader. The reader's column names match the
 * property names one to one.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_ReciboDuplp {

        /// <summary>
        /// Numeric properties start at zero and the string properties start as null. r_data starts
        /// at DateTime.MinValue, the default for DateTime.
        /// </summary>
        public int r_codigo { get; set; } = 0;
        public DateTime r_data { get; set; }
        public long r_titulo { get; set; } = 0;
        public int r_parc { get; set; } = 0;
        public int r_fornec { get; set; } = 0;
        public double r_vlrtot { get; set; } = 0;
        public double r_vlrtit { get; set; } = 0;
        public double r_vlrjur { get; set; } = 0;
        public double r_vlrdesc { get; set; } = 0;
        public string r_hist { get; set; }
        public string r_cnpj { get; set; }
        public string r_iest { get; set; }

        public CL_ReciboDuplp() {

        }

        /// <summary>
        /// Reads the reader's current row, so the caller must already have moved it onto a row with
        /// Read. A column name the row lacks throws. A DBNull number becomes 0 and a DBNull date
        /// becomes DateTime.MinValue.
        /// </summary>
        public CL_ReciboDuplp(NpgsqlDataReader dr) {
            r_codigo = dr["r_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["r_codigo"]);
            r_data = dr["r_data"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["r_data"]);
            r_titulo = dr["r_titulo"] is DBNull ? 0 : Convert.ToInt64(dr["r_titulo"]);
            r_parc = dr["r_parc"] is DBNull ? 0 : Convert.ToInt32(dr["r_parc"]);
            r_fornec = dr["r_fornec"] is DBNull ? 0 : Convert.ToInt32(dr["r_fornec"]);
            r_vlrtot = dr["r_vlrtot"] is DBNull ? 0 : Convert.ToDouble(dr["r_vlrtot"]);
            r_vlrtit = dr["r_vlrtit"] is DBNull ? 0 : Convert.ToDouble(dr["r_vlrtit"]);
            r_vlrjur = dr["r_vlrjur"] is DBNull ? 0 : Convert.ToDouble(dr["r_vlrjur"]);
            r_vlrdesc = dr["r_vlrdesc"] is DBNull ? 0 : Convert.ToDouble(dr["r_vlrdesc"]);
            // A DBNull text column gives an empty string here, not null, because DBNull.ToString
            // returns an empty string. Trim removes surrounding whitespace.
            r_hist = dr["r_hist"].ToString().Trim();
            r_cnpj = dr["r_cnpj"].ToString().Trim();
            r_iest = dr["r_iest"].ToString().Trim();

        }


    }
}
