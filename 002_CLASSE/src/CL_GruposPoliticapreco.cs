/*
 * Links g_grupo and g_sgrupo to a price policy with a discount, and embeds a CL_PoliticaVendas
 * built from the same row. The reader constructor creates the policy first, then copies its p_nome
 * into g_descpolitica, so the row must carry the policy's columns as well as the g_ ones.
 */
namespace CLASSE
{
    using System;
    using System.Windows.Forms;
    using Npgsql;

    public class CL_GruposPoliticapreco
    {
        public int g_id { get; set; }
        public int g_grupo { get; set; }
        public int g_sgrupo { get; set; }
        public int g_politica { get; set; }
        public double g_desconto { get; set; }
        public String g_descpolitica { get; set; }

        /// <summary>
        /// Instancia da CL_PoliticaVendas.
        /// </summary>
        public CL_PoliticaVendas Politica { get; set; }

        /// <summary>
        /// Construtor simples
        /// </summary>
        public CL_GruposPoliticapreco() { }

        /// <summary>
        /// Construtor que aceita NpgsqlDataReader
        /// </summary>
        /// <param name="dr">Tipo NpgsqlDataReader.</param>
        public CL_GruposPoliticapreco(NpgsqlDataReader dr)
        {
            // This must come before the final assignment, which reads Politica.p_nome.
            Politica = new CL_PoliticaVendas(dr);
            g_id = dr["g_id"] is DBNull ? 0 : Convert.ToInt32(dr["g_id"]);
            g_grupo = dr["g_grupo"] is DBNull ? 0 : Convert.ToInt32(dr["g_grupo"]);
            g_sgrupo = dr["g_sgrupo"] is DBNull ? 0 : Convert.ToInt32(dr["g_sgrupo"]);
            g_politica = dr["g_politica"] is DBNull ? 0 : Convert.ToInt32(dr["g_politica"]);
            g_desconto = dr["g_desconto"] is DBNull ? 0 : Convert.ToDouble(dr["g_desconto"]);
            g_descpolitica = Politica.p_nome;
        }
    }
}
