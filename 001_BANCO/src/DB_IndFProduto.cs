/*
 * Reads and writes product sheet rows in table ind_fproduto, each identified by its control number
 * f_nrctrl and tied to a product by f_produto. Reads join est, clasite, composic and unmedida so
 * each CL_IndFProduto is built from one wide row; writes bind the object's fields to named
 * parameters. Every method builds CONEXAO from con, creates a new connection in the shared static
 * Conn and closes it in finally, with no transactions. buscaid returns one more than the highest
 * f_nrctrl, a value cadastraFichaProduto can then write, since its insert takes the key as given.
 * Errors go to DB_Funcoes.gravaErro and come back as null, 0 or the exception text, depending on
 * the method.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    public class DB_IndFProduto : Conexao
    {
        /// <summary>
        /// Shared by all methods and replaced on each call; the finally block of each method closes
        /// the connection held here.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns every sheet row for product estcod ordered by f_nomemp, passing qtdPrevisao to
        /// each CL_IndFProduto constructor. The inner JOIN on est drops sheet rows whose product
        /// has no est row, while the LEFT JOINs keep rows lacking a fiscal class, group composition
        /// or unit. No match gives an empty list; a failure gives null, so callers must tell the
        /// two apart.
        /// </summary>
        public static List<CL_IndFProduto> buscarfichaproduto(string estcod, string con, int qtdPrevisao)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            String sSQL = " SELECT * FROM ind_fproduto JOIN est on est_cod=f_produto LEFT JOIN clasite ON est_cfisc=cf_codigo LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup LEFT JOIN unmedida ON est_unid=u_unid WHERE f_produto=@f_produto order by f_nomemp";
            List<CL_IndFProduto> tabelaFichaProduto = new List<CL_IndFProduto>();
            // The command is built before the try, so only opening and reading are covered by the
            // error handling.
            NpgsqlCommand cmd = new NpgsqlCommand(sSQL, Conn);
            cmd.Parameters.AddWithValue("f_produto", estcod);

            try
            {
                Conn.Open();

                NpgsqlDataReader objDR = cmd.ExecuteReader();
                if (objDR.HasRows)
                {
                    while (objDR.Read())
                    {
                        // Each joined row becomes one object, built while the reader sits on that
                        // row.
                        tabelaFichaProduto.Add(new CL_IndFProduto(objDR, qtdPrevisao));
                    }
                    objDR.Close();
                    return tabelaFichaProduto;
                }
                else
                {
                    return tabelaFichaProduto; ;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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

        /// <summary>
        /// Returns the first row matching the optional filters, or null when nothing matches or an
        /// error occurs. id &gt; 0 filters by f_nrctrl; a non-empty estcod filters by product, and
        /// only then does a non-empty tipo add f_tpprod. Example: id 5, estcod "" and tipo "A"
        /// yields only "f_nrctrl = 5", ignoring tipo. With id 0 and empty estcod the first row of
        /// the whole join comes back, and with no ORDER BY which row that is isn't fixed.
        /// </summary>
        public static CL_IndFProduto buscaIdFichaProduto(int id, string estcod, string tipo, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The base condition f_nrctrl >= 0 lets each optional filter be appended with a
            // leading "and"; it also excludes rows whose control number is negative or NULL.
            String sSQL = " SELECT * FROM ind_fproduto join est on est_cod=f_produto left join clasite on est_cfisc=cf_codigo LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup LEFT JOIN unmedida ON est_unid=u_unid WHERE f_nrctrl >= 0 ";
            if (id > 0)
            {
                sSQL = sSQL + "and f_nrctrl =@f_nrctrl ";
            }
            // A null estcod also passes this test, so the filter compares f_produto with NULL and
            // no row matches.
            if (estcod != "")
            {
                sSQL = sSQL + "and f_produto=@estcod ";
                if (tipo != "")
                {
                    sSQL = sSQL + "and f_tpprod=@tipo ";
                }
            }
            NpgsqlCommand cmd = new NpgsqlCommand(sSQL, Conn);
            // All three parameters are bound whatever filters were appended.
            cmd.Parameters.AddWithValue("f_nrctrl", id);
            cmd.Parameters.AddWithValue("estcod", estcod);
            cmd.Parameters.AddWithValue("tipo", tipo);

            try
            {
                Conn.Open();

                NpgsqlDataReader objDR = cmd.ExecuteReader();
                if (objDR.HasRows)
                {
                    if (objDR.Read())
                    {
                        // Passes 0 as the second constructor argument, the value
                        // buscarfichaproduto fills from qtdPrevisao.
                        return new CL_IndFProduto(objDR, 0);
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
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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

        /// <summary>
        /// Deletes every sheet row of the product in objIndFProduto.f_produto, whereas
        /// excluiFichaProduto removes a single row by f_nrctrl. Zero matching rows still returns
        /// "OK".
        /// </summary>
        public static string apagaFichaProduto(CL_IndFProduto objIndFProduto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM ind_fproduto WHERE f_produto=@f_produto ", Conn);

                cmd.Parameters.AddWithValue("f_produto", objIndFProduto.f_produto);

                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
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
        /// Deletes only the row whose f_nrctrl equals the object's; "OK" is returned whether or not
        /// such a row existed.
        /// </summary>
        public static string excluiFichaProduto(CL_IndFProduto objIndFProduto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM ind_fproduto WHERE f_nrctrl=@f_nrctrl ", Conn);

                cmd.Parameters.AddWithValue("f_nrctrl", objIndFProduto.f_nrctrl);

                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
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
        /// Overwrites every column of the row matched by f_nrctrl, f_produto included, so each
        /// field of the object must hold its intended value; "OK" comes back even when no row
        /// matched. Parameters are named, so their binding order doesn't have to follow the SET
        /// list.
        /// </summary>
        public static string alteraFichaProduto(CL_IndFProduto objIndFProduto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                String sSQL = "UPDATE ind_fproduto" + " SET f_produto=@f_produto"
                                + ", f_nome=@f_nome"
                                + ", f_tipo=@f_tipo"
                                + ", f_qtdade=@f_qtdade"
                                + ", f_vlrunit=@f_vlrunit"
                                + ", f_vlrtot=@f_vlrtot"
                                + ", f_dimensao=@f_dimensao"
                                + ", f_qtdmov=@f_qtdmov"
                                + ", f_basepeso=@f_basepeso"
                                + ", f_percqueb=@f_percqueb"
                                + ", f_resulmp=@f_resulmp"
                                + ", f_matprima=@f_matprima"
                                + ", f_nomemp=@f_nomemp"
                                + ", f_unid=@f_unid"
                                + ", f_tpprod=@f_tpprod"
                                + ", f_obrigat=@f_obrigat"
                                + " WHERE f_nrctrl=@f_nrctrl";

                NpgsqlCommand cmd = new NpgsqlCommand(sSQL, Conn);
                cmd.Parameters.AddWithValue("f_produto", objIndFProduto.f_produto);
                cmd.Parameters.AddWithValue("f_nrctrl", objIndFProduto.f_nrctrl);
                cmd.Parameters.AddWithValue("f_nome", objIndFProduto.f_nome);
                cmd.Parameters.AddWithValue("f_tipo", objIndFProduto.f_tipo);
                cmd.Parameters.AddWithValue("f_qtdade", objIndFProduto.f_qtdade);
                cmd.Parameters.AddWithValue("f_vlrunit", objIndFProduto.f_vlrunit);
                cmd.Parameters.AddWithValue("f_vlrtot", objIndFProduto.f_vlrtot);
                cmd.Parameters.AddWithValue("f_dimensao", objIndFProduto.f_dimensao);
                cmd.Parameters.AddWithValue("f_qtdmov", objIndFProduto.f_qtdmov);
                cmd.Parameters.AddWithValue("f_basepeso", objIndFProduto.f_basepeso);
                cmd.Parameters.AddWithValue("f_percqueb", objIndFProduto.f_percqueb);
                cmd.Parameters.AddWithValue("f_resulmp", objIndFProduto.f_resulmp);
                cmd.Parameters.AddWithValue("f_matprima", objIndFProduto.f_matprima);
                cmd.Parameters.AddWithValue("f_tpprod", objIndFProduto.f_tpprod);
                cmd.Parameters.AddWithValue("f_nomemp", objIndFProduto.f_nomemp);
                cmd.Parameters.AddWithValue("f_unid", objIndFProduto.f_unid);
                cmd.Parameters.AddWithValue("f_obrigat", objIndFProduto.f_obrigat);

                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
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
        /// Inserts one sheet row with all seventeen columns taken from the object; f_nrctrl is
        /// written as given, so the object must already carry a control number, such as the one
        /// from buscaid.
        /// </summary>
        public static string cadastraFichaProduto(CL_IndFProduto objIndFProduto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                String sSQL = "INSERT INTO ind_fproduto (f_produto, f_nrctrl, f_nome, f_tipo, f_qtdade, f_vlrunit, f_vlrtot, "
                                + "f_dimensao, f_qtdmov, f_basepeso, f_percqueb, f_resulmp, f_matprima, f_nomemp, f_unid, f_tpprod, "
                                + "f_obrigat) VALUES (@f_produto, @f_nrctrl, @f_nome, @f_tipo, @f_qtdade, "
                                + " @f_vlrunit, @f_vlrtot, @f_dimensao, @f_qtdmov, @f_basepeso, @f_percqueb, "
                                + " @f_resulmp, @f_matprima, @f_nomemp, @f_unid, @f_tpprod, @f_obrigat)";

                NpgsqlCommand cmd = new NpgsqlCommand(sSQL, Conn);

                cmd.Parameters.AddWithValue("f_produto", objIndFProduto.f_produto);
                cmd.Parameters.AddWithValue("f_nrctrl", objIndFProduto.f_nrctrl);
                cmd.Parameters.AddWithValue("f_nome", objIndFProduto.f_nome);
                cmd.Parameters.AddWithValue("f_tipo", objIndFProduto.f_tipo);
                cmd.Parameters.AddWithValue("f_qtdade", objIndFProduto.f_qtdade);
                cmd.Parameters.AddWithValue("f_vlrunit", objIndFProduto.f_vlrunit);
                cmd.Parameters.AddWithValue("f_vlrtot", objIndFProduto.f_vlrtot);
                cmd.Parameters.AddWithValue("f_dimensao", objIndFProduto.f_dimensao);
                cmd.Parameters.AddWithValue("f_qtdmov", objIndFProduto.f_qtdmov);
                cmd.Parameters.AddWithValue("f_basepeso", objIndFProduto.f_basepeso);
                cmd.Parameters.AddWithValue("f_percqueb", objIndFProduto.f_percqueb);
                cmd.Parameters.AddWithValue("f_resulmp", objIndFProduto.f_resulmp);
                cmd.Parameters.AddWithValue("f_matprima", objIndFProduto.f_matprima);
                cmd.Parameters.AddWithValue("f_tpprod", objIndFProduto.f_tpprod);
                cmd.Parameters.AddWithValue("f_nomemp", objIndFProduto.f_nomemp);
                cmd.Parameters.AddWithValue("f_unid", objIndFProduto.f_unid);
                cmd.Parameters.AddWithValue("f_obrigat", objIndFProduto.f_obrigat);

                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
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
        /// Returns the next control number by sorting f_nrctrl descending and keeping one row.
        /// Example: highest 41 gives 42; an empty table gives 1. A NULL in the top row gives 0, and
        /// PostgreSQL sorts NULLs first in descending order, so any NULL f_nrctrl yields 0; an
        /// exception also gives 0, and callers can't tell these cases apart.
        /// </summary>
        public static int buscaid(String con)
        {
            try
            {
                // Connection setup sits inside the try here, unlike the other methods, so its
                // exceptions are logged too.
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                String sSQL = "SELECT f_nrctrl FROM ind_fproduto ";
                sSQL = sSQL + " ORDER BY f_nrctrl DESC LIMIT 1";
                NpgsqlCommand cmd = new NpgsqlCommand(sSQL, Conn);

                Conn.Open();

                NpgsqlDataReader objDR = cmd.ExecuteReader();
                if (objDR.HasRows)
                {
                    if (objDR.Read())
                    {
                        return objDR["f_nrctrl"] is DBNull ? 0 : Convert.ToInt32(objDR["f_nrctrl"]) + 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // No rows means an empty table, so numbering starts at 1.
                    return 1;
                }
            }
            catch (Exception e)
            {
                BANCO.DB_Funcoes.gravaErro(e.ToString());
                return 0;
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
