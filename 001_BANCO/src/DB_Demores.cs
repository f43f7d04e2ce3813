/*
 * Maintains the demores table, whose rows are keyed by d_cod and carry a name, and removes
 * everything linked beneath a row when that row is deleted. buscaCod proposes the next d_cod,
 * gravaDemores inserts the code carried by the object, alteraDemores renames a row and
 * buscaDemores loads one row into a CL_Demores. Deletion cascades through democta and demonst
 * before reaching demores. Every method rebuilds Conexao.CONEXAO from its argument, opens a new
 * connection in the static Conn and closes it in finally. Errors are logged via
 * DB_Funcoes.gravaErro and come back as exception text, null or 0.
 */
using System;
using CLASSE;
using Npgsql;

namespace BANCO
{
    public class DB_Demores : Conexao
    {
        /// <summary>
        /// Static and replaced by each method call, so every caller shares this one property.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static string gravaDemores(CL_Demores objDemores, int altera, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                // The object's own d_cod is inserted; buscaCod can supply the next free value
                // before this call.
                String strConection = "INSERT INTO demores (d_cod, d_nome) VALUES (@d_cod, @d_nome)";
                NpgsqlCommand cmm = new NpgsqlCommand(strConection, Conn);
                cmm.Parameters.AddWithValue("d_cod", objDemores.d_cod);
                cmm.Parameters.AddWithValue("d_nome", objDemores.d_nome);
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

        public static String alteraDemores(CL_Demores objDemores, int altera, String con)//alterar
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {

                Conn.Open();

                // Only d_nome changes, and d_cod selects the row to update.
                String strConection = "UPDATE demores SET d_nome=@d_nome WHERE d_cod=@d_cod";
                NpgsqlCommand cmm = new NpgsqlCommand(strConection, Conn);
                cmm.Parameters.AddWithValue("d_nome", objDemores.d_nome);
                cmm.Parameters.AddWithValue("d_cod", objDemores.d_cod);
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

        public static String excluirDemores(CL_Demores objDemores, int altera, String con)//excluir
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                
                // The three statements must run in this order because the first one finds its
                // democta rows through demonst. First go democta rows whose d_linha belongs to a
                // line of this d_cod, then those demonst lines, then the demores row. Deleting
                // demonst first would leave the subquery empty and keep those democta rows.
                String strConection = "DELETE FROM democta WHERE d_linha IN (SELECT dm_linha FROM demonst WHERE dm_cod=@d_cod); DELETE FROM demonst WHERE dm_cod=@d_cod; DELETE FROM demores WHERE d_cod=@d_cod";
                NpgsqlCommand cmm = new NpgsqlCommand(strConection, Conn);
                cmm.Parameters.AddWithValue("d_cod", objDemores.d_cod);
                // ExecuteScalar runs all three statements, and its return value is ignored.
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

        public static int buscaCod(String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Gives the highest d_cod plus 1: a top code of 12 returns 13, and an empty table
            // returns 1.
            String strPesquisa = @"SELECT d_cod FROM demores ORDER BY d_cod DESC LIMIT 1";
            {

                NpgsqlCommand cmm = new NpgsqlCommand(strPesquisa, Conn);

                try
                {
                    Conn.Open();

                    NpgsqlDataReader dr = cmm.ExecuteReader();
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            // A null d_cod would make Convert.ToInt32 throw, and the catch turns
                            // that into 0.
                            return Convert.ToInt32(dr["d_cod"]) + 1;
                        }
                        else
                        {
                            // 0 marks either this case, where HasRows was true but Read found
                            // nothing, or a logged error, so callers should treat 0 as failure.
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

        public static CL_Demores buscaDemores(int codigo, String con)//instanciar objeto
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Returns the row as a CL_Demores, or null when no row has this d_cod or after a
            // logged error.
            String strPesquisa = @"SELECT * FROM demores WHERE d_cod=@d_cod";
            {

                NpgsqlCommand cmm = new NpgsqlCommand(strPesquisa, Conn);
                cmm.Parameters.AddWithValue("d_cod", codigo);
                try
                {
                    Conn.Open();

                    NpgsqlDataReader dr = cmm.ExecuteReader();
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            // Only the first row read is used.
                            return new CL_Demores(dr);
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
    }//fim DB_Demores
}
