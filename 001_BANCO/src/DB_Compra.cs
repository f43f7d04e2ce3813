/*
 * Reads and writes purchase-order rows in the PostgreSQL table compra through Npgsql, where many
 * item rows (each with its own c_id) share one order code c_cod. Every public method follows the
 * same path: DesmontaConexao(con) runs first, Conexao.CONEXAO is then rebuilt by montaDAO from its
 * current value, and a fresh connection is stored in the shared static Conn, opened, used for one
 * command and closed in finally. Because Conn and Conexao.CONEXAO are static, each call replaces
 * the values left by the previous call. Write methods report "OK" (or "OK" plus an id) or the
 * exception text. Query methods return a list, or null on error, and buscacod returns 0 on error;
 * errors are also passed to DB_Funcoes.gravaErro.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// Static data-access methods for the compra table; it inherits Conexao but reaches the
    /// connection string through the static Conexao.CONEXAO.
    /// </summary>
    public class DB_Compra : Conexao
    {
        /// <summary>
        /// Shared by every method here and overwritten at the start of each call, so it only refers
        /// to the connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Computes the next order code as the highest stored c_cod plus one, reading a single row
        /// ordered by c_cod descending. The return value 0 is ambiguous: it comes from an
        /// exception, a NULL c_cod or a failed Read, so a caller cannot tell it apart from those
        /// cases.
        /// </summary>
        public static int buscacod(string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                DB_Compra.Conn = new NpgsqlConnection(Conexao.CONEXAO);
                NpgsqlCommand cmd;
                cmd = new NpgsqlCommand("SELECT c_cod FROM compra ORDER BY c_cod DESC LIMIT 1", Conn);
                List<CL_Compra> lista = new List<CL_Compra>();
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // With an empty table HasRows is false and the method returns 1, so the first
                // order gets code 1; with a stored maximum of 41 it returns 42.
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return dr["c_cod"] is DBNull ? 0 : Convert.ToInt32(dr["c_cod"]) + 1;
                    }
                    return 0;
                }
                return 1;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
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
        /// <summary>
        /// Marks every still-open item of order c_cod as fully received and closes it with a
        /// placeholder invoice, returning "OK" or the exception text.
        /// </summary>
        public static string baixaOrdemCompra(CL_Compra objCompra, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            DB_Compra.Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                // c_qtrec + (c_qtdade - c_qtrec) always equals c_qtdade, for example 4 + (10 - 4)
                // = 10, so the received quantity becomes the ordered quantity. The condition
                // c_nota=0 restricts the update to items with no invoice; because c_nota is then
                // set to 9999999999, a second call finds no matching rows for the same order.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE compra SET c_qtrec=c_qtrec + (c_qtdade-c_qtrec), c_dtrec=@c_dtrec, c_nota=9999999999, c_serie='BAIXA' where c_cod=@c_cod and c_nota=0", Conn);
                cmd.Parameters.AddWithValue("c_cod", objCompra.c_cod);
                // The receive date is sent as a DateTime value holding today's date, with no time
                // part.
                cmd.Parameters.AddWithValue("c_dtrec", DateTime.Today);
                // The affected-row count is not read, so "OK" is also returned when no row matched
                // c_cod.
                cmd.ExecuteScalar();



                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
                return Convert.ToString(ex);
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
        /// Lists order items joined with their supplier row from particip, filtered by the
        /// arguments. A null objEst drops the product filter, a fornec of 0 or below drops the
        /// supplier filter, and modelo "N" (exact, case-sensitive) keeps only items still open.
        /// </summary>
        public static List<CL_Compra> buscaCompraProduto(CL_Est objEst, string modelo, int fornec, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            DB_Compra.Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The always-true C_ID >= 0 gives the WHERE clause a first condition, so each optional
            // filter below can be appended with a leading AND.
            string sql = "SELECT * FROM compra JOIN particip on p_cod=c_codcli WHERE C_ID >=0";

            if (objEst != null)
            {
                sql = sql + " AND est_cod=@est_cod AND est_ngrupo=@est_ngrupo AND est_nsgrup=@est_nsgrup";
            }
            if( fornec > 0)
            {
                sql = sql + " AND c_codcli=@fornec";
            }

            // This keeps items with no invoice yet (c_nota=0) or with a positive pending quantity
            // c_qtpend.
            if (modelo == "N")
            {
                sql = sql + " AND (c_nota=0 OR c_qtpend > 0)";
            }


            sql = sql + " ORDER BY c_cod";
            NpgsqlCommand cmd;
            cmd = new NpgsqlCommand(sql, Conn);
            // Parameters are added whether or not their condition was appended, with "" or 0 as
            // placeholders when objEst is null.
            cmd.Parameters.AddWithValue("est_cod", objEst != null ? objEst.est_cod : "");
            cmd.Parameters.AddWithValue("fornec", fornec);
            cmd.Parameters.AddWithValue("est_tpprod", objEst != null ? objEst.est_tpprod : "");
            cmd.Parameters.AddWithValue("est_ngrupo", objEst != null ? objEst.est_ngrupo : 0);
            cmd.Parameters.AddWithValue("est_nsgrup", objEst != null ? objEst.est_nsgrup : 0);
            NpgsqlDataReader dr;
            List<CL_Compra> objListCompra = new List<CL_Compra>();
            try
            {

                Conn.Open();
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each row is mapped by the CL_Compra constructor that takes the open
                        // reader, so the columns of both compra and particip are available to it.
                        objListCompra.Add(new CL_Compra(dr));
                    }
                    dr.Close();
                    return objListCompra;
                }
                else
                {
                    return objListCompra;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
                // Returning null on error, but an empty list when nothing matched, lets callers
                // tell a failed query from an empty result.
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
        /// Writes the order-level fields (dates, payment terms c_pz and values c_vlr 1 to 8, notes,
        /// delivery, freight, carrier, supplier and date) onto every item row sharing c_cod.
        /// Returns "OK" or the exception text.
        /// </summary>
        public static string gravaFinalOrdemCompra(CL_Compra objCompra, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            DB_Compra.Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                //ABRE CONEXAO
                Conn.Open();
                // The key is c_cod rather than c_id, so all items of the order receive identical
                // header values. The parameter named c_nometrans is written into the column
                // c_transporta.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE compra SET c_dt1=@c_dt1, c_dt2=@c_dt2, c_dt3=@c_dt3, c_dt4=@c_dt4, c_dt5=@c_dt5, c_horaent=@c_horaent, c_obs1=@c_obs1, c_obs2=@c_obs2, c_obs3=@c_obs3, c_obs4=@c_obs4, c_obs5=@c_obs5, c_obs6=@c_obs6, c_obs7=@c_obs7, c_obs8=@c_obs8, c_obs9=@c_obs9, c_obs10=@c_obs10, c_pentrega=@c_pentrega, c_pz1=@c_pz1, c_pz2=@c_pz2, c_pz3=@c_pz3, c_pz4=@c_pz4, c_pz5=@c_pz5, c_vlr1=@c_vlr1, c_vlr2=@c_vlr2, c_vlr3=@c_vlr3, c_vlr4=@c_vlr4, c_vlr5=@c_vlr5, c_frete=@c_frete, c_tpfrete=@c_tpfrete, c_codtrans=@c_codtrans, c_transporta=@c_nometrans, c_codcli=@c_codcli, c_data=@c_data, c_dt6=@c_dt6, c_dt7=@c_dt7, c_dt8=@c_dt8, c_pz6=@c_pz6, c_pz7=@c_pz7, c_pz8=@c_pz8, c_vlr6=@c_vlr6, c_vlr7=@c_vlr7, c_vlr8=@c_vlr8 WHERE c_cod=@c_cod", Conn);
                cmd.Parameters.AddWithValue("c_cod", objCompra.c_cod);
                cmd.Parameters.AddWithValue("c_dt1", objCompra.c_dt1);
                cmd.Parameters.AddWithValue("c_dt2", objCompra.c_dt2);
                cmd.Parameters.AddWithValue("c_dt3", objCompra.c_dt3);
                cmd.Parameters.AddWithValue("c_dt4", objCompra.c_dt4);
                cmd.Parameters.AddWithValue("c_dt5", objCompra.c_dt5);
                cmd.Parameters.AddWithValue("c_dt6", objCompra.c_dt6);
                cmd.Parameters.AddWithValue("c_dt7", objCompra.c_dt7);
                cmd.Parameters.AddWithValue("c_dt8", objCompra.c_dt8);
                cmd.Parameters.AddWithValue("c_horaent", objCompra.c_horaent);
                cmd.Parameters.AddWithValue("c_obs1", objCompra.c_obs1);
                cmd.Parameters.AddWithValue("c_obs2", objCompra.c_obs2);
                cmd.Parameters.AddWithValue("c_obs3", objCompra.c_obs3);
                cmd.Parameters.AddWithValue("c_obs4", objCompra.c_obs4);
                cmd.Parameters.AddWithValue("c_obs5", objCompra.c_obs5);
                cmd.Parameters.AddWithValue("c_obs6", objCompra.c_obs6);
                cmd.Parameters.AddWithValue("c_obs7", objCompra.c_obs7);
                cmd.Parameters.AddWithValue("c_obs8", objCompra.c_obs8);
                cmd.Parameters.AddWithValue("c_obs9", objCompra.c_obs9);
                cmd.Parameters.AddWithValue("c_obs10", objCompra.c_obs10);
                cmd.Parameters.AddWithValue("c_pentrega", objCompra.c_pentrega);
                cmd.Parameters.AddWithValue("c_pz1", objCompra.c_pz1);
                cmd.Parameters.AddWithValue("c_pz2", objCompra.c_pz2);
                cmd.Parameters.AddWithValue("c_pz3", objCompra.c_pz3);
                cmd.Parameters.AddWithValue("c_pz4", objCompra.c_pz4);
                cmd.Parameters.AddWithValue("c_pz5", objCompra.c_pz5);
                cmd.Parameters.AddWithValue("c_pz6", objCompra.c_pz6);
                cmd.Parameters.AddWithValue("c_pz7", objCompra.c_pz7);
                cmd.Parameters.AddWithValue("c_pz8", objCompra.c_pz8);
                cmd.Parameters.AddWithValue("c_vlr1", objCompra.c_vlr1);
                cmd.Parameters.AddWithValue("c_vlr2", objCompra.c_vlr2);
                cmd.Parameters.AddWithValue("c_vlr3", objCompra.c_vlr3);
                cmd.Parameters.AddWithValue("c_vlr4", objCompra.c_vlr4);
                cmd.Parameters.AddWithValue("c_vlr5", objCompra.c_vlr5);
                cmd.Parameters.AddWithValue("c_vlr6", objCompra.c_vlr6);
                cmd.Parameters.AddWithValue("c_vlr7", objCompra.c_vlr7);
                cmd.Parameters.AddWithValue("c_vlr8", objCompra.c_vlr8);
                cmd.Parameters.AddWithValue("c_frete", objCompra.c_frete);
                cmd.Parameters.AddWithValue("c_tpfrete", objCompra.c_tpfrete);
                cmd.Parameters.AddWithValue("c_codtrans", objCompra.c_codtrans);
                cmd.Parameters.AddWithValue("c_nometrans", objCompra.c_nometrans);
                cmd.Parameters.AddWithValue("c_codcli", objCompra.c_codcli);
                cmd.Parameters.AddWithValue("c_data", objCompra.c_data);
                // As in the other updates, the row count is ignored, so an unknown c_cod still
                // yields "OK".
                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
                return Convert.ToString(ex);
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
        /// Removes a whole order, meaning every item row whose c_cod matches, and returns "OK" or
        /// the exception text.
        /// </summary>
        public static string apagaOrdemCompra(CL_Compra objCompra, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            DB_Compra.Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                //ABRE CONEXAO
                Conn.Open();

                // Rows are not checked for received quantities or invoices before they are
                // removed.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM compra where c_cod=@c_cod", Conn);
                cmd.Parameters.AddWithValue("c_cod", objCompra.c_cod);
                cmd.ExecuteScalar();



                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
                return Convert.ToString(ex);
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
        /// Removes a single item row identified by c_id, leaving the other items of the same order
        /// in place.
        /// </summary>
        public static string deletaProduto(CL_Compra objCompra, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            DB_Compra.Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                //ABRE CONEXAO
                Conn.Open();

                // Only objCompra.c_id is read; a c_id of 0 deletes only a row with that exact id,
                // if one exists.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM compra where c_id=@c_id", Conn);
                cmd.Parameters.AddWithValue("c_id", objCompra.c_id);
                cmd.ExecuteScalar();



                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
                return Convert.ToString(ex);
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
        /// Inserts one item row and reports its generated id as "OK" followed by the number.
        /// Callers must strip the "OK" prefix to use the id. c_cod is taken as given from the
        /// object; buscacod is the method here that computes the next code after the highest stored
        /// one.
        /// </summary>
        public static string incluiOrdemCompra(CL_Compra objCompra, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            DB_Compra.Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                //ABRE CONEXAO
                Conn.Open();
                // RETURNING c_id makes the INSERT produce a result row, which is why it runs
                // through ExecuteReader instead of a non-query call.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO compra (c_cod, est_nome, est_nome2, est_nome3, c_codcli, c_data, est_cod, est_tpprod, est_ngrupo, est_nsgrup, c_qtdade, c_preco, c_dalbetor, c_movdig, c_vlrtot, c_qtrec, c_nota, c_ipi, c_vlripi, est_unid, c_dtitem) VALUES (@c_cod, @est_nome, @est_nome2, @est_nome3, @c_codcli, @c_data, @est_cod, @est_tpprod, @est_ngrupo, @est_nsgrup, @c_qtdade, @c_preco, @c_dalbetor, @c_movdig, @c_vlrtot, @c_qtrec, @c_nota, @c_ipi, @c_vlripi, @est_unid, @c_dtitem) returning c_id", Conn);
                cmd.Parameters.AddWithValue("c_cod", objCompra.c_cod);
                cmd.Parameters.AddWithValue("est_nome", objCompra.est_nome);
                cmd.Parameters.AddWithValue("est_nome2", objCompra.est_nome2);
                cmd.Parameters.AddWithValue("est_nome3", objCompra.est_nome3);
                cmd.Parameters.AddWithValue("c_codcli", objCompra.c_codcli);
                cmd.Parameters.AddWithValue("c_data", objCompra.c_data);
                cmd.Parameters.AddWithValue("est_cod", objCompra.est_cod);
                cmd.Parameters.AddWithValue("est_tpprod", objCompra.est_tpprod);
                cmd.Parameters.AddWithValue("est_ngrupo", objCompra.est_ngrupo);
                cmd.Parameters.AddWithValue("est_nsgrup", objCompra.est_nsgrup);
                cmd.Parameters.AddWithValue("c_qtdade", objCompra.c_qtdade);
                cmd.Parameters.AddWithValue("c_preco", objCompra.c_preco);
                cmd.Parameters.AddWithValue("c_dalbetor", objCompra.c_dalbetor);
                cmd.Parameters.AddWithValue("c_movdig", objCompra.c_movdig);
                // The total is recomputed here, not taken from the object: quantity times price
                // plus the IPI amount, for example 3 * 12.50 + 4.00 = 41.50. Any c_vlrtot already
                // set on objCompra is not used.
                cmd.Parameters.AddWithValue("c_vlrtot", (objCompra.c_qtdade * objCompra.c_preco) + objCompra.c_vlripi);
                cmd.Parameters.AddWithValue("c_qtrec", objCompra.c_qtrec);
                cmd.Parameters.AddWithValue("c_nota", objCompra.c_nota);
                cmd.Parameters.AddWithValue("c_ipi", objCompra.c_ipi);
                cmd.Parameters.AddWithValue("c_vlripi", objCompra.c_vlripi);
                cmd.Parameters.AddWithValue("est_unid", objCompra.est_unid);
                cmd.Parameters.AddWithValue("c_dtitem", objCompra.c_dtitem);

                // With RETURNING, a successful insert always yields one row, so the "Erro"
                // branches are reached only if no row comes back.
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The result has no separator, for example "OK57" for c_id 57.
                        return "OK" + Convert.ToInt32(dr["c_id"]);
                    }
                    else
                    {
                        return "Erro";
                    }
                }
                else
                {
                    return "Erro";
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
                return Convert.ToString(ex);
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
        /// Returns every item row of order codigo with its supplier data, an empty list when the
        /// code has no rows, or null on error.
        /// </summary>
        public static List<CL_Compra> buscaCompra(int codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            DB_Compra.Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand cmd;
            // The inner join drops items whose c_codcli has no matching p_cod in particip, so such
            // items are not returned even though they exist in compra.
            cmd = new NpgsqlCommand("SELECT * FROM compra join particip on p_cod=c_codcli WHERE c_cod=@codigo", Conn);
            cmd.Parameters.AddWithValue("codigo", codigo);
            NpgsqlDataReader dr;
            List<CL_Compra> objListCompra = new List<CL_Compra>();
            try
            {

                Conn.Open();
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Rows arrive in the order the database returns them, since this query has
                        // no ORDER BY.
                        objListCompra.Add(new CL_Compra(dr));
                    }
                    dr.Close();
                    return objListCompra;
                }
                else
                {
                    return objListCompra;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
                // The exception is logged through gravaErro before null is returned; the finally
                // block then closes Conn only if Open had succeeded.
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
}
