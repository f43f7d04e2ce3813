/*
 * Reads the culturas_siga table, either one row by its integer cul_cod or all rows sorted by
 * cul_descri. Both methods pass con to DB_Funcoes.DesmontaConexao, rebuild the shared
 * Conexao.CONEXAO through montaDAO, open a new connection held in the static Conn and close it in
 * finally. Caught errors are logged through DB_Funcoes.gravaErro and turned into null.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using CLASSE;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_CulturasSIGA : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the culture whose code is cul_cod, or null when no row matches or an error is
        /// caught.
        /// </summary>
        public static CL_CulturasSIGA buscaCultura(int cul_cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM culturas_siga WHERE cul_cod=@cul_cod", Conn);
            Cmd.Parameters.AddWithValue("cul_cod", cul_cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader reader = Cmd.ExecuteReader(CommandBehavior.Default);
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return new CL_CulturasSIGA(reader);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception MsgErro)
            {
                DB_Funcoes.gravaErro(MsgErro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns every culture ordered by cul_descri. An empty table gives an empty list and a
        /// caught error gives null, so callers can tell the two apart.
        /// </summary>
        public static List<CL_CulturasSIGA> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string strSQL = "SELECT * FROM culturas_siga ORDER BY cul_descri";
            List<CL_CulturasSIGA> LISTA = new List<CL_CulturasSIGA>();
            NpgsqlCommand Cmd = new NpgsqlCommand(strSQL, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader reader = Cmd.ExecuteReader(CommandBehavior.Default);
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        LISTA.Add(new CL_CulturasSIGA(reader));
                    }
                    // The reader is closed before returning, which leaves only the connection for
                    // the finally block to close.
                    reader.Close();
                    return LISTA;
                }
                else
                {
                    return LISTA;
                }
            }
            catch (Exception MsgErro)
            {
                DB_Funcoes.gravaErro(MsgErro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
