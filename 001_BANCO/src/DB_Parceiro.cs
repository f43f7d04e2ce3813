/*
 * Reads and writes rows of the parceiro table in PostgreSQL through Npgsql, with one static method
 * per operation. Every method passes the given connection text to DB_Funcoes.DesmontaConexao,
 * rebuilds the inherited CONEXAO with montaDAO, and stores a new connection in the shared static
 * Conn. Its finally block closes that connection if it is open. Failures go to
 * DB_Funcoes.gravaErro and are then reported through the return value, never thrown: writes return
 * "OK" or the exception text, reads return null, and buscaCod returns 0.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace BANCO
{
    public class DB_Parceiro : Conexao
    {
        /// <summary>
        /// Static, so all methods of this class share it; each call assigns a new connection here,
        /// and its finally block closes whatever this property holds at that moment.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        // GRAVAR NOVOS DADOS
        public static String gravaParceiro(CL_Parceiro objParceiro, string con)
        {

            // Same setup as in every method here: the connection text goes to DesmontaConexao
            // first, then montaDAO rebuilds CONEXAO, and only then is the connection created from
            // it.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {

                Conn.Open();

                // p_id is left out of the column list, so objParceiro.p_id is not written by the
                // insert.
                NpgsqlCommand objcmd = new NpgsqlCommand("INSERT INTO parceiro(p_nome, p_cida, p_logo, p_ativo, p_link, p_obs, p_ordem) VALUES (@p_nome, @p_cida, @p_logo, @p_ativo, @p_link, @p_obs, @p_ordem)", Conn);
                objcmd.Parameters.AddWithValue("p_nome", objParceiro.p_nome);
                objcmd.Parameters.AddWithValue("p_cida", objParceiro.p_cida);
                objcmd.Parameters.AddWithValue("p_logo", objParceiro.p_logo);
                objcmd.Parameters.AddWithValue("p_ativo", objParceiro.p_ativo);
                objcmd.Parameters.AddWithValue("p_link", objParceiro.p_link);
                objcmd.Parameters.AddWithValue("p_obs", objParceiro.p_obs);
                objcmd.Parameters.AddWithValue("p_ordem", objParceiro.p_ordem);

                //servidor
                objcmd.ExecuteScalar();
                // Success is signalled by the literal "OK"; any other return value is an
                // exception's text.
                return "OK";



            }
            catch (Exception erro)
            {
                // The error is logged first, then its full ToString text (type, message and stack
                // trace) becomes the method's result.
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                // The state check keeps Close from running when Open itself failed and the
                // connection never opened.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }


        public static String alteraParceiro(CL_Parceiro objParceiro, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {

                Conn.Open();


                // Rewrites every column except p_id, which only selects the row; a p_id matching
                // no row changes nothing, and the method still returns "OK".
                NpgsqlCommand objcmd = new NpgsqlCommand("UPDATE parceiro SET p_nome=@p_nome, p_cida=@p_cida, p_logo=@p_logo, p_ativo=@p_ativo, p_link=@p_link, p_obs=@p_obs, p_ordem=@p_ordem WHERE p_id=@p_id", Conn);

                objcmd.Parameters.AddWithValue("p_nome", objParceiro.p_nome);
                objcmd.Parameters.AddWithValue("p_cida", objParceiro.p_cida);
                objcmd.Parameters.AddWithValue("p_logo", objParceiro.p_logo);
                objcmd.Parameters.AddWithValue("p_ativo", objParceiro.p_ativo);
                objcmd.Parameters.AddWithValue("p_link", objParceiro.p_link);
                // Parameters are matched by name, so adding p_id between the other columns does
                // not change which value goes where.
                objcmd.Parameters.AddWithValue("p_id", objParceiro.p_id);
                objcmd.Parameters.AddWithValue("p_obs", objParceiro.p_obs);
                objcmd.Parameters.AddWithValue("p_ordem", objParceiro.p_ordem);

                //servidor
                objcmd.ExecuteScalar();
                return "OK";



            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        public static String excluiParceiro(CL_Parceiro objParceiro, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {

                Conn.Open();

                // Deletes by p_id alone, and no other field of objParceiro is read; an id with no
                // row still yields "OK".
                NpgsqlCommand objcmd = new NpgsqlCommand("DELETE FROM parceiro WHERE p_id=@p_id", Conn);
                objcmd.Parameters.AddWithValue("p_id", objParceiro.p_id);

                //servidor
                objcmd.ExecuteScalar();
                return "OK";



            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        public static List<CL_Parceiro> listar(string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Rows come back in ascending p_id order, and the list keeps that order.
            string strSql = "SELECT * FROM parceiro ORDER BY p_id";
            List<CL_Parceiro> Lista = new List<CL_Parceiro>();
            NpgsqlCommand objCmd = new NpgsqlCommand(strSql, Conn);

            try
            {

                Conn.Open();

                NpgsqlDataReader objDR = objCmd.ExecuteReader(CommandBehavior.Default);

                // With no rows the method returns the empty list, not null; null comes only from
                // the catch, so an empty result and a failed query can be told apart.
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        // Each Read advances one row, and one CL_Parceiro is built from the
                        // reader's current row.
                        Lista.Add(new CL_Parceiro(objDR));
                    }

                    objDR.Close();
                    return Lista;
                }

                else
                {
                    return Lista;

                }




            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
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
        /// Predicts the next p_id as the highest existing one plus one: with ids 3, 7 and 41 it
        /// returns 42, with an empty table it returns 1, and on any error it returns 0. The value
        /// comes only from the current rows; nothing is reserved or inserted.
        /// </summary>
        public static Int32 buscaCod(string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT p_id FROM parceiro ORDER BY p_id DESC LIMIT 1", Conn);


            try
            {
                Conn.Open();


                NpgsqlDataReader DR = cmd.ExecuteReader(CommandBehavior.Default);
                if (DR.HasRows)
                {
                    if (DR.Read())
                    {
                        // Convert.ToInt32 takes the column value as the reader returns it, and the
                        // +1 turns the current maximum into the next id.
                        return Convert.ToInt32(DR["p_id"]) + 1;
                    }
                    else
                    {
                        // A reader that reports rows but fails to Read is answered with 0, the
                        // same value as an error.
                        return 0;
                    }
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return 0;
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
        /// Loads one partner by p_id and returns null both when no row has that id and when the
        /// query fails; only the failure is logged.
        /// </summary>
        public static CL_Parceiro buscaParceiro(int id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM parceiro WHERE p_id=@id", Conn);
            cmd.Parameters.AddWithValue("id", id);


            try
            {
                Conn.Open();


                NpgsqlDataReader DR = cmd.ExecuteReader(CommandBehavior.Default);
                if (DR.HasRows)
                {
                    if (DR.Read())
                    {
                        // Only the first matching row is read and turned into an object.
                        return new CL_Parceiro(DR);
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
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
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
