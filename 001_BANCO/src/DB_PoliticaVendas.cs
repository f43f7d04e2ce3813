using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Data access for politica_vendas, the store's sales policies, keyed by p_cod. Each call uses
    /// the same pattern: the connection is rebuilt from the login string, and it is closed in
    /// finally.
    /// </summary>
    public class DB_PoliticaVendas : Conexao
    {
        #region INSTACIA OBJETO NPG SQL CONNECTION
        public static NpgsqlConnection Conn { get; set; }
        #endregion

        #region FUNÇÕES DE CONSULTA 
        // função para listar as políticas de vendas
        public static List<CL_PoliticaVendas> listar(String con)
        {
            // Returns all policies ordered by p_cod. Gives an empty list when the table is empty
            // and null on a database error, so callers must tell the two apart.
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            string _select = "SELECT * FROM politica_vendas" + " ORDER BY p_cod";
            List<CL_PoliticaVendas> pv = new List<CL_PoliticaVendas>();
            NpgsqlCommand cmd = new NpgsqlCommand(_select, Conn);
            try
            {
                Conn.Open(); // abre conexão
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                // verifica se tem linhas no retorno
                if (dr.HasRows)
                {
                    // le o retorno da consulta 
                    while (dr.Read())
                    {
                        pv.Add(new CL_PoliticaVendas(dr));
                    }
                    dr.Close();
                    return pv;
                }
                else
                {
                    return pv;
                }
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString()); // grava erro no app_log
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close(); // fecha conexão no final do método 
                }
            }
        }   //FIM FUNÇÃO LISTAR

        /// <summary>
        /// Next p_cod is the highest p_cod plus one, so 3 gives 4. An empty table gives 1; a logged
        /// error or a NULL p_cod in the top row gives 0.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            // busca o código da tabela de política de vendas
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT p_cod FROM politica_vendas ORDER BY p_cod DESC LIMIT 1", Conn);
            try
            {
                Conn.Open(); // abre conexão
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                // verifica se tem linhas no retorno
                if (dr.HasRows)
                {
                    // le o retorno da consulta 
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["p_cod"]) + 1; // retorna o próximo n° do ID politica de vendas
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
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString()); // grava erro no app_log
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close(); // fecha conexão no final do método 
                }
            }
        }

        /// <summary>
        /// Deletes by p_cod only. Returns "OK" even when no row had that code, and the full
        /// exception text when the delete fails, for example when other rows still point at this
        /// policy.
        /// </summary>
        public static String excluiPoliticaVendas(CL_PoliticaVendas objPoliticaVendas, string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            try
            {
                Conn.Open(); // abre conexão
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM politica_vendas WHERE p_cod=@p_cod", Conn);
                cmd.Parameters.AddWithValue("p_cod", objPoliticaVendas.p_cod);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString()); // grava erro no app_log
                return er.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close(); // fecha conexão no final do método 
                }
            }
        }
        #endregion

        #region FUNÇÕES DE MANIPULAÇÃO DE DADOS 
        /// <summary>
        /// Only p_nome changes; p_cod selects the row and is never rewritten. A p_cod with no row
        /// updates nothing and still returns "OK".
        /// </summary>
        public static String alteraPoliticaVendas(CL_PoliticaVendas objPoliticaVendas, string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            try
            {
                Conn.Open(); // abre conexão
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE politica_vendas SET p_nome=@p_nome WHERE p_cod=@p_cod", Conn);
                cmd.Parameters.AddWithValue("p_cod", objPoliticaVendas.p_cod);
                cmd.Parameters.AddWithValue("p_nome", objPoliticaVendas.p_nome);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString()); // grava erro no app_log
                return er.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close(); // fecha conexão no final do método 
                }
            }
        }
        public static String cadastraPoliticaVendas(CL_PoliticaVendas objPoliticaVendas, string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            try
            {
                Conn.Open(); // abre conexão
                // p_cod is not sent, so its value is set by the database and not by this code or
                // by buscaCod. Only p_nome comes from objPoliticaVendas.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO politica_vendas ( p_nome) VALUES ( @p_nome)", Conn);
                cmd.Parameters.AddWithValue("p_nome", objPoliticaVendas.p_nome);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString()); // grava erro no app_log
                return er.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close(); // fecha conexão no final do método 
                }
            }
        }
        /// <summary>
        /// Returns the policy with this p_cod, or null when it does not exist or on a database
        /// error. Callers cannot tell a missing code from a failed query except through the app_log
        /// entry.
        /// </summary>
        public static CL_PoliticaVendas buscaPoliticaVendas(int codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM politica_vendas WHERE p_cod=@codigo", Conn);
            cmd.Parameters.AddWithValue("codigo", codigo);
            try
            {
                Conn.Open(); // abre conexão
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_PoliticaVendas(dr);
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString()); // grava erro no app_log
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close(); // fecha conexão no final do método 
                }
            }
        }
        #endregion
    }
}
