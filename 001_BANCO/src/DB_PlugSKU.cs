using CLASSE;
using CLASSE.Plug4Market;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Data access for plug_sku rows, which link a stock item code (s_estcod) to a marketplace SKU
    /// (s_sku). Every method builds its own connection from the login string passed in and closes
    /// it in finally, so no connection stays open between calls.
    /// </summary>
    public class DB_PlugSKU : Conexao
    {
        #region INSTACIA OBJETO NPG SQL CONNECTION
        /// <summary>
        /// Shared by every method of this class; each call replaces it with a new connection before
        /// opening it.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        #endregion

        #region FUNÇÕES DE CONSULTA 
        /// <summary>
        /// Next free s_id is the highest s_id plus one, so rows with ids 1, 2 and 7 give 8. An
        /// empty table gives 1, and a logged database error gives 0, so a result of 0 never means a
        /// usable code.
        /// </summary>
        public static int buscaCod(string con)
        {
            // Order matters: the login string is handled first, then Conexao.CONEXAO is rebuilt
            // from its current value, and only then is the connection created from it.
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            // busca o id da tabela plug
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT s_id FROM plug_sku ORDER BY s_id DESC LIMIT 1", Conn); 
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
                        // A NULL or non-numeric s_id makes Convert.ToInt32 throw, which goes to
                        // the catch and returns 0.
                        return Convert.ToInt32(dr["s_id"]) + 1; // retorna o próximo n° do ID sku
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
                // If Open itself failed the state is not Open, so Close is only called on a
                // connection that really opened.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close(); // fecha conexão no final do método 
                }
            }
        }

        /// <summary>
        /// Deletes by s_id only; the other fields of objPlugSKU are ignored. Returns "OK" even when
        /// no row matched, and the full exception text on failure, so callers must compare the
        /// result with "OK".
        /// </summary>
        public static String excluiPlugSKU(CL_PlugSKU objPlugSKU, string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            try
            {
                Conn.Open(); // abre conexão
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM plug_sku WHERE s_id=@s_id", Conn);
                cmd.Parameters.AddWithValue("s_id", objPlugSKU.s_id);
                // ExecuteScalar only runs the statement here; its result is discarded.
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

        // função para buscar todos os produos do sku
        public static List<CL_PlugSKU> BuscarProdutosAtivo(String produto, String con)
        {
            // Returns the links whose stock item has est_ativomkt = 'S', ordered by s_sku and then
            // s_estcod. An empty produto returns all of them; otherwise only rows for that
            // s_estcod. Gives an empty list when nothing matches and null on a database error, so
            // callers must check for null before iterating.
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            // The WHERE on an est column also drops plug_sku rows with no matching est row,
            // because their est_ativomkt is NULL and never equals 'S'.
            string _select = "SELECT * FROM plug_sku LEFT JOIN est ON s_estcod = est_cod WHERE est_ativomkt = 'S' ";
            if (produto != "")
            {
                _select += "AND s_estcod=@produto ";
            }
            _select += "ORDER BY s_sku, s_estcod ";
            List<CL_PlugSKU> produtos = new List<CL_PlugSKU>();
            NpgsqlCommand cmd = new NpgsqlCommand(_select, Conn);
            cmd.Parameters.AddWithValue("produto", produto);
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
                        // One DB_Est.buscaProd lookup runs per row, with the trimmed s_estcod,
                        // while this reader is still open.
                        produtos.Add(new CL_PlugSKU(dr)
                        {
                            est = DB_Est.buscaProd(dr["s_estcod"].ToString().Trim(), con)
                        });
                    }
                    dr.Close();
                    return produtos;
                }
                else
                {
                    return produtos;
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

        // função para listar os produtos
        public static List<CL_PlugSKU> listar(String nomesku, int idsku, String con)
        {
            // Adds a filter for s_nomesku containing nomesku when nomesku is not empty, and a
            // filter for s_sku when idsku is not 0. With both left out it returns every row with
            // s_id > 0. Gives an empty list when nothing matches and null on a database error.
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            string _select = "SELECT * FROM plug_sku WHERE s_id > 0 ";
            if(nomesku != "")
            {
                _select += "and s_nomesku LIKE @nomesku ";
            }
            if (idsku != 0)
            {
                _select += "and s_sku=@s_sku ";
            }
            _select += "ORDER BY s_sku";
            List<CL_PlugSKU> produtos = new List<CL_PlugSKU>();
            NpgsqlCommand cmd = new NpgsqlCommand(_select, Conn);
            cmd.Parameters.AddWithValue("s_sku", idsku);
            // The text is wrapped in wildcards, so "abc" becomes "%abc%" and matches anywhere in
            // s_nomesku, case-sensitively under PostgreSQL LIKE. A % or _ inside nomesku also acts
            // as a wildcard. A null nomesku passes the != "" test and becomes "%%".
            cmd.Parameters.AddWithValue("nomesku", "%" + nomesku + "%");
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
                        produtos.Add(new CL_PlugSKU (dr));
                    }
                    dr.Close();
                    return produtos;
                }
                else
                {
                    return produtos;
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
        #endregion

        #region FUNÇÕES DE MANIPULAÇÃO DE DADOS 
        /// <summary>
        /// Overwrites s_sku, s_estcod, s_nome and s_nomesku on the row with objPlugSKU.s_id. An
        /// s_id with no row updates nothing and still returns "OK". Errors are logged and returned
        /// as exception text.
        /// </summary>
        public static String alteraPlugSKU(CL_PlugSKU objPlugSKU, string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            try
            {
                Conn.Open(); // abre conexão
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE plug_sku SET s_sku=@s_sku, s_estcod=@s_estcod, s_nome=@s_nome, s_nomesku=@s_nomesku WHERE s_id=@s_id", Conn);
                cmd.Parameters.AddWithValue("s_id", objPlugSKU.s_id);
                cmd.Parameters.AddWithValue("s_sku", objPlugSKU.s_sku);
                cmd.Parameters.AddWithValue("s_estcod", objPlugSKU.s_estcod);
                cmd.Parameters.AddWithValue("s_nome", objPlugSKU.s_nome);
                cmd.Parameters.AddWithValue("s_nomesku", objPlugSKU.s_nomesku);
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
        /// The s_id comes from the caller and is not generated here; buscaCod gives the value after
        /// the current highest. Any database error, such as a constraint violation, is logged and
        /// returned as exception text instead of "OK".
        /// </summary>
        public static String cadastraPlugSKU(CL_PlugSKU objPlugSKU, string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            try
            {
                Conn.Open(); // abre conexão
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO plug_sku (s_id, s_sku, s_estcod, s_nome, s_nomesku) VALUES (@s_id, @s_sku, @s_estcod, @s_nome, @s_nomesku)", Conn);
                cmd.Parameters.AddWithValue("s_id", objPlugSKU.s_id);
                cmd.Parameters.AddWithValue("s_sku", objPlugSKU.s_sku);
                cmd.Parameters.AddWithValue("s_estcod", objPlugSKU.s_estcod);
                cmd.Parameters.AddWithValue("s_nome", objPlugSKU.s_nome);
                cmd.Parameters.AddWithValue("s_nomesku", objPlugSKU.s_nomesku);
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
        /// Returns the first row with this s_sku, or null when there is none or on a database
        /// error. The query has no ORDER BY, so when several rows share the s_sku, which one comes
        /// back is not fixed.
        /// </summary>
        public static CL_PlugSKU buscaPlugIdSku(int idsku, string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM plug_sku WHERE s_sku=@s_sku ", Conn);
            cmd.Parameters.AddWithValue("s_sku", idsku);
            try
            {
                Conn.Open(); // abre conexão
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // Returning from inside try still runs finally, which closes the
                        // connection.
                        return new CL_PlugSKU(dr);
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

        /// <summary>
        /// Looks up the link for one SKU and stock code pair. Returns null when no row has both
        /// values or on a database error.
        /// </summary>
        public static CL_PlugSKU buscaPlugProduto(int idsku, string estcod, string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM plug_sku WHERE s_sku=@s_sku and s_estcod=@s_estcod", Conn);
            cmd.Parameters.AddWithValue("s_sku", idsku);
            cmd.Parameters.AddWithValue("s_estcod", estcod);
            try
            {
                Conn.Open(); // abre conexão
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_PlugSKU(dr);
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

        /// <summary>
        /// This overload also requires s_id, so it returns a row only when that s_id carries that
        /// s_sku, and null otherwise or on error.
        /// </summary>
        public static CL_PlugSKU buscaPlugIdSku(int id, int idSku, string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM plug_sku WHERE s_id=@s_id and s_sku=@s_sku", Conn);
            cmd.Parameters.AddWithValue("s_id", id);
            cmd.Parameters.AddWithValue("s_sku", idSku);
            try
            {
                Conn.Open(); // abre conexão
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_PlugSKU(dr);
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

        /// <summary>
        /// Next SKU number is the highest s_sku plus one, so 41 gives 42. As in buscaCod, an empty
        /// table gives 1 and a logged error gives 0.
        /// </summary>
        public static int buscaCodSKU(string con)
        {
            DB_Funcoes.DesmontaConexao(con); // desmonta conexão
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); // monta conexão com a string selecionada no login
            Conn = new NpgsqlConnection(Conexao.CONEXAO); // manipula objeto conexão
            // busca o último sku da tabela plug
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT s_sku FROM plug_sku ORDER BY s_sku DESC LIMIT 1", Conn);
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
                        return Convert.ToInt32(dr["s_sku"]) + 1; // retorna o próximo n° do ID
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

    }
    #endregion
}
