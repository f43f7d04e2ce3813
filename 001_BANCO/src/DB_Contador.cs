/*
 * Reads and overwrites the accountant record in the contador table. Both methods first pass con to
 * DB_Funcoes.DesmontaConexao, then replace the shared Conexao.CONEXAO with the result of montaDAO
 * and open a new NpgsqlConnection from it. That connection is kept in the static Conn, which each
 * call overwrites. Failures are logged through DB_Funcoes.gravaErro: the save reports them as text
 * and the lookup as null.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_Contador : Conexao
    {
        /// <summary>
        /// Static and shared by both methods, so it refers to the connection of the latest call;
        /// each method's finally block closes it if it is open.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Writes every field of objContador and returns "OK", or the full exception text on
        /// failure, so callers compare the result with "OK" rather than test for null. The UPDATE
        /// has no WHERE clause, so it applies to every row of contador. If the table has no row,
        /// nothing is written and "OK" is still returned.
        /// </summary>
        public static string gravaContador(CL_Contador objContador, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand Cmd = new NpgsqlCommand("UPDATE contador SET c_nome=@c_nome, c_cpf=@c_cpf, c_crc=@c_crc, c_cnpj=@c_cnpj, c_cep=@c_cep, c_ende=@c_ende, c_nr=@c_nr, c_compl=@c_compl, c_bairro=@c_bairro, c_fone=@c_fone, c_email=@c_email, c_ibge=@c_ibge, c_cida=@c_cida, c_ufcrc=@c_ufcrc, c_uf=@c_uf", Conn);
                Cmd.Parameters.AddWithValue("c_nome", objContador.c_nome);
                Cmd.Parameters.AddWithValue("c_cpf", objContador.c_cpf);
                Cmd.Parameters.AddWithValue("c_crc", objContador.c_crc);
                Cmd.Parameters.AddWithValue("c_cnpj", objContador.c_cnpj);
                Cmd.Parameters.AddWithValue("c_cep", objContador.c_cep);
                Cmd.Parameters.AddWithValue("c_ende", objContador.c_ende);
                Cmd.Parameters.AddWithValue("c_nr", objContador.c_nr);
                Cmd.Parameters.AddWithValue("c_compl", objContador.c_compl);
                Cmd.Parameters.AddWithValue("c_bairro", objContador.c_bairro);
                Cmd.Parameters.AddWithValue("c_fone", objContador.c_fone);
                Cmd.Parameters.AddWithValue("c_email", objContador.c_email);
                Cmd.Parameters.AddWithValue("c_ibge", objContador.c_ibge);
                Cmd.Parameters.AddWithValue("c_cida", objContador.c_cida);
                Cmd.Parameters.AddWithValue("c_ufcrc", objContador.c_ufcrc);
                Cmd.Parameters.AddWithValue("c_uf", objContador.c_uf);
                // The ExecuteScalar result is discarded; the call only runs the statement.
                Cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception MsgErro)
            {
                DB_Funcoes.gravaErro(MsgErro.ToString());
                return MsgErro.ToString();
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
        /// Returns the first row of contador as a CL_Contador. It returns null both when the table
        /// is empty and when an error is caught, so null alone does not tell these cases apart.
        /// </summary>
        public static CL_Contador buscaContador(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM contador", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader reader = Cmd.ExecuteReader(CommandBehavior.Default);
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return new CL_Contador(reader);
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
    }
}
