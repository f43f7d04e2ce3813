/*
 * Handles the part_autorizacompra rows tied to one client: listing them by a_cliente, inserting
 * one, deleting one by a_id, and predicting the next a_id. Each method sends the connection text
 * through DB_Funcoes.DesmontaConexao and montaDAO into the inherited CONEXAO and places a new
 * connection in the shared static Conn. Errors are logged with DB_Funcoes.gravaErro and become
 * return values: "OK" or the exception text for writes, null for the list and 0 for the code
 * lookup.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace BANCO
{
    public class DB_PartAutorizacompra : Conexao
    {
        /// <summary>
        /// Shared by all four methods; each call assigns its own new connection here before opening
        /// it.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }


        /// <summary>
        /// Returns the client's entries sorted by a_nome: an empty list when the client has none,
        /// and null only when the query throws.
        /// </summary>
        public static List<CL_PartAutorizacompra> listar(int codigo, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The filter on a_cliente uses the codigo argument, so only one client's entries are
            // read.
            string strSql = "SELECT * FROM part_autorizacompra where a_cliente=@codigo order by a_nome";
            List<CL_PartAutorizacompra> Lista = new List<CL_PartAutorizacompra>();
            CL_PartAutorizacompra objPartAutorizacompra = null;
            NpgsqlCommand objCmd = new NpgsqlCommand(strSql, Conn);
            objCmd.Parameters.AddWithValue("codigo", codigo);
            try
            {



                Conn.Open();

                NpgsqlDataReader objDR = objCmd.ExecuteReader(CommandBehavior.Default);

                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        // A new object is created for every row; the variable name is reused, but
                        // each list element is its own instance.
                        objPartAutorizacompra = new CL_PartAutorizacompra(objDR);
                        Lista.Add(objPartAutorizacompra);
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
        /// Deletes one entry by a_id only; no other field of the object is read.
        /// </summary>
        public static String excluiPartAutorizacompra(CL_PartAutorizacompra objPartAutorizacompra, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand objcmd = new NpgsqlCommand("DELETE FROM part_autorizacompra WHERE a_id=@a_id", Conn);
            objcmd.Parameters.AddWithValue("a_id", objPartAutorizacompra.a_id);


            // Open is called before the try, so a failure to connect reaches the caller as an
            // exception. It is not logged by gravaErro or returned as text.
            Conn.Open();

            try
            {



                //servidor
                objcmd.ExecuteScalar();
                // An a_id with no matching row deletes nothing, and the method still returns "OK".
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


        /// <summary>
        /// a_data and a_dalbetor are stored exactly as set on the object. Nothing here fills them in.
        /// </summary>
        public static String cadPartAutorizacompra(CL_PartAutorizacompra objPartAutorizacompra, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {

                // The two string pieces are joined with no space before VALUES, which the closing
                // parenthesis keeps valid; a_id is not in the column list, so the object's a_id is
                // not written.
                NpgsqlCommand objcmd = new NpgsqlCommand("INSERT INTO part_autorizacompra (a_nome, a_cpf, a_obs, a_cliente, a_data, a_dalbetor)" +
                    "VALUES (@a_nome, @a_cpf, @a_obs, @a_cliente, @a_data, @a_dalbetor)", Conn);

                objcmd.Parameters.AddWithValue("a_nome", objPartAutorizacompra.a_nome);
                objcmd.Parameters.AddWithValue("a_cpf", objPartAutorizacompra.a_cpf);
                objcmd.Parameters.AddWithValue("a_obs", objPartAutorizacompra.a_obs);
                objcmd.Parameters.AddWithValue("a_cliente", objPartAutorizacompra.a_cliente);
                objcmd.Parameters.AddWithValue("a_data", objPartAutorizacompra.a_data);
                objcmd.Parameters.AddWithValue("a_dalbetor", objPartAutorizacompra.a_dalbetor);

                // The connection is opened only after the command and its parameters are built,
                // but still inside the try, so a connection failure here is logged and returned as
                // text.
                Conn.Open();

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

        /// <summary>
        /// Follows the same rule as the other code lookups: the highest a_id plus one, so a top id
        /// of 12 gives 13. An empty table gives 1, an error gives 0, and nothing is reserved.
        /// </summary>
        public static Int32 buscaCodigoPartAutorizacompra(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT a_id FROM part_autorizacompra ORDER BY a_id DESC limit 1", Conn);


            try
            {
                Conn.Open();


                NpgsqlDataReader DR = cmd.ExecuteReader(CommandBehavior.Default);
                if (DR.HasRows)
                {
                    if (DR.Read())
                    {
                        return Convert.ToInt32(DR["a_id"]) + 1;
                    }
                    else
                    {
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

    }
}
