/*
 * Maintains the particip_tipo table of participant types, keyed by t_cod and holding t_nome and
 * t_tpcobr, with list, delete, update, insert and lookup methods. Each call rebuilds the shared
 * Conexao.CONEXAO string from its con argument, opens its own NpgsqlConnection in the static Conn
 * and closes it in finally. Unlike the other tables in this namespace, t_cod is written explicitly
 * on insert, so callers choose the key, and this class has no next-code method. Failures are
 * logged through DB_Funcoes.gravaErro and reported as null or as exception text.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using CLASSE;

namespace BANCO
{
    public class DB_ParticipTipo : Conexao
    {

        /// <summary>
        /// Static and replaced on each call, so all methods of this class share it.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Returns every type ordered by t_cod. An empty table gives an empty list, and a logged
        /// failure gives null.
        /// </summary>
        public static List<CL_ParticipTipo> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            String query = "SELECT * FROM particip_tipo order by t_cod";
            List<CL_ParticipTipo> vLista = new List<CL_ParticipTipo>();
            // Reassigned on each pass of the loop, so each row becomes its own CL_ParticipTipo in
            // the list.
            CL_ParticipTipo vClienteEqp = null;

            NpgsqlCommand vComando = new NpgsqlCommand(query, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader vdr = vComando.ExecuteReader();
                if (vdr.HasRows == true)
                {
                    while (vdr.Read())
                    {
                        vClienteEqp = new CL_ParticipTipo(vdr);
                        vLista.Add(vClienteEqp);
                    }
                    vdr.Close();
                    return vLista;
                }
                else return vLista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//fim do lista

        /// <summary>
        /// Deletes the type whose t_cod equals objParticipTipo.t_cod and reports "OK" even when no
        /// row matched.
        /// </summary>
        public static String excluiParticipTipo(CL_ParticipTipo objParticipTipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand vComando = new NpgsqlCommand("DELETE FROM particip_tipo"
                + " WHERE t_cod=@t_cod", Conn);
            vComando.Parameters.AddWithValue("t_cod", objParticipTipo.t_cod);

            // Opened before the try, so a connection failure escapes as an exception instead of
            // being logged and returned as text, and the finally block does not run for it.
            Conn.Open();

            try
            {
                vComando.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//fim do excluiParticipTipo

        /// <summary>
        /// Updates t_nome and t_tpcobr of the row keyed by t_cod, so the key itself cannot be
        /// changed through this method. Open is inside the try here, so connection failures come
        /// back as text.
        /// </summary>
        public static String alteraParticipTipo(CL_ParticipTipo objParticipTipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                NpgsqlCommand vComando = new NpgsqlCommand("UPDATE particip_tipo SET t_nome=@t_nome, "
                    + "t_tpcobr=@t_tpcobr "
                    + "WHERE t_cod=@t_cod", Conn);
                
                vComando.Parameters.AddWithValue("t_cod", objParticipTipo.t_cod);
                vComando.Parameters.AddWithValue("t_nome", objParticipTipo.t_nome);
                vComando.Parameters.AddWithValue("t_tpcobr", objParticipTipo.t_tpcobr);

                Conn.Open();
                vComando.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//fim do alteraParticipTipo

        /// <summary>
        /// Inserts t_cod together with the two data columns, so the caller supplies the key. Any
        /// error from the database is logged and returned as text instead of thrown.
        /// </summary>
        public static String cadParticipTipo(CL_ParticipTipo objParticipTipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                NpgsqlCommand vComando = new NpgsqlCommand("INSERT INTO particip_tipo "
                    + "(t_cod, t_nome, t_tpcobr)"
                    + "VALUES "
                    + "(@t_cod, @t_nome, @t_tpcobr)",
                    Conn);

                vComando.Parameters.AddWithValue("t_cod", objParticipTipo.t_cod);
                vComando.Parameters.AddWithValue("t_nome", objParticipTipo.t_nome);
                vComando.Parameters.AddWithValue("t_tpcobr", objParticipTipo.t_tpcobr);

                Conn.Open();
                vComando.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//fim cadParticipTipo

        public static CL_ParticipTipo buscaParticipTipo(string tcod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand vComando = new NpgsqlCommand("SELECT * FROM particip_tipo "
                + "WHERE t_cod=@t_cod",
                Conn);
            vComando.Parameters.AddWithValue("t_cod", tcod);
            try
            {
                Conn.Open();
                NpgsqlDataReader vdr = vComando.ExecuteReader();
                if (vdr.HasRows == true)
                {
                    if (vdr.Read())
                    {
                        return new CL_ParticipTipo(vdr);
                    }
                    return null;
                }
                else return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//fim do buscaParticipTipo por CODIGO
    }//fim da classe
}//fim do objeto
