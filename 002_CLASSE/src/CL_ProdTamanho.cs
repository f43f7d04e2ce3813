/*
 * Maps one reader row of p_id, p_nome, p_sigla and p_idplug, with a null id read as 0 and null
 * text as "". CL_ProdGradeQtde builds one from its own row and uses p_nome.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_ProdTamanho
    {
        public int p_id { get; set; }
        public string p_nome { get; set; }
        public string p_sigla { get; set; }
        public string p_idplug { get; set; }

        public CL_ProdTamanho()
        {
        }

        public CL_ProdTamanho(Npgsql.NpgsqlDataReader dr)
        {

            this.p_id = dr["p_id"] is DBNull ? 0 : Convert.ToInt32(dr["p_id"]);
            this.p_nome = dr["p_nome"].ToString().Trim();
            this.p_sigla = dr["p_sigla"].ToString().Trim();
            this.p_idplug = dr["p_idplug"].ToString().Trim();

        }
    }
}
