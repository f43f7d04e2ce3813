/*
 * Reads every production stage row from fabric_etapa, ordered by e_ordem, and turns each row into
 * a CL_FabricEtapa.
 */
using System;
using Npgsql;
using System.Collections.Generic;
using CLASSE;

namespace BANCO
{
     public class DB_FabricEtapa : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// The connection string is CONEXAO after DesmontaConexao(con) and then montaDAO have run,
        /// and each call stores a new connection in the static Conn. An empty table gives an empty
        /// list. Any exception gives null and is not logged.
        /// </summary>
        public static List<CL_FabricEtapa> listarFabricEtapas(int fb_cod, string con) {
            try {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                var query = ("SELECT * FROM fabric_etapa ORDER BY e_ordem");
                var listaFabricEtapa = new List<CL_FabricEtapa>();
                var cmd = new NpgsqlCommand(query, Conn);
                Conn.Open();
                var rd = cmd.ExecuteReader();
                if (rd.HasRows) {
                    while (rd.Read()) {
                        listaFabricEtapa.Add(new CL_FabricEtapa(rd));
                    }
                    rd.Close();
                    return listaFabricEtapa;
                }
                return listaFabricEtapa ;
            } catch (Exception ex) {
                return null;
            } finally {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
    }
}
