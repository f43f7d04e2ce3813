/*
 * Builds a record from one row and embeds a CL_DemoCcusto made from the same row, copying that
 * object's d_nome into c_demonome.
 */
using System;

namespace CLASSE
{
    public class CL_Centrocustos
    {
        public int c_id { get; set; }
        public string c_nome { get; set; }
        public int c_dre { get; set; }
        public string c_demonome { get; set; }
        public CL_DemoCcusto DRE { get; set; }
        /// <summary>
        /// Typed as object, but the reader constructor always stores a trimmed string in it, an
        /// empty one for NULL.
        /// </summary>
        public object c_despesa { get; set; }
        
        public CL_Centrocustos(Npgsql.NpgsqlDataReader dr)
        {
            // Created first because c_demonome is copied from it at the end.
            DRE = new CL_DemoCcusto(dr);
            c_nome = dr["c_nome"].ToString().Trim();
            c_id = dr["c_id"] is DBNull ? 0 : Convert.ToInt32(dr["c_id"]);
            c_dre = dr["c_dre"] is DBNull ? 0 : Convert.ToInt32(dr["c_dre"]);
            c_despesa = dr["c_despesa"].ToString().Trim();
            c_demonome = DRE.d_nome;
        }

        public CL_Centrocustos()
        {
        }
    }
}
