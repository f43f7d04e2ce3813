/*
 * Reads and writes democta rows, each tying an account d_conta, with its description, value and
 * sign, to a line d_linha of a code d_cod. The class offers a filtered listing, an insert, and a
 * delete by code and account. Methods rebuild the shared static Conn from con, run one
 * parameterized command, and close Conn in finally. The listing returns null on error, and the
 * writes return "OK" or the logged exception text.
 */
using System;
using Npgsql;
using System.Data;
using CLASSE;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_Democta : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_Democta> listar(string pesquisa, int d_cod, int d_linha, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Optional filters are added with AND after the d_id>=0 base clause. An empty
            // pesquisa, or a zero d_cod or d_linha, means no filter on that field, so a code or
            // line that really is 0 cannot be picked out on its own. For example, pesquisa
            // "caixa", d_cod 3 and d_linha 0 give WHERE d_id>=0 AND d_dconta like @pesquisa AND
            // d_cod=@d_cod.
            string sql = "SELECT * FROM democta WHERE d_id>=0";

            if (pesquisa != "")
                sql += " AND d_dconta like @pesquisa";
            if (d_cod != 0)
                sql += " AND d_cod=@d_cod";
            if (d_linha != 0)
                sql += " AND d_linha=@d_linha";

            //complemento do sql
            sql += " ORDER BY d_cod, d_linha";

            //conexao com banco
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // The search text is wrapped in % so it matches anywhere in d_dconta. PostgreSQL LIKE
            // is case sensitive, and a % or _ typed in pesquisa also acts as a wildcard.
            cmd.Parameters.AddWithValue("pesquisa", "%" + pesquisa + "%");
            cmd.Parameters.AddWithValue("d_cod", d_cod);
            cmd.Parameters.AddWithValue("d_linha", d_linha);

            NpgsqlDataReader resud;

            List<CL_Democta> Lista = new List<CL_Democta>();
            try
            {
                Conn.Open();
                resud = cmd.ExecuteReader();
                if (resud.HasRows)
                {
                    while (resud.Read())
                    {
                        Lista.Add(new CL_Democta(resud)); //adiciona as contas na Lista
                    }
                    resud.Close();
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

        } //FIM DO METODO PESQUISA



        //metodo para excluir *******
        public static string excluiDemocta(CL_Democta objDemocta, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string msg = "";
            try
            {
                Conn.Open();

                // This removes every row with this code and account pair, across all lines of the
                // code, rather than a single row chosen by d_id.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM democta WHERE d_cod=@d_cod AND d_conta=@d_conta", Conn);

                //PREENCHE OS COMPONENTES DA CLASSE CL_Democta
                cmd.Parameters.AddWithValue("d_cod", objDemocta.d_cod);
                cmd.Parameters.AddWithValue("d_conta", objDemocta.d_conta);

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


        //metodo para gravar
        public static string gravaDemocta(CL_Democta objDemocta,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string msg = "";
            try
            {
                Conn.Open();

                // d_id is left to the database, and nothing checks whether the same code, line and
                // account are already stored.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO democta (d_cod, d_linha, d_conta, d_valor, d_dconta, d_sinal) " +
                    "VALUES (@d_cod, @d_linha, @d_conta, @d_valor, @d_dconta, @d_sinal)", Conn);

                //PREENCHE OS COMPONENTES DA CLASSE CL_Democta
                cmd.Parameters.AddWithValue("d_cod", objDemocta.d_cod);
                cmd.Parameters.AddWithValue("d_linha", objDemocta.d_linha);
                cmd.Parameters.AddWithValue("d_conta", objDemocta.d_conta);
                cmd.Parameters.AddWithValue("d_valor", objDemocta.d_valor);
                cmd.Parameters.AddWithValue("d_dconta", objDemocta.d_dconta);
                cmd.Parameters.AddWithValue("d_sinal", objDemocta.d_sinal);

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

    }//fim da classe
}
