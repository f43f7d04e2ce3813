/*
 * Stores the part_bens rows that belong to a client, keyed by b_clicod: predicting the next b_id,
 * listing one client's rows, and inserting, updating or deleting a single row. Each method
 * rebuilds the inherited CONEXAO from the given text via DB_Funcoes.DesmontaConexao and montaDAO,
 * puts a new connection in the shared static Conn, and closes it in finally if it is open. Errors
 * are logged with DB_Funcoes.gravaErro rather than thrown: writes return "OK" or the exception
 * text, the list returns null and buscaCodigo returns 0.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace BANCO
{
    public class DB_PartBens : Conexao
    {
        /// <summary>
        /// Static and shared by every method here; each call replaces it with the connection it is
        /// about to use.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the highest b_id plus one across all clients, so ids up to 58 give 59; an empty
        /// table gives 1 and an error gives 0. The whole table is considered, not one client's
        /// rows.
        /// </summary>
        public static Int32 buscaCodigo(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT b_id FROM part_bens ORDER BY b_id DESC LIMIT 1", Conn);


            try
            {
                Conn.Open();


                NpgsqlDataReader DR = cmd.ExecuteReader(CommandBehavior.Default);
                if (DR.HasRows)
                {
                    if (DR.Read())
                    {
                        // Convert.ToInt32 takes the column value as the reader returns it before
                        // one is added.
                        return Convert.ToInt32(DR["b_id"]) + 1;
                    }
                    else
                    {
                        // A reader that reports rows but fails to Read gives 0, the same value as
                        // an error.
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
        /// p_clicod is bound to the b_clicod parameter, so only that client's rows come back,
        /// ordered by b_id.
        /// </summary>
        public static List<CL_PartBens> listar(int p_clicod, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string strSql = "SELECT * FROM part_bens WHERE b_clicod=@b_clicod ORDER BY b_id";
            List<CL_PartBens> Lista = new List<CL_PartBens>();
            NpgsqlCommand objCmd = new NpgsqlCommand(strSql, Conn);
            objCmd.Parameters.AddWithValue("b_clicod", p_clicod);

            try
            {

                Conn.Open();

                NpgsqlDataReader objDR = objCmd.ExecuteReader(CommandBehavior.Default);

                // No rows gives an empty list, not null; null means the query threw and the error
                // was logged.
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        Lista.Add(new CL_PartBens(objDR));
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
        /// b_id is not in the column list, so the object's b_id is not written by the insert.
        /// </summary>
        public static String cadastraBem(CL_PartBens objPartBens, string con)
        {


            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();


                // The first piece ends without a space, giving "part_bens(b_descricao, ...";
                // PostgreSQL accepts the column list directly after the table name.
                NpgsqlCommand objcmd = new NpgsqlCommand("INSERT INTO part_bens" +
                        "(b_descricao, b_matricula, b_clicod, b_cidade, b_uf, b_tipo, b_ende) " +
                        "VALUES(@b_descricao, @b_matricula, @b_clicod, @b_cidade, @b_uf, @b_tipo, @b_ende)", Conn);

                objcmd.Parameters.AddWithValue("b_descricao", objPartBens.b_descricao);
                objcmd.Parameters.AddWithValue("b_matricula", objPartBens.b_matricula);
                objcmd.Parameters.AddWithValue("b_clicod", objPartBens.b_clicod);
                objcmd.Parameters.AddWithValue("b_cidade", objPartBens.b_cidade);
                objcmd.Parameters.AddWithValue("b_uf", objPartBens.b_uf);
                objcmd.Parameters.AddWithValue("b_tipo", objPartBens.b_tipo);
                objcmd.Parameters.AddWithValue("b_ende", objPartBens.b_ende);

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
        /// Overwrites all seven data columns of the row chosen by b_id, including b_clicod, so an
        /// edit can move a row to another client.
        /// </summary>
        public static String alteraBem(CL_PartBens objPartBens, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {

                Conn.Open();

                NpgsqlCommand objcmd = new NpgsqlCommand("UPDATE part_bens SET " +
                        "b_descricao=@b_descricao, b_matricula=@b_matricula, b_clicod=@b_clicod, b_cidade=@b_cidade, b_uf=@b_uf, b_tipo=@b_tipo, b_ende=@b_ende " +
                        "WHERE b_id=@b_id", Conn);

                objcmd.Parameters.AddWithValue("b_descricao", objPartBens.b_descricao);
                objcmd.Parameters.AddWithValue("b_matricula", objPartBens.b_matricula);
                objcmd.Parameters.AddWithValue("b_clicod", objPartBens.b_clicod);
                // Parameters bind by name, so adding b_id in the middle of the list does not
                // change which value goes where.
                objcmd.Parameters.AddWithValue("b_id", objPartBens.b_id);
                objcmd.Parameters.AddWithValue("b_cidade", objPartBens.b_cidade);
                objcmd.Parameters.AddWithValue("b_uf", objPartBens.b_uf);
                objcmd.Parameters.AddWithValue("b_tipo", objPartBens.b_tipo);
                objcmd.Parameters.AddWithValue("b_ende", objPartBens.b_ende);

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

        /// <summary>
        /// Only b_id is read from the object; a b_id with no row deletes nothing and still returns
        /// "OK".
        /// </summary>
        public static String excluiBem(CL_PartBens objPartBens, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {

                Conn.Open();

                NpgsqlCommand objcmd = new NpgsqlCommand("DELETE FROM part_bens WHERE b_id=@b_id", Conn);
                objcmd.Parameters.AddWithValue("b_id", objPartBens.b_id);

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
                // Close runs only if Open succeeded; a connection that never opened is left as it
                // is.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }



    }
}
