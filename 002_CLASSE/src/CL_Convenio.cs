using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// A salesperson/agent (convenio table). con_codnome is the "code - name" text the screens show.
    /// </summary>
    public class CL_Convenio
    {
        public int con_cod { get; set; }
        public string con_nome { get; set; }
        public double con_comis { get; set; }
        public string con_codnome { get; set; }

        public CL_Convenio()
        {
        }

        public CL_Convenio(NpgsqlDataReader dr)
        {
            con_cod = dr["con_cod"] is DBNull ? 0 : Convert.ToInt32(dr["con_cod"]);
            con_nome = dr["con_nome"].ToString().Trim();
            con_comis = dr["con_comis"] is DBNull ? 0 : Convert.ToDouble(dr["con_comis"]);
            con_codnome = con_cod.ToString() + " - " + con_nome;
        }
    }
}
