/*
 * Reads and writes pet records in the animais table of a PostgreSQL database, and joins each read
 * with its owner row in particip and its breed row in racas. Every method runs the same steps: it
 * passes con to DB_Funcoes.DesmontaConexao, builds the inherited CONEXAO string through montaDAO,
 * and assigns a new NpgsqlConnection to the shared static Conn. It then runs parameterized SQL and
 * closes Conn in a finally block. Errors are logged with DB_Funcoes.gravaErro and reported through
 * the return value: null or 0 for queries, and the exception text for writes, which otherwise
 * return "OK". Inserting is the only multi-statement operation and runs inside one transaction.
 */
#region

using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;

#endregion

namespace BANCO
{
    public class DB_Animal : Conexao
    {

        /// <summary>
        /// Shared by every method of the class; each call replaces it with a new connection before
        /// opening it, and the finally block closes the connection Conn holds at that moment.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static CL_Animal buscaAnimal(int a_codigo, string con)
        {

            // DesmontaConexao receives con before montaDAO reads CONEXAO, so this order must be
            // kept for the connection string to reflect the caller's argument.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            const string sql = "SELECT * FROM animais LEFT JOIN particip ON a_propriet=p_cod LEFT JOIN racas ON a_racaid=r_id WHERE a_codigo=@a_codigo";

            var cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("a_codigo", a_codigo);

            try
            {
                Conn.Open();

                var dr = cmd.ExecuteReader();

                // Both an empty result and a failed Read give null, the same value returned after
                // an exception, so callers cannot tell a missing animal from an error.
                if (dr.HasRows)
                {

                    if (dr.Read())
                    {
                        var objAnimal = new CL_Animal(dr);
                        // The display label joins the trimmed pet name and the trimmed owner name,
                        // for example "Rex  " and "Owner " become "Rex / Owner"; this runs inside
                        // the try, so an exception here is logged and yields null.
                        objAnimal.a_pettutor = objAnimal.a_nome.Trim() + " / " + objAnimal.a_nomeprop.Trim();


                        return objAnimal;
                    }
                    return null;
                }
                return null;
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
        }

        public static List<CL_Animal> listarAnimais(DateTime dataI, DateTime dataF, int codAnimal, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);


            // The a_codigo >= 0 condition is a base clause so that optional filters can be
            // appended with AND; both registration-date bounds are inclusive.
            string sql = "SELECT * FROM animais LEFT JOIN particip ON a_propriet=p_cod LEFT JOIN racas ON a_racaid=r_id WHERE a_codigo >= 0 and a_datacadast >= @dataI and a_datacadast <= @dataF ";

            // A codAnimal of 0 means no filter on the animal code, so every animal registered in
            // the date range is returned.
            if (codAnimal != 0)
            {
                sql += " AND a_codigo = @codAnimal ";
            }

            sql += " ORDER BY a_datacadast DESC";


            var listaAnimais = new List<CL_Animal>();

            var cmd = new NpgsqlCommand(sql, Conn);

            // codAnimal is bound even when the query text has no @codAnimal placeholder, which
            // happens whenever it is 0.
            cmd.Parameters.AddWithValue("codAnimal", codAnimal);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);

            try
            {
                Conn.Open();

                var dr = cmd.ExecuteReader();

                // With no matching rows the method still returns an empty list; null comes only
                // from the catch block.
                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        var objAnimal = new CL_Animal(dr);
                        // The tutor label is built exactly as in buscaAnimal, so both methods show
                        // the same "pet / owner" text.
                        objAnimal.a_pettutor = objAnimal.a_nome.Trim() + " / " + objAnimal.a_nomeprop.Trim();
                        listaAnimais.Add(objAnimal);
                    }

                    dr.Close();

                    return listaAnimais;
                }

