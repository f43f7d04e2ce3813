/*
 * Maintains tec_cultura rows, keyed by cl_codigo and tied to a product through cl_prod, cl_ngrupo
 * and cl_nsgrup. listar returns all rows for one such product, buscaTeccultura returns one row by
 * code, and the write methods insert, update or delete single rows, returning "OK" or the
 * exception text. buscaCodigo works out the next code as the highest stored one plus one. Each
 * method rebuilds the static Conexao.CONEXAO from the caller's connection text, puts a new
 * connection in the static Conn and closes it in finally; none of them uses a transaction.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_Teccultura : Conexao
    {
        private static NpgsqlConnection conn;
        public static NpgsqlConnection Conn
        {
            get { return DB_Teccultura.conn; }
            set { DB_Teccultura.conn = value; }
        }

        /// <summary>
        /// All three filters must match, with est_cod compared to cl_prod. Returns an empty list
        /// when nothing matches and null after a logged error. There is no ORDER BY, so the row
        /// order is left to the database.
        /// </summary>
        public static List<CL_Teccultura> listar(string est_cod, int ngrupo, int nsgrupo, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            String sql = "SELECT * FROM tec_cultura WHERE cl_prod=@est_cod AND cl_ngrupo=@ngrupo AND cl_nsgrup=@nsgrupo";

            List<CL_Teccultura> List = new List<CL_Teccultura>();

            NpgsqlCommand comand = new NpgsqlCommand(sql, Conn);

            comand.Parameters.AddWithValue("est_cod", est_cod);
            comand.Parameters.AddWithValue("ngrupo", ngrupo);
            comand.Parameters.AddWithValue("nsgrupo", nsgrupo);

            try
            {
                Conn.Open();
                NpgsqlDataReader Res = comand.ExecuteReader();

                if (Res.HasRows)
                {
                    while (Res.Read())
                    {
                        List.Add(new CL_Teccultura(Res));
                    }

                    Res.Close();
                    return List;
                }
                else
                {
                    return List;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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

        /// <summary>
        /// Returns null both when cl_codigo is not found and when an error was logged.
        /// </summary>
        public static CL_Teccultura buscaTeccultura(int cl_codigo, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand comand = new NpgsqlCommand("SELECT * FROM tec_cultura WHERE cl_codigo=@cl_codigo", Conn);

            comand.Parameters.AddWithValue("cl_codigo", cl_codigo);

            try
            {
                Conn.Open();
                NpgsqlDataReader Res = comand.ExecuteReader();

                if (Res.HasRows)
                {
                    if (Res.Read())
                    {
                        return new CL_Teccultura(Res);
                    }
                    else
                    {
                        return null;
                    }
                }
                else//SE NAO ENCONTRAR
                {
                   return null;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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

        /// <summary>
        /// Only cl_codigo is read from the object. "OK" comes back even when no row had that code,
        /// since the ExecuteScalar result is ignored.
        /// </summary>
        public static String excluiTeccultura(CL_Teccultura objTeccultura, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                String sql = "DELETE FROM tec_cultura WHERE cl_codigo=@cl_codigo";
                NpgsqlCommand comand = new NpgsqlCommand(sql, Conn);

                comand.Parameters.AddWithValue("cl_codigo", objTeccultura.cl_codigo);

                comand.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Rewrites every column except cl_codigo, which picks the row. An unknown code updates
        /// nothing and still returns "OK".
        /// </summary>
        public static String alteraTeccultura(CL_Teccultura objTeccultura, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                String sql = "UPDATE tec_cultura SET cl_prod=@cl_prod, cl_ngrupo=@cl_ngrupo, cl_nsgrup=@cl_nsgrup, cl_nome=@cl_nome, cl_cultura=@cl_cultura, cl_dosagem=@cl_dosagem, cl_carenci=@cl_carenci, cl_epoca=@cl_epoca, cl_diag=@cl_diag"
                    + ", tec_unidsig=@tec_unidsig, cl_codsiga=@cl_codsiga, cl_diagsig=@cl_diagsig WHERE cl_codigo=@cl_codigo";
                NpgsqlCommand comand = new NpgsqlCommand(sql, Conn);

                comand.Parameters.AddWithValue("cl_prod", objTeccultura.cl_prod);
                comand.Parameters.AddWithValue("cl_ngrupo", objTeccultura.cl_ngrupo);
                comand.Parameters.AddWithValue("cl_nsgrup", objTeccultura.cl_nsgrup);
                comand.Parameters.AddWithValue("cl_nome", objTeccultura.cl_nome);
                comand.Parameters.AddWithValue("cl_cultura", objTeccultura.cl_cultura);
                comand.Parameters.AddWithValue("cl_dosagem", objTeccultura.cl_dosagem);
                comand.Parameters.AddWithValue("cl_carenci", objTeccultura.cl_carenci);
                comand.Parameters.AddWithValue("cl_epoca", objTeccultura.cl_epoca);
                comand.Parameters.AddWithValue("cl_diag", objTeccultura.cl_diag);
                // The column is tec_unidsig while the property is cl_unidsig; the parameter name
                // follows the column used in the SQL.
                comand.Parameters.AddWithValue("tec_unidsig", objTeccultura.cl_unidsig);
                comand.Parameters.AddWithValue("cl_codsiga", objTeccultura.cl_codsiga);
                comand.Parameters.AddWithValue("cl_diagsig", objTeccultura.cl_diagsig);
                comand.Parameters.AddWithValue("cl_codigo", objTeccultura.cl_codigo);

                comand.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// The insert lists no cl_codigo column, so a code obtained from buscaCodigo is not passed
        /// in, and cl_codigo gets whatever the table itself provides.
        /// </summary>
        public static String gravaTeccultura(CL_Teccultura objTeccultura, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                String sql = "INSERT INTO tec_cultura (cl_prod, cl_ngrupo, cl_nsgrup, cl_nome, cl_cultura, cl_dosagem, cl_carenci, cl_epoca, cl_diag"
                            + ", tec_unidsig, cl_codsiga, cl_diagsig) VALUES(@cl_prod, @cl_ngrupo, @cl_nsgrup, @cl_nome"
                            + ", @cl_cultura, @cl_dosagem, @cl_carenci, @cl_epoca, @cl_diag, @tec_unidsig, @cl_codsiga, @cl_diagsig)";
                NpgsqlCommand comand = new NpgsqlCommand(sql, Conn);

                comand.Parameters.AddWithValue("cl_prod", objTeccultura.cl_prod);
                comand.Parameters.AddWithValue("cl_ngrupo", objTeccultura.cl_ngrupo);
                comand.Parameters.AddWithValue("cl_nsgrup", objTeccultura.cl_nsgrup);
                comand.Parameters.AddWithValue("cl_nome", objTeccultura.cl_nome);
                comand.Parameters.AddWithValue("cl_cultura", objTeccultura.cl_cultura);
                comand.Parameters.AddWithValue("cl_dosagem", objTeccultura.cl_dosagem);
                comand.Parameters.AddWithValue("cl_carenci", objTeccultura.cl_carenci);
                comand.Parameters.AddWithValue("cl_epoca", objTeccultura.cl_epoca);
                comand.Parameters.AddWithValue("cl_diag", objTeccultura.cl_diag);
                // Same column-to-property mapping as the update: tec_unidsig is filled from
                // cl_unidsig.
                comand.Parameters.AddWithValue("tec_unidsig", objTeccultura.cl_unidsig);
                comand.Parameters.AddWithValue("cl_codsiga", objTeccultura.cl_codsiga);
                comand.Parameters.AddWithValue("cl_diagsig", objTeccultura.cl_diagsig);

                comand.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns one more than the highest cl_codigo. With codes 3, 7 and 41 stored it returns
        /// 42, and with an empty table it returns 1. Zero is returned only on a failed read or a
        /// logged error, so callers can treat 0 as no code available.
        /// </summary>
        public static int buscaCodigo(String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand comand = new NpgsqlCommand("SELECT cl_codigo FROM tec_cultura ORDER BY cl_codigo DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader Res = comand.ExecuteReader();

                if (Res.HasRows)
                {
                    if (Res.Read())
                    {
                        // If the highest row holds a null cl_codigo, Convert.ToInt32 throws on the
                        // database null, and the catch turns that into 0.
                        return Convert.ToInt32(Res["cl_codigo"]) + 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else//SE NAO ENCONTRAR
                {
                    // No rows at all means an empty table, so numbering starts at 1.
                    return 1;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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

}
