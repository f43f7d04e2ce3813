/*
 * Reads and writes demo_ccusto lines, each with a name d_nome, a sign d_sinal and a position
 * d_ordem. The class offers a filtered listing, a listing joined with the centro_custos rows that
 * point to each line through c_dre, lookup by d_id, the next id, and insert, update and delete.
 * Every method rebuilds the shared static Conn from con, runs one parameterized command, and
 * closes Conn in finally. Both listings are sorted by d_ordem. The readers return null on error,
 * buscaCod returns 0, and the writes return "OK" or the logged exception text.
 */
using System;
using Npgsql;
using System.Data;
using CLASSE;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_DemoCcusto : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        //TRAZ OS modelos cadastrados
        public static List<CL_DemoCcusto> listar(string con, string ignoraSinal)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The d_id>=0 base clause lets the optional filter be added with a plain AND, and it
            // means rows with a negative d_id are never listed.
            string sql = "SELECT * FROM demo_ccusto WHERE d_id>=0";
            // A non-empty ignoraSinal leaves out the lines whose d_sinal equals it. For example,
            // "S" returns only lines with some other sign. Under SQL rules, lines with a NULL
            // d_sinal drop out as well, because <> against NULL is not true.
            if (ignoraSinal != "")
                sql += " AND d_sinal<>@sinal";

            sql += " ORDER BY d_ordem";

            List<CL_DemoCcusto> Lista = new List<CL_DemoCcusto>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("sinal", ignoraSinal);
            try
            {
                Conn.Open();
                NpgsqlDataReader resu = cmd.ExecuteReader();
                if (resu.HasRows)
                {
                    while (resu.Read())
                    {
                        Lista.Add(new CL_DemoCcusto(resu)); //adiciona os demostrativos na Lista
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
                // null marks a failed query; when no line passes the filter, the empty list above
                // is returned.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        }


        //TRAZ OS DRE CADASTRADO
        public static List<CL_DemoCcusto> listarDRE(string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The LEFT JOIN gives one row per cost center whose c_dre equals d_id. A line linked
            // to two cost centers therefore appears twice, and a line with none still appears
            // once, with the centro_custos columns NULL.
            string sql = "SELECT * FROM demo_ccusto LEFT JOIN centro_custos ON d_id=c_dre WHERE d_id>=0" +
                " ORDER BY d_ordem";

            List<CL_DemoCcusto> Lista = new List<CL_DemoCcusto>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader resu = cmd.ExecuteReader();
                if (resu.HasRows)
                {
                    while (resu.Read())
                    {
                        // The object initializer runs after the reader constructor, so the
                        // d_ccusto and d_ccustonome values set here replace whatever the
                        // constructor gave them. When no cost center is joined, c_id is DBNull and
                        // maps to 0, and DBNull.ToString turns c_nome into an empty name.
                        Lista.Add(new CL_DemoCcusto(resu)
                        {
                            d_ccusto = resu["c_id"] is DBNull ? 0 : Convert.ToInt32(resu["c_id"]),
                            d_ccustonome = resu["c_nome"].ToString().Trim()
                        }); //adiciona os demostrativos na Lista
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
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        }



        //metodo para excluir *******
        public static string excluiDemoCcusto(CL_DemoCcusto objDemoCcusto,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string msg = "";
            try
            {
                Conn.Open();

                // The line is deleted by d_id only. centro_custos rows whose c_dre pointed at it
                // are not touched by this statement.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM demo_ccusto WHERE d_id=@d_id", Conn);

                //PREENCHE OS COMPONENTES DA CLASSE CL_DemoCcusto
                cmd.Parameters.AddWithValue("d_id", objDemoCcusto.d_id);

                //executa a query
                cmd.ExecuteScalar();

                msg = "OK";

            }//fim do try
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                msg = erro.ToString();
            }
            finally {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

            return msg;
        }//fim do pto.excluir

        //metodo para alterar *******
        public static string alteraDemoCcusto(CL_DemoCcusto objDemoCcusto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string msg = "";
            try
            {
                Conn.Open();

                // This rewrites the name, sign and position of the line chosen by d_id. An unknown
                // d_id changes nothing and still returns "OK".
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE demo_ccusto " +
                    "SET d_nome=@d_nome, d_sinal=@d_sinal, d_ordem=@d_ordem WHERE d_id=@d_id", Conn);

                //PREENCHE OS COMPONENTES DA CLASSE CL_DemoCcusto
                cmd.Parameters.AddWithValue("d_id", objDemoCcusto.d_id);
                cmd.Parameters.AddWithValue("d_nome", objDemoCcusto.d_nome);
                cmd.Parameters.AddWithValue("d_sinal", objDemoCcusto.d_sinal);
                cmd.Parameters.AddWithValue("d_ordem", objDemoCcusto.d_ordem);

                //executa a query
                cmd.ExecuteScalar();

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



        //metodo para gravar
        public static string cadastraDemoCcusto(CL_DemoCcusto objDemoCcusto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string msg = "";
            try
            {
                Conn.Open();

                // d_id is not supplied and is left to the database. d_ordem decides where the new
                // line falls in listar and listarDRE.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO demo_ccusto ( d_nome, d_sinal, d_ordem) " +
                    "VALUES ( @d_nome, @d_sinal, @d_ordem)", Conn);

                //PREENCHE OS COMPONENTES DA CLASSE CL_DemoCcusto
                cmd.Parameters.AddWithValue("d_nome", objDemoCcusto.d_nome);
                cmd.Parameters.AddWithValue("d_sinal", objDemoCcusto.d_sinal);
                cmd.Parameters.AddWithValue("d_ordem", objDemoCcusto.d_ordem);

                //executa a query
                cmd.ExecuteScalar();

                msg = "OK";

            }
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
        //fim ptoconec

        //busca DemoCcusto baseado nos parametros dados
        public static CL_DemoCcusto buscaDemoCcusto(int codigo,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // At most one row is read, using d_id as the key, the same key the update and delete
            // use.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM demo_ccusto WHERE d_id=@codigo", Conn);
            cmd.Parameters.AddWithValue("codigo", codigo);
            try
            {
                Conn.Open();
                NpgsqlDataReader resud = cmd.ExecuteReader();
                if (resud.HasRows)
                {
                    if (resud.Read())
                    {
                        return new CL_DemoCcusto(resud);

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
        }
        //fim do pto d pesquisa por codigo

        //retorna código do DemoCcusto baseado no último lançado
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // PostgreSQL folds unquoted identifiers to lower case, so Demo_Ccusto names the same
            // demo_ccusto table. The result is the highest d_id plus one: 12 when the top id is
            // 11, or 1 for an empty table. 0 signals an error.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT d_id FROM Demo_Ccusto ORDER BY d_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader resud = cmd.ExecuteReader();
                if (resud.HasRows)
                {
                    if (resud.Read())
                    {
                        return Convert.ToInt32(resud["d_id"]) + 1;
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
        //fim do pto d pesquisa por codigo


    }
}
