using System;
using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// Maps one row of siga_uniOrg, with the code and description of an organisational unit.
    /// </summary>
    public class CL_UnidadeSiga
    {
        //Mapenado dados SIGA
        // Codigo e Descrição da Unidade
        /*create table siga_uniOrg(
            uns_id int,
            uns_cod int,
            uns_descri varchar(50)
        );*/

        public int uns_id { get; set; }
        /// <summary>
        /// A NULL id or code loads as 0, so a real 0 cannot be told apart from a missing value.
        /// </summary>
        public int uns_cod { get; set; }
        public string uns_descri { get; set; }

        //Mapenado Dados Siga
        public CL_UnidadeSiga(NpgsqlDataReader dr)
        {
            uns_id = dr["uns_id"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["uns_id"]);
            uns_cod = dr["uns_cod"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["uns_cod"]);
            // A NULL description becomes an empty string, never null.
            uns_descri = dr["uns_descri"].ToString().Trim();
        }

        public CL_UnidadeSiga()
        {
        }

    }
}