                return listaAnimais;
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
        }

        public static List<CL_Animal> listar(string nome, string proprietario, string endereco, string raca, int particip, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            var sql = "SELECT * FROM animais LEFT JOIN particip ON a_propriet=p_cod LEFT JOIN racas ON a_racaid=r_id WHERE a_codigo >= 0";

            // Each filter is added only when its argument is non-empty; a null argument passes
            // this check and binds as "%%".
            if (nome != "")
            {
                sql += " AND a_nome LIKE @nome";
            }

            if (proprietario != "")
            {
                sql += " AND p_nome LIKE @proprietario";
            }

            if (endereco != "")
            {
                sql += " AND p_ende LIKE @endereco";
            }

            if (raca != "")
            {
                sql += " AND r_nome LIKE @raca";
            }

            if (particip != 0)
            {
                sql += " AND a_propriet=@particip";
            }

            sql += " ORDER BY a_nome, p_nome";

            var listaAnimais = new List<CL_Animal>();

            var cmd = new NpgsqlCommand(sql, Conn);

            cmd.Parameters.AddWithValue("particip", particip);
            // Each text argument is wrapped in % wildcards for a substring match, for example "ex"
            // becomes "%ex%" and matches "Rex"; PostgreSQL LIKE is case-sensitive, so "rex" would
            // not match it.
            cmd.Parameters.AddWithValue("nome", "%" + nome + "%");
            cmd.Parameters.AddWithValue("proprietario", "%" + proprietario + "%");
            cmd.Parameters.AddWithValue("endereco", "%" + endereco + "%");
            cmd.Parameters.AddWithValue("raca", "%" + raca + "%");

            try
            {
                Conn.Open();

                var dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        // Unlike buscaAnimal and listarAnimais, this search leaves a_pettutor
                        // unset on the returned objects.
                        var objAnimal = new CL_Animal(dr);
                        listaAnimais.Add(objAnimal);
                    }

                    dr.Close();

                    return listaAnimais;
                }

                return listaAnimais;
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
        }

        public static int buscaCod(string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Reads only the highest existing code, so the result is that code plus one; for
            // example, if the highest a_codigo is 41, the method returns 42.
            const string sql = "SELECT a_codigo FROM animais ORDER BY a_codigo DESC LIMIT 1";

            var cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();

                var dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {

                    if (dr.Read())
                    {

                        return Convert.ToInt32(dr["a_codigo"]) + 1;
                    }
                    return 0;
                }
                // An empty table yields 1, the first code; 0 is kept for failure, both here and in
                // the catch block below.
                return 1;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        public static string gravarAnimal(CL_Animal objAnimal, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The connection is opened and the transaction started before the try block, so a
            // failure at this point reaches the caller directly instead of being logged and rolled
            // back.
            Conn.Open();
            var tr = Conn.BeginTransaction();

            const string sql = "INSERT INTO animais (a_nome, a_propriet, a_racaid, a_especie, a_fone, " +
                               "a_banho, a_busca, a_idade, a_porte, a_foto, a_ativo, " +
                               "a_dtvig, a_obs, a_datacadast) " +
                               "VALUES (@a_nome, @a_propriet, @a_racaid, @a_especie, @a_fone, " +
                               "@a_banho, @a_busca, @a_idade, @a_porte, @a_foto, @a_ativo, " +
                               "@a_dtvig, @a_obs, @a_datacadast) " +
                               "RETURNING a_codigo";

            try
            {
                var cmd = new NpgsqlCommand(sql, Conn, tr);

                cmd.Parameters.AddWithValue("a_nome", objAnimal.a_nome);
                cmd.Parameters.AddWithValue("a_propriet", objAnimal.a_propriet);
                cmd.Parameters.AddWithValue("a_racaid", objAnimal.a_racaid);
                cmd.Parameters.AddWithValue("a_especie", objAnimal.a_especie);
                cmd.Parameters.AddWithValue("a_fone", objAnimal.a_fone);
                cmd.Parameters.AddWithValue("a_banho", objAnimal.a_banho);
                cmd.Parameters.AddWithValue("a_busca", objAnimal.a_busca);
                cmd.Parameters.AddWithValue("a_idade", objAnimal.a_idade);
                cmd.Parameters.AddWithValue("a_porte", objAnimal.a_porte);
                cmd.Parameters.AddWithValue("a_foto", objAnimal.a_foto);
                cmd.Parameters.AddWithValue("a_ativo", objAnimal.a_ativo);
                cmd.Parameters.AddWithValue("a_dtvig", objAnimal.a_dtvig);
                cmd.Parameters.AddWithValue("a_obs", objAnimal.a_obs);
                cmd.Parameters.AddWithValue("a_datacadast", objAnimal.a_datacadast);

                // RETURNING a_codigo makes the insert produce a one-row result with the generated
                // code, which is read through a data reader.
                var dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {

                    if (dr.Read())
                    {
                        var codAnimal = Convert.ToInt32(dr["a_codigo"]);
                        // The reader must be closed before running another command on the same
                        // Npgsql connection; otherwise the following UPDATE would fail.
                        dr.Close();

                        //ATUALIZA O NUMERO DO CARTAO NO ANIMAL
                        objAnimal.a_cartao += codAnimal.ToString("0000000");
                        // The card number has the new code appended, zero-padded to seven digits,
                        // to whatever a_cartao already held; for example, "PET" and code 42 give
                        // "PET0000042".
                        var upd = new NpgsqlCommand("UPDATE animais SET a_cartao=@a_cartao WHERE a_codigo=@a_codigo", Conn, tr);
                        upd.Parameters.AddWithValue("a_cartao", objAnimal.a_cartao);
                        upd.Parameters.AddWithValue("a_codigo", codAnimal);
                        upd.ExecuteNonQuery();

                        // A contract row is written only for a positive a_pedido, and it is linked
                        // to the new animal code and the same validity date.
                        if (objAnimal.a_pedido > 0)
                        {
                            var qry = new NpgsqlCommand(
                                "INSERT INTO contratos_pet (c_pedido, c_animal, c_dtvig) VALUES(@pedido, @animal, @dtvig)",
                                Conn, tr);
                            qry.Parameters.AddWithValue("pedido", objAnimal.a_pedido);
                            qry.Parameters.AddWithValue("animal", codAnimal);
                            qry.Parameters.AddWithValue("dtvig", objAnimal.a_dtvig);
                            qry.ExecuteNonQuery();
                        }


                    }
                }

                // The commit makes the insert, the card update and any contract row permanent
                // together; if the insert returned no row, only the insert is committed.
                tr.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                // The rollback discards every statement run in the transaction, so no partial
                // animal record remains after a failure.
                tr.Rollback();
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
        }

        public static string alterarAnimal(CL_Animal objAnimal, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The UPDATE does not touch a_cartao, so the card number set at insert time is kept;
            // a_codigo only selects the row.
            const string sql = "UPDATE animais SET a_nome=@a_nome, a_propriet=@a_propriet, a_racaid=@a_racaid, a_especie=@a_especie, " +
                               "a_fone=@a_fone, a_banho=@a_banho, a_busca=@a_busca, a_idade=@a_idade, a_porte=@a_porte, a_foto=@a_foto, a_ativo=@a_ativo, " +
                               "a_dtvig=@a_dtvig, a_obs=@a_obs, a_datacadast=@a_datacadast " +
                               "WHERE a_codigo=@a_codigo";

            try
            {
                Conn.Open();

                var cmd = new NpgsqlCommand(sql, Conn);

                cmd.Parameters.AddWithValue("a_codigo", objAnimal.a_codigo);
                cmd.Parameters.AddWithValue("a_nome", objAnimal.a_nome);
                cmd.Parameters.AddWithValue("a_propriet", objAnimal.a_propriet);
                cmd.Parameters.AddWithValue("a_racaid", objAnimal.a_racaid);
                cmd.Parameters.AddWithValue("a_especie", objAnimal.a_especie);
                cmd.Parameters.AddWithValue("a_fone", objAnimal.a_fone);
                cmd.Parameters.AddWithValue("a_banho", objAnimal.a_banho);
                cmd.Parameters.AddWithValue("a_busca", objAnimal.a_busca);
                cmd.Parameters.AddWithValue("a_idade", objAnimal.a_idade);
                cmd.Parameters.AddWithValue("a_porte", objAnimal.a_porte);
                cmd.Parameters.AddWithValue("a_foto", objAnimal.a_foto);
                cmd.Parameters.AddWithValue("a_ativo", objAnimal.a_ativo);
                cmd.Parameters.AddWithValue("a_dtvig", objAnimal.a_dtvig);
                cmd.Parameters.AddWithValue("a_obs", objAnimal.a_obs);
                cmd.Parameters.AddWithValue("a_datacadast", objAnimal.a_datacadast);

                // The result is discarded, so "OK" is returned even when no row has the given
                // a_codigo.
                cmd.ExecuteScalar();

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
        }

        public static string excluirAnimal(CL_Animal objAnimal, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            const string sql = "DELETE FROM animais WHERE a_codigo=@a_codigo";

            try
            {
                Conn.Open();

                var cmd = new NpgsqlCommand(sql, Conn);

                cmd.Parameters.AddWithValue("a_codigo", objAnimal.a_codigo);

                // As in alterarAnimal, "OK" does not confirm that a row existed and was deleted.
                cmd.ExecuteScalar();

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
        }
    }
}
