/*
 * Maps one database row into an object of integer codes and free text. Unlike the other mappers,
 * this one does not trim its text columns, so padding from fixed-width columns is kept, while NULL
 * text still becomes an empty string. Two properties do not follow the usual column-to-property
 * pattern, as noted below.
 */
namespace CLASSE
{
    using Npgsql;
    using System;
    using System.Data.Common;
    using System.Runtime.CompilerServices;

    public class CL_Teccultura
    {
        public CL_Teccultura()
        {
        }

        public CL_Teccultura(NpgsqlDataReader dr)
        {
            this.cl_codigo = (dr["cl_codigo"] is DBNull) ? 0 : Convert.ToInt32(dr["cl_codigo"]);
            this.cl_prod = dr["cl_prod"].ToString();
            this.cl_ngrupo = (dr["cl_ngrupo"] is DBNull) ? 0 : Convert.ToInt32(dr["cl_ngrupo"]);
            this.cl_nsgrup = (dr["cl_nsgrup"] is DBNull) ? 0 : Convert.ToInt32(dr["cl_nsgrup"]);
            this.cl_nome = dr["cl_nome"].ToString();
            this.cl_cultura = dr["cl_cultura"].ToString();
            this.cl_dosagem = dr["cl_dosagem"].ToString();
            this.cl_carenci = dr["cl_carenci"].ToString();
            this.cl_epoca = dr["cl_epoca"].ToString();
            this.cl_diag = dr["cl_diag"].ToString();
            this.tec_dessiga = dr["tec_dessiga"].ToString();
            this.tec_diagsig = (dr["tec_diagsig"] is DBNull) ? 0 : Convert.ToInt32(dr["tec_diagsig"]);
            // cl_unidsig is filled from the column tec_unidsig, not from a column named
            // cl_unidsig, so the query must return that name.
            this.cl_unidsig = (dr["tec_unidsig"] is DBNull) ? 0 : Convert.ToInt32(dr["tec_unidsig"]);
            this.cl_codsiga = (dr["cl_codsiga"] is DBNull) ? 0 : Convert.ToInt32(dr["cl_codsiga"]);
            this.cl_diagsig = (dr["cl_diagsig"] is DBNull) ? 0 : Convert.ToInt32(dr["cl_diagsig"]);
        }

        public string cl_carenci { get; set; }

        public int cl_codigo { get; set; }

        public int cl_codsiga { get; set; }

        public string cl_cultura { get; set; }

        /// <summary>
        /// The reader constructor does not set cl_descarea, so it stays null unless a caller
        /// assigns it.
        /// </summary>
        public string cl_descarea { get; set; }

        public int cl_diagsig { get; set; }

        public string cl_diag { get; set; }

        public string cl_dosagem { get; set; }

        public string cl_epoca { get; set; }

        public string cl_nome { get; set; }

        public int cl_ngrupo { get; set; }

        public int cl_nsgrup { get; set; }

        public string cl_prod { get; set; }

        public int cl_unidsig { get; set; }

        /// <summary>
        /// tec_dessiga is private, so the value read into it can be reached only from inside this
        /// class.
        /// </summary>
        private string tec_dessiga { get; set; }

        public int tec_diagsig { get; set; }
    }
}
