/*
 * Holds one transaction row read through Npgsql. The reader constructor copies columns into the
 * properties of the same name: NULL numbers become 0, NULL dates become DateTime.MinValue, and
 * NULL text becomes an empty trimmed string. The parameterless constructor leaves all properties
 * at their defaults for code that builds the object by hand.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_Movtef
    {
        public int t_id { get; set; }

        public DateTime t_data { get; set; }

        public string t_hora { get; set; }

        /// <summary>
        /// Read with Convert.ToInt64, so the column may hold values beyond the int range.
        /// </summary>
        public long t_doc { get; set; }

        public string t_serie { get; set; }

        public string t_moddoc { get; set; }

        public int t_clicod { get; set; }

        public string t_doccli { get; set; }

        public string t_band { get; set; }

        public string t_cnpjpag { get; set; }

        public string t_caut { get; set; }

        public string t_nsu { get; set; }

        public int t_lincorte { get; set; }

        public int t_lintotal { get; set; }

        public string t_crecibo { get; set; }

        public int t_formapgt { get; set; }

        public double t_vlrpago { get; set; }

        public string t_autorizado { get; set; }

        public string t_motivo { get; set; }

        /// <summary>
        /// The reader constructor does not fill this property, so after a row is read it stays null
        /// unless the caller sets it. The same holds for t_identificacao and t_formanome.
        /// </summary>
        public string t_confirma { get; set; }

        public string t_creciboestab { get; set; }

        public string t_identificacao { get; set; }

        public string t_recresumido { get; set; }

        public string t_adquirente { get; set; }

        public string t_controle { get; set; }

        public string t_validado { get; set; }

        public string t_formanome { get; set; }

        public string t_transname { get; set; }

        public DateTime t_dttrans { get; set; }

        public string t_idpos { get; set; }

        public string t_emissor { get; set; }

        public CL_Movtef()
        {

        }

        /// <summary>
        /// Every column named below must be in the reader's current row, because reading a name
        /// that is not there fails. The caller must already have advanced the reader with Read.
        /// </summary>
        public CL_Movtef(NpgsqlDataReader dr)
        {
            t_id = dr["t_id"] is DBNull ? 0 : Convert.ToInt32(dr["t_id"]);
            // The fallback literal 01/01/0001 parses to DateTime.MinValue whether the current
            // culture puts day or month first, so a NULL date sorts before any real date.
            t_data = dr["t_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["t_data"]);
            t_hora = dr["t_hora"].ToString().Trim();
            t_doc = dr["t_doc"] is DBNull ? 0 : Convert.ToInt64(dr["t_doc"]);
            t_serie = dr["t_serie"].ToString().Trim();
            t_moddoc = dr["t_moddoc"].ToString().Trim();
            t_clicod = dr["t_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["t_clicod"]);
            t_doccli = dr["t_doccli"].ToString().Trim();
            t_band = dr["t_band"].ToString().Trim();
            t_cnpjpag = dr["t_cnpjpag"].ToString().Trim();
            t_caut = dr["t_caut"].ToString().Trim();
            t_nsu = dr["t_nsu"].ToString().Trim();
            t_lincorte = dr["t_lincorte"] is DBNull ? 0 : Convert.ToInt32(dr["t_lincorte"]);
            t_lintotal = dr["t_lintotal"] is DBNull ? 0 : Convert.ToInt32(dr["t_lintotal"]);
            t_crecibo = dr["t_crecibo"].ToString().Trim();
            t_formapgt = dr["t_formapgt"] is DBNull ? 0 : Convert.ToInt32(dr["t_formapgt"]);
            // Stored as a double, so amounts carry binary floating-point rounding.
            t_vlrpago = dr["t_vlrpago"] is DBNull ? 0 : Convert.ToDouble(dr["t_vlrpago"]);
            t_autorizado = dr["t_autorizado"].ToString().Trim();
            t_motivo = dr["t_motivo"].ToString().Trim();
            t_creciboestab = dr["t_creciboestab"].ToString().Trim();
            t_recresumido = dr["t_recresumido"].ToString().Trim();
            t_adquirente = dr["t_adquirente"].ToString().Trim();
            t_controle = dr["t_controle"].ToString().Trim();
            t_validado = dr["t_validado"].ToString().Trim();
            t_transname = dr["t_transname"].ToString().Trim();
            t_dttrans = dr["t_dttrans"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["t_dttrans"]);
            t_idpos = dr["t_idpos"].ToString().Trim();
            t_emissor = dr["t_emissor"].ToString().Trim();


        }
    }
}
