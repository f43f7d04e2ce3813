/*
 * Builds a record from the reader's current row, turning null columns into 0 or empty strings and
 * deriving two display strings from the values read.
 */
using System;
using Npgsql;

namespace CLASSE {
    public class CL_Sittitulo {
        public int s_codigo { get; set; }
        public string s_descri { get; set; }
        public string s_tipo { get; set; }
        public string s_codDesci { get; set; }
        public string s_tipomov { get; set; }
        public string s_acumul { get; set; }
        public double s_valor { get; set; }
        public CL_Sittitulo() { }
        public CL_Sittitulo(NpgsqlDataReader dr) {
            s_codigo = dr["s_codigo"] is System.DBNull ? 0 : Convert.ToInt32(dr["s_codigo"]);
            s_descri = dr["s_descri"].ToString().Trim();
            s_tipo = dr["s_tipo"].ToString().Trim();
            // Joins the already trimmed values, so code 5 and description "ABC" give "5 - ABC".
            s_codDesci = s_codigo.ToString() + " - " + s_descri;
            // Only the exact text "01" selects the first label; any other value, including the
            // empty string from a null column, gets the "02" label.
            s_tipomov = s_tipo == "01" ? "01 - Título em poder da empresa" : "02 - Título em poder de terceiros";
            s_acumul = dr["s_acumul"].ToString().Trim();
            s_valor = dr["s_valor"] is System.DBNull ? 0 : Convert.ToDouble(dr["s_valor"]);
        }
    }
}
