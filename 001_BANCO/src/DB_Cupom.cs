/*
 * Reads and writes coupon rows in the PostgreSQL cupom table: a full listing, lookup by coupon
 * text or by c_id, the next id after the highest one, and insert, update and delete. Every method
 * first calls DB_Funcoes.DesmontaConexao with con, then replaces the inherited static CONEXAO with
 * montaDAO's result and builds a new connection from it into the static Conn that all methods
 * share. Each method then opens Conn, runs one parameterized command, builds CL_Cupom objects from
 * the reader, and closes Conn in finally. Failures are logged through DB_Funcoes.gravaErro and
 * reported only by the return value: null from the readers, 0 from buscaCod, and the exception
 * text instead of "OK" from the writes.
 */
using System;
using Npgsql;
using System.Data;
using CLASSE;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_Cupom : Conexao
    {
        /// <summary>
        /// Every method of the class uses this property. Each call replaces it with a new
        /// connection before using it, and each finally block closes whatever it holds if it is
        /// open.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }


        //TRAZ OS CUPONS CADASTRADOS
        public static List<CL_Cupom> listar(string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // SELECT * hands every column to the CL_Cupom reader constructor, and rows come back
            // sorted by their description text.
            string sql = "SELECT * FROM cupom ORDER BY c_descricao";
            
            List<CL_Cupom> Lista = new List<CL_Cupom>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader resu = cmd.ExecuteReader();
                // When there are no rows the same list is returned with nothing added, so an empty
                // table gives an empty list, not null.
                if (resu.HasRows)
                {
                    while (resu.Read())
                    {
                        Lista.Add(new CL_Cupom(resu));
                    }
                    resu.Close();

                    return Lista;
                }
                else
                    return Lista;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // A caller can tell a failed query from an empty table only by this null.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        }

        //busca cupom baseado nos parametros dados cupom
        public static CL_Cupom buscaCupom(string cupom, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // This overload matches on the coupon text c_cupom, not on c_id. The int overload
            // further down looks up by id.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM cupom WHERE c_cupom=@c_cupom", Conn);
            cmd.Parameters.AddWithValue("c_cupom", cupom);

            try
            {
                Conn.Open();
                NpgsqlDataReader resu = cmd.ExecuteReader();
                if (resu.HasRows)
                {
                    // Only the first matching row is read. If several rows share the same c_cupom,
                    // which one comes first is not fixed, because the query has no ORDER BY.
                    if (resu.Read())
                    {
                        return new CL_Cupom(resu);
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        } //fim busca cupom


        //retorna código do cupom baseado no ultimo lancado
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The method takes the highest c_id and adds one. With ids 3, 7 and 41 stored, the
            // result is 42, and an empty table gives 1. An exception gives 0, and so does a reader
            // that reports rows but then reads none.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT c_id FROM cupom ORDER BY c_id DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader resu = cmd.ExecuteReader();
                if (resu.HasRows)
                {
                    if (resu.Read())
                    {
                        return Convert.ToInt32(resu["c_id"]) + 1;
                    }
                    else
                        return 0;
                }
                else
                    return 1;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        //fim pto. busca codigo


        //busca cupom baseado nos parametros dados cod
        public static CL_Cupom buscaCupom(int c_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // This is the lookup by numeric key. The int is bound directly as the c_id parameter.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM cupom WHERE c_id=@c_id", Conn);
            cmd.Parameters.AddWithValue("c_id", c_id);

            try
            {
                Conn.Open();
                NpgsqlDataReader resu = cmd.ExecuteReader();
                if (resu.HasRows)
                {
                    if (resu.Read())
                    {
                        return new CL_Cupom(resu);
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        } //fim busca cupom


        //metodo para gravar
        public static string cadastraCupom(CL_Cupom gravaCupom, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string msg = "";
            try
            {
                Conn.Open();

                // c_id is not in the column list, so its value is left to the database. buscaCod
                // only computes the number after the highest stored id.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO cupom(c_descricao, c_cupom, c_tipo, c_valor,"
                    + " c_inicio, c_expira, c_vlrmin, c_vlrmax, c_limiteuso, c_limitecli) "
                    + " VALUES(@c_descricao, @c_cupom, @c_tipo, @c_valor,"
                    + " @c_inicio, @c_expira, @c_vlrmin, @c_vlrmax, @c_limiteuso, @c_limitecli)", Conn);

                //PREENCHE OS COMPONENTES DA CLASSE 
                cmd.Parameters.AddWithValue("c_descricao", gravaCupom.c_descricao);
                cmd.Parameters.AddWithValue("c_cupom", gravaCupom.c_cupom);
                cmd.Parameters.AddWithValue("c_tipo", gravaCupom.c_tipo);
                cmd.Parameters.AddWithValue("c_valor", gravaCupom.c_valor);
                cmd.Parameters.AddWithValue("c_inicio", gravaCupom.c_inicio);
                cmd.Parameters.AddWithValue("c_expira", gravaCupom.c_expira);
                cmd.Parameters.AddWithValue("c_vlrmin", gravaCupom.c_vlrmin);
                cmd.Parameters.AddWithValue("c_vlrmax", gravaCupom.c_vlrmax);
                cmd.Parameters.AddWithValue("c_limiteuso", gravaCupom.c_limiteuso);
                cmd.Parameters.AddWithValue("c_limitecli", gravaCupom.c_limitecli);

                //executa a query
                cmd.ExecuteScalar();

                // ExecuteScalar runs the INSERT and its result is discarded. Reaching this line
                // only means no exception was raised, and that is all "OK" reports.
                msg = "OK";

            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // The full exception text, including its stack trace, becomes the return value, so
                // callers have to compare against "OK" to detect success.
                msg = erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

            return msg;
        }
        //fim ptoconec



        //metodo para alterar *******
        public static string alteraCupom(CL_Cupom gravaCupom, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string msg = "";
            try
            {
                Conn.Open();

                // Every column except c_id is overwritten from gravaCupom, so fields left unset on
                // the object are written as they are. c_id only selects the row.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE cupom "+
                    "SET c_descricao=@c_descricao, c_cupom=@c_cupom, c_tipo=@c_tipo, c_valor=@c_valor, "
                    + "c_inicio=@c_inicio,c_expira=@c_expira, c_vlrmin=@c_vlrmin, c_vlrmax=@c_vlrmax, c_limiteuso=@c_limiteuso, c_limitecli=@c_limitecli "
                    + "WHERE c_id=@c_id", Conn);

                //PREENCHE OS COMPONENTES DA CLASSE 
                cmd.Parameters.AddWithValue("c_id", gravaCupom.c_id);
                // Parameters are bound by name, so adding c_id first, although it comes last in
                // the SQL, changes nothing.
                cmd.Parameters.AddWithValue("c_descricao", gravaCupom.c_descricao);
                cmd.Parameters.AddWithValue("c_cupom", gravaCupom.c_cupom);
                cmd.Parameters.AddWithValue("c_tipo", gravaCupom.c_tipo);
                cmd.Parameters.AddWithValue("c_valor", gravaCupom.c_valor);
                cmd.Parameters.AddWithValue("c_inicio", gravaCupom.c_inicio);
                cmd.Parameters.AddWithValue("c_expira", gravaCupom.c_expira);
                cmd.Parameters.AddWithValue("c_vlrmin", gravaCupom.c_vlrmin);
                cmd.Parameters.AddWithValue("c_vlrmax", gravaCupom.c_vlrmax);
                cmd.Parameters.AddWithValue("c_limiteuso", gravaCupom.c_limiteuso);
                cmd.Parameters.AddWithValue("c_limitecli", gravaCupom.c_limitecli);

                //executa a query
                cmd.ExecuteScalar();

                // An UPDATE that matches no row raises no error, so an unknown c_id still returns
                // "OK".
                msg = "OK";

            }//fim do try
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                msg = erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

            return msg;
        }
        //fim do pto. altera


        //metodo para excluir cupom *******
        public static string excluiCupom(CL_Cupom gravaCupom, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string msg = "";
            try
            {
                Conn.Open();

                // Only gravaCupom.c_id is read here; the other fields of the object play no part.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM cupom WHERE c_id=@c_id", Conn);

                //PREENCHE OS COMPONENTES DA CLASSE 
                cmd.Parameters.AddWithValue("c_id", gravaCupom.c_id);

                //executa a query
                cmd.ExecuteScalar();

                // As with the update, a c_id that does not exist deletes nothing and still returns
                // "OK".
                msg = "OK";

            }//fim do try
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                msg = erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

            return msg;
        }//fim do pto.excluir

    }
    //fim d classe
}
