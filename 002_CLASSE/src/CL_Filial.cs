/*
 * Holds one row of branch data: an integer f_codigo plus text columns f_nome, f_host, f_porta,
 * f_bd, f_senhadb, f_user and f_cgc. The reader constructor copies each column by name, turning a
 * null code into 0 and trimming every text value.
 */
namespace CLASSE
{
    using System;
    using System.Windows.Forms;
    using Npgsql;

    public class CL_Filial
    {
        public int f_codigo { get; set; }
        public String f_nome { get; set; }
        public String f_host { get; set; }
        public String f_porta { get; set; }
        public String f_bd { get; set; }
        public String f_senhadb { get; set; }
        public String f_user { get; set; }
        public String f_cgc { get; set; }

        /// <summary>
        /// Construtor simples
        /// </summary>
        public CL_Filial() { }

        /// <summary>
        /// Construtor que aceita NpgsqlDataReader
        /// </summary>
        /// <param name="dr">Tipo NpgsqlDataReader.</param>
        public CL_Filial(NpgsqlDataReader dr)
        {
            // Only the code is null-checked; the text columns need no check because
            // DBNull.ToString() yields an empty string, which Trim leaves empty.
            f_codigo = dr["f_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["f_codigo"]);
            f_nome = dr["f_nome"].ToString().Trim();
            f_host = dr["f_host"].ToString().Trim();
            f_porta = dr["f_porta"].ToString().Trim();
            f_bd = dr["f_bd"].ToString().Trim();
            f_senhadb = dr["f_senhadb"].ToString().Trim();
            f_user = dr["f_user"].ToString().Trim();
            f_cgc = dr["f_cgc"].ToString().Trim();
        }
    }
}
