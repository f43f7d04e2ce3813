/*
 * Loads the movement rows of one stage within one fabrication, optionally narrowed by the ready
 * flag. For each CL_FabricEtapaMov it also fills in the product name and operator name taken from
 * the joined est and mecanico tables.
 */
using System;
using Npgsql;
using System.Collections.Generic;
using CLASSE;

namespace BANCO
{
     public class DB_FabricEtapaMov : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }
        public static List<CL_FabricEtapaMov> buscaMovimentoEtapa(int e_id, int fb_cod, string pronto, string con) {
            try {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                var query = ("SELECT * FROM fabric_etapamov LEFT JOIN balanca ON b_id=em_balanca" +
                    " LEFT JOIN est ON em_estcod=est_cod LEFT JOIN mecanico ON em_mecanico=mec_cod" +
                    " WHERE em_etapa=@etapa AND em_fabric=@fabric");
                // pronto "S" or "N" adds a filter on em_pronto. Any other value, including null,
                // keeps both ready and not-ready rows.
                if (pronto == "S") { query += " AND em_pronto='S'"; }
                else if (pronto == "N") { query += " AND em_pronto='N'"; }
                query += (" ORDER BY em_id");
                var listaFabric = new List<CL_FabricEtapaMov>();
                var cmd = new NpgsqlCommand(query, Conn);
                cmd.Parameters.AddWithValue("etapa", e_id);
                cmd.Parameters.AddWithValue("fabric", fb_cod);
                Conn.Open();
                var rd = cmd.ExecuteReader();
                if (rd.HasRows) {
                    while (rd.Read()) {
                        // The LEFT JOINs leave est_nome or mec_nome as DBNull when no product or
                        // mechanic matches. DBNull.ToString() gives "", so the name ends up empty
                        // rather than raising an error. The initializer runs after the constructor
                        // and replaces any value it set for these two fields.
                        listaFabric.Add(new CL_FabricEtapaMov(rd) { em_estnome = rd["est_nome"].ToString().Trim(), em_operador = rd["mec_nome"].ToString().Trim() });
                    }
                    rd.Close();
                    return listaFabric;
                }
                return listaFabric ;
            } catch (Exception ex) {
                // Failures return null and are not logged, so callers have to tell null apart from
                // an empty list.
                return null;
            } finally {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
    }
}
