/*
 * Maps one reader row to a link between a code and an additional id, building nested CL_Adicionais
 * and CL_Est objects from the same row and copying their names into flat fields.
 */
using System;
using Npgsql;
using HIRO;

namespace CLASSE
{
    public class CL_EstAdicionais
    {
        public int ea_id { get; set; }
        public string ea_estcod { get; set; }
        public int ea_adicional { get; set; }
        public CL_Adicionais adicional { get; set; }
        public CL_Est est { get; set; }
        public string ea_estnome { get; set; }
        public string ea_adicnome { get; set; }

        public CL_EstAdicionais()
        {
        }
        public CL_EstAdicionais(NpgsqlDataReader dr)
        {
            adicional = new CL_Adicionais(dr);
            est = new CL_Est(dr);
            ea_id = dr["ea_id"] is DBNull ? 0 : Convert.ToInt32(dr["ea_id"]);
            ea_estcod = dr["ea_estcod"].ToString().Trim();
            ea_adicional = dr["ea_adicional"] is DBNull ? 0 : Convert.ToInt32(dr["ea_adicional"]);
            // These copies read the nested objects, so they must stay after the two constructors
            // above.
            ea_estnome = est.est_nome;
            ea_adicnome = adicional.a_nome;
        }
    }
}
