/*
 * Maps one reader row of c_id, c_nome, c_codigo and c_idplug, with a null id read as 0 and null
 * text as "". CL_ProdGradeQtde builds one of these from its own row to take c_nome.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_ProdCor
    {
        public int c_id { get; set; }
        public string c_nome { get; set; }
        public string c_codigo { get; set; }
        public string c_idplug { get; set; }

        public CL_ProdCor()
        {
        }

        public CL_ProdCor(Npgsql.NpgsqlDataReader dr)
        {

            this.c_id = dr["c_id"] is DBNull ? 0 : Convert.ToInt32(dr["c_id"]);
            this.c_nome = dr["c_nome"].ToString().Trim();
            this.c_codigo = dr["c_codigo"].ToString().Trim();
            this.c_idplug = dr["c_idplug"].ToString().Trim();
        }
    }
}
