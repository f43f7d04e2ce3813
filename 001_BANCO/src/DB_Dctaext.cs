/*
 * Reads and writes dctaext rows, which pair a code dc_cod with an account dc_conta, a description
 * and a sign. The class offers a listing by code, a lookup by account, an insert, and a delete by
 * the code and account pair. Each method rebuilds the shared static Conn from con with the same
 * DesmontaConexao and montaDAO steps as the other BANCO data classes, runs one parameterized
 * command, and closes Conn in finally. The readers return null on failure, and the writes return
 * "OK" or the logged exception text.
 */
using System;
using Npgsql;
using System.Data;
using CLASSE;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_Dctaext : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_Dctaext> listar(string codigo, string con) {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // This returns every account row for one code, ordered by account. codigo is bound as
            // a string, so dc_cod is compared with a text value.
            string sql = "SELECT * FROM dctaext WHERE dc_cod=@codigo ORDER BY dc_conta";

            List<CL_Dctaext> Lista = new List<CL_Dctaext>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("codigo", codigo);

            try
            {
                Conn.Open();
                NpgsqlDataReader resu = cmd.ExecuteReader();
                if (resu.HasRows)
                {
                    while (resu.Read())
                    {
                        Lista.Add(new CL_Dctaext(resu)); //adiciona os demostrativos na Lista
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
                // null marks a failed query; a code with no rows gives the empty list above.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        }

        public static string excluiDctaext(CL_Dctaext objDctaext, string con) {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string msg = "";
            try
            {
                Conn.Open();

                // Both dc_cod and dc_conta must match, so the account is removed from this one
                // code only, and the same account stays under any other code.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM dctaext WHERE dc_cod=@dc_cod and dc_conta=@dc_conta", Conn);

                //PREENCHE OS COMPONENTES DA CLASSE
                cmd.Parameters.AddWithValue("dc_cod", objDctaext.dc_cod);
                cmd.Parameters.AddWithValue("dc_conta", objDctaext.dc_conta);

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

        /// <summary>
        /// This adds one account line with its four fields taken from objDctaext as they are.
        /// Nothing checks first whether the code and account pair already exists.
        /// </summary>
        public static string cadastraDctaext(CL_Dctaext objDctaext, string con) {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string msg = "";
            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO dctaext (dc_cod, dc_conta, dc_dconta, dc_sinal ) VALUES (@dc_cod, @dc_conta, @dc_dconta, @dc_sinal )"
                    , Conn);

                // Parameters are matched by name, so binding dc_sinal before dc_dconta, the
                // reverse of their order in the SQL, does no harm.
                cmd.Parameters.AddWithValue("dc_cod", objDctaext.dc_cod);
                cmd.Parameters.AddWithValue("dc_conta", objDctaext.dc_conta);
                cmd.Parameters.AddWithValue("dc_sinal", objDctaext.dc_sinal);
                cmd.Parameters.AddWithValue("dc_dconta", objDctaext.dc_dconta);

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


        //busca Dctaext baseado nos parametros dados
        public static CL_Dctaext buscaDctaext(string codigo, string con) {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // This lookup matches on dc_conta alone and ignores dc_cod. If the account appears
            // under several codes, only the first row read is returned, and with no ORDER BY which
            // row that is is not fixed.
            string sql = "SELECT * FROM dctaext WHERE dc_conta=@dc_conta";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dc_conta", codigo);

            try
            {
                Conn.Open();
                NpgsqlDataReader resu = cmd.ExecuteReader();
                if (resu.HasRows)
                {
                    if (resu.Read())
                    {
                        return new CL_Dctaext(resu);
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
        } //fim busca dctaext

    }
}
