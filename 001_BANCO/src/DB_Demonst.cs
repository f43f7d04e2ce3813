/*
 * Manages lines in the demonst table, each identified by dm_linha and grouped under a dm_cod,
 * together with the democta rows that refer to a line through d_linha. gravaDemonst inserts
 * whatever dm_linha the object holds, and buscaCod gives the next free number. listar filters
 * lines by name and group and orders them by dm_ordem. Every method rebuilds the shared connection
 * string from its argument, opens a new connection in the static Conn property and closes it in
 * finally. Errors are logged through DB_Funcoes.gravaErro; reads then return null or 0, and writes
 * return the exception text instead of "OK".
 */
using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;

namespace BANCO
{
    public class DB_Demonst : Conexao
    {
        /// <summary>
        /// Reassigned by each method call; because it is static, all callers share the same
        /// property.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Gives the next line number as the highest dm_linha over all statements plus 1, since
        /// lines are identified by dm_linha alone. For example, a highest line of 7 gives 8. An
        /// empty table gives 1, and 0 means an error was logged.
        /// </summary>
        public static int buscaCod(int dm_cod, String con)
        {
            // Connection setup comes before the query: the argument goes to DesmontaConexao, then
            // montaDAO rebuilds Conexao.CONEXAO, and Conn is created from that string.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            String strPesquisa = @"SELECT dm_linha FROM demonst ORDER BY dm_linha DESC LIMIT 1";
            {

                NpgsqlCommand cmm = new NpgsqlCommand(strPesquisa, Conn);
                cmm.Parameters.AddWithValue("dm_cod", dm_cod);

                try
                {
                    Conn.Open();

                    NpgsqlDataReader dr = cmm.ExecuteReader();
                    // The 0 branch below is reached only if HasRows is true but Read still finds
                    // no row.
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            // A null dm_linha would make Convert.ToInt32 throw, and the catch
                            // would then turn that into 0.
                            return Convert.ToInt32(dr["dm_linha"]) + 1;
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
                catch (Exception excecao)
                {
                    DB_Funcoes.gravaErro(excecao.ToString());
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
        }

        public static List<CL_Demonst> listar(string dm_nome, int d_cod, String con)//listar
        {
            //instanciar conexão e objeto
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // dm_id>=0 gives a base WHERE clause, so each optional filter can be appended with AND
            // without checking whether it is the first condition.
            String strPesquisa = @"SELECT * FROM demonst WHERE dm_id>=0";
            // An empty name skips the name filter. Any other text is matched as a substring, so
            // "caixa" becomes the pattern "%caixa%". PostgreSQL LIKE is case-sensitive, so "Caixa"
            // would not match it.
            if (dm_nome != "")
            {
                strPesquisa = strPesquisa + @" AND dm_nome like @dm_nome";
            }
            // A d_cod of 0 means no group filter; any other value keeps only the lines with that
            // dm_cod.
            if (d_cod != 0)
            {
                strPesquisa += @" AND dm_cod=@d_cod";
            }
            // dm_ordem, not dm_linha, sets the order in which the lines come back.
            strPesquisa += @" ORDER BY dm_ordem";

            NpgsqlCommand cmm = new NpgsqlCommand(strPesquisa, Conn);
            // Both parameters are always added, even when the filter that uses them was not
            // appended to the query.
            cmm.Parameters.AddWithValue("dm_nome", "%" + dm_nome + "%");
            cmm.Parameters.AddWithValue("d_cod", d_cod);

            //instanciar listas
            List<CL_Demonst> lstDemonst = new List<CL_Demonst>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmm.ExecuteReader();

                // An empty result returns an empty list, while an error returns null.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lstDemonst.Add(new CL_Demonst(dr));
                    }
                    dr.Close();
                    return lstDemonst;
                }
                else
                {
                    return lstDemonst;
                }
            }
            catch (Exception excecao)
            {
                DB_Funcoes.gravaErro(excecao.ToString());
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

        public static CL_Demonst buscaDemonst(int codigo, String con)//instanciar objeto
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The lookup is by dm_linha, the line number, not by the group code dm_cod.
            String strPesquisa = @"SELECT * FROM demonst WHERE dm_linha=@dm_linha";
            {

                NpgsqlCommand cmm = new NpgsqlCommand(strPesquisa, Conn);
                cmm.Parameters.AddWithValue("dm_linha", codigo);
                try
                {
                    Conn.Open();

                    NpgsqlDataReader dr = cmm.ExecuteReader();
                    if (dr.HasRows)
                    {
                        // Only the first row is used. Null is returned both when no line has this
                        // number and after a logged error.
                        if (dr.Read())
                        {
                            return new CL_Demonst(dr);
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
                catch (Exception excecao)
                {
                    DB_Funcoes.gravaErro(excecao.ToString());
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
        }

        public static String excluiDemonst(CL_Demonst objDemonst, String con)//excluir
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                // One batch removes the democta rows that point at this line through d_linha and
                // then the line itself, so no democta row is left referring to the deleted line.
                String strConection = "DELETE FROM democta WHERE d_linha=@dm_linha; DELETE FROM demonst WHERE dm_linha=@dm_linha";
                NpgsqlCommand cmm = new NpgsqlCommand(strConection, Conn);
                cmm.Parameters.AddWithValue("dm_linha", objDemonst.dm_linha);
                // The same dm_linha value feeds both statements through this single parameter.
                cmm.ExecuteScalar();

                return "OK";
            }
            catch (Exception excecao)
            {
                DB_Funcoes.gravaErro(excecao.ToString());
                return excecao.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        public static String alteraDemonst(CL_Demonst objDemonst, String con)//alterar
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();


                // Only the name is updated; dm_cod, dm_ordem and dm_sinal keep their stored
                // values.
                String strConection = "UPDATE demonst SET dm_nome=@dm_nome WHERE dm_linha=@dm_linha";
                NpgsqlCommand cmm = new NpgsqlCommand(strConection, Conn);
                cmm.Parameters.AddWithValue("dm_linha", objDemonst.dm_linha);
                cmm.Parameters.AddWithValue("dm_nome", objDemonst.dm_nome);
                cmm.ExecuteScalar();


                return "OK";
            }
            catch (Exception excecao)
            {
                DB_Funcoes.gravaErro(excecao.ToString());
                return excecao.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        public static String gravaDemonst(CL_Demonst objDemonst, String con)//gravar
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();


                // No number is generated here. Because buscaCod returns the highest dm_linha plus
                // 1, a number taken from it is free only until some line is inserted with it.
                String strConection = "INSERT INTO demonst (dm_linha, dm_nome, dm_cod, dm_ordem, dm_sinal) VALUES (@dm_linha, @dm_nome, @dm_cod, @dm_ordem, @dm_sinal)";
                NpgsqlCommand cmm = new NpgsqlCommand(strConection, Conn);
                cmm.Parameters.AddWithValue("dm_linha", objDemonst.dm_linha);
                cmm.Parameters.AddWithValue("dm_nome", objDemonst.dm_nome);
                cmm.Parameters.AddWithValue("dm_cod", objDemonst.dm_cod);
                cmm.Parameters.AddWithValue("dm_ordem", objDemonst.dm_ordem);
                cmm.Parameters.AddWithValue("dm_sinal", objDemonst.dm_sinal);
                cmm.ExecuteScalar();


                return "OK";
            }
            catch (Exception excecao)
            {
                DB_Funcoes.gravaErro(excecao.ToString());
                return excecao.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }//fim DB_Demonst
}
