/*
 * Stores, reads and changes sales orders in a PostgreSQL database through Npgsql, as static
 * methods that work on the pedido header table, the pedidos item table and the tables joined to
 * them. Every method follows the same path: it calls DB_Funcoes.DesmontaConexao(con), replaces
 * Conexao.CONEXAO with the result of Conexao.montaDAO, puts a new NpgsqlConnection from that
 * string into the shared static Conn, runs parameterized SQL, maps rows to CL_Pedido objects and
 * closes Conn in finally. Writes that touch several rows or tables share one NpgsqlTransaction on
 * that connection. Errors are handed to DB_Funcoes.gravaErro and turned into return values such as
 * 0, null, a negative sum or the exception text, so callers must check results instead of catching
 * exceptions.
 */
using CLASSE;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Npgsql;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Inherits Conexao, whose static CONEXAO string is rebuilt at the start of every method here.
    /// The class holds no instance state: every member is static and each call gets its connection
    /// string from its own con argument.
    /// </summary>
    public class DB_Pedido : Conexao
    {
        /// <summary>
        /// Shared by every method of the class. Each call assigns a new connection here before
        /// opening it, and its finally block tests and closes whatever connection this property
        /// holds at that moment.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Inserts a bare order header and returns the p_cod the database generated for it. The
        /// header gets today's date and time, the four vendor codes, p_vdigit 'S', p_status 'NOVO'
        /// and p_precofil 'T'; all other columns keep their defaults. Returns 0 when the insert
        /// fails or the key comes back null, and 1 when the reader reports no rows.
        /// </summary>
        public static Int32 buscaCod(string dalbetor, int vend, int vend2, int vend3, int vend4,string con)
        {
            try
            {
                // The order matters: DesmontaConexao runs with the caller's con first, then
                // montaDAO receives the current CONEXAO and its result replaces it, and only then
                // is the connection object built from that string.
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);
                // The 'set datestyle' prefix runs in the same command, so the server reads date
                // text in this session as day-month-year. RETURNING p_cod hands back the generated
                // key as a one-row result, which is why the insert goes through ExecuteReader
                // rather than ExecuteNonQuery.
                string sql = "set datestyle to 'DMY'; INSERT INTO pedido (p_data, p_dalbetor, p_vend, p_vend2, p_vend3, p_vend4, p_vdigit, p_status, p_hora, p_precofil) VALUES (@p_data, @dalbetor, @vend, @p_vend2, @p_vend3, @p_vend4, 'S', 'NOVO', @p_hora, @p_precofil) RETURNING p_cod";
                // p_hora is stored as text formatted by the current culture's short time pattern,
                // for example "14:05" for a day-clock culture; listar later joins this text onto
                // p_data to rebuild the full timestamp.
                string hora = DateTime.Now.ToShortTimeString();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // p_data receives the full current DateTime, time included; how much of it is kept
                // depends on the column type.
                cmd.Parameters.AddWithValue("p_data", DateTime.Now);
                cmd.Parameters.AddWithValue("dalbetor", dalbetor);
                cmd.Parameters.AddWithValue("vend", vend);
                cmd.Parameters.AddWithValue("p_vend2", vend2);
                cmd.Parameters.AddWithValue("p_vend3", vend3);
                cmd.Parameters.AddWithValue("p_vend4", vend4);
                cmd.Parameters.AddWithValue("p_hora", hora);
                cmd.Parameters.AddWithValue("p_precofil", "T");
                // The connection is opened only after the command and all its parameters are
                // built, so nothing reaches the database before this point.
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // A null p_cod maps to 0, the same value the catch block returns, so 0
                        // always means that no usable order code came back.
                        return dr["p_cod"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["p_cod"]);
                    }
                    return 0;
                }
                return 1;
            }
            catch (Exception ex)
            {

                // The full exception text, stack included, goes to gravaErro and the method
                // returns 0 instead of rethrowing.
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {

                // Closes only when the connection actually reached the Open state; if the failure
                // happened before Conn.Open there is nothing to close.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the next internal order number for one calendar day: the highest non-null
        /// p_pedint on that date plus one. For example, if the day's orders carry p_pedint 3, 5 and
        /// 7, the query returns 7 and the method returns 8. Returns 1 when the day has no numbered
        /// orders and 0 on error.
        /// </summary>
        public static Int32 buscaQtdePedidoDia(DateTime data, string con)
        {


            try
            {
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);
                // ORDER BY p_pedint DESC LIMIT 1 yields only the largest number, so the result
                // does not depend on how many orders the day has; rows with null p_pedint are
                // excluded and never count as the maximum.
                string sql = "SELECT p_pedint FROM pedido WHERE p_data=@data AND p_pedint IS NOT NULL ORDER by p_pedint DESC LIMIT 1";
                string hora = DateTime.Now.ToShortTimeString();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // Only the date part is sent, so a time of day carried by the argument has no
                // effect on which orders match.
                cmd.Parameters.AddWithValue("data", data.Date);
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The +1 turns the highest existing number into the next free one; the
                        // null branch cannot occur because of the IS NOT NULL filter, but would
                        // also yield 1.
                        return dr["p_pedint"] is System.DBNull ? 1 : System.Convert.ToInt32(dr["p_pedint"]) + 1;
                    }
                    return 0;
                }
                // No row for that date means numbering starts at 1.
                return 1;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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

        /// <summary>
        /// Lists the distinct table and comanda pairs that still have open orders (p_encer null and
        /// p_comanda greater than zero) for a single table number within a p_data range. Returns an
        /// empty list when nothing matches and null on a database error; errors while building the
        /// connection string occur before the try and reach the caller.
        /// </summary>
        public static List<CLASSE.CL_Pedido> listarMesasComanda(DateTime dataI, DateTime dataF, int p_mesa, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            List<CL_Pedido> lstObj = new List<CL_Pedido>();
            // GROUP BY on both columns collapses several orders of the same comanda into a single
            // row, for example three orders of table 4, comanda 12 give one entry; ORDER BY keeps
            // the list sorted by table then comanda.
            NpgsqlCommand comm = new NpgsqlCommand("SELECT p_mesa, p_comanda FROM pedido WHERE p_comanda>0 AND p_encer IS NULL AND p_data>=@dataI AND p_data<=@dataF AND p_mesa=@p_mesa GROUP BY p_mesa, p_comanda ORDER BY p_mesa, p_comanda", Conn);
            comm.Parameters.AddWithValue("p_mesa", p_mesa);
            comm.Parameters.AddWithValue("dataI", dataI);
            comm.Parameters.AddWithValue("dataF", dataF);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        // Only p_comanda and p_mesa are filled; every other CL_Pedido member keeps
                        // its default value.
                        lstObj.Add(new CLASSE.CL_Pedido {
                            p_comanda = dr["p_comanda"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["p_comanda"]),
                            p_mesa = dr["p_mesa"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["p_mesa"])
                        });
                    }
                    // The reader is closed before returning; the connection itself is closed later
                    // in finally.
                    dr.Close();
                    return lstObj;
                }

                return lstObj;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                // Returns null, not an empty list, on failure, so callers can tell a failed query
                // from a table with no open comandas.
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
        /// Reports the p_cod that the next insert is expected to receive by reading last_value of
        /// pedido_p_cod_seq and adding one, for example 150 becomes 151. Reading the sequence
        /// relation does not advance it, so calling this repeatedly returns the same number until
        /// an order is inserted. Returns 0 when no row is read or on error.
        /// </summary>
        public static Int32 buscaProxCod(string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string sql = "SELECT last_value + 1 as p_cod FROM pedido_p_cod_seq";
            List<CLASSE.CL_Pedido> lstObj = new List<CL_Pedido>();
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return dr["p_cod"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["p_cod"]);
                    }
                    return 0;
                }
                return 0;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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

        /// <summary>
        /// Lists the distinct table numbers that have open orders with a comanda inside a p_data
        /// range. The mesas argument narrows the range of table numbers: "CLIENTES" keeps tables
        /// below 500, "CONVENIO" keeps 500 and above, and any other value applies no table-number
        /// filter.
        /// </summary>
        public static List<CLASSE.CL_Pedido> listarMesas(DateTime dataI, DateTime dataF, string mesas,  string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string sql = "SELECT p_mesa FROM pedido WHERE p_comanda>0 AND p_encer IS NULL AND p_data>=@dataI AND p_data<=@dataF";
            // The split point is fixed at 500: table 499 appears only under CLIENTES, table 500
            // only under CONVENIO; both appear for any other mesas value.
            if (mesas == "CLIENTES")
                sql += " AND p_mesa < 500";
            else if (mesas == "CONVENIO")
                sql += " AND p_mesa >= 500";

            // GROUP BY is appended after the optional filter so the WHERE clause is complete
            // before grouping; each table number appears once however many open orders it has.
            sql += " GROUP BY p_mesa ORDER BY p_mesa";
            List<CLASSE.CL_Pedido> lstObj = new List<CL_Pedido>();
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("dataI", dataI);
            comm.Parameters.AddWithValue("dataF", dataF);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {

                    while (dr.Read())
                    {

                        // Only p_mesa is filled in each returned object.
                        lstObj.Add(new CLASSE.CL_Pedido
                        {
                            p_mesa = dr["p_mesa"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["p_mesa"])
                        });
                    }
                    dr.Close();
                    return lstObj;
                }
                return lstObj;

            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Loads the single order whose p_idplug equals the given text, joined with its customer,
        /// vendor, payment condition, tax, address complement and status rows. Returns null when no
        /// order matches or on error.
        /// </summary>
        public static CL_Pedido buscaPedidoPlug4Market(string idPlug4Market, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // All joins are LEFT JOINs, so the order is returned even when it has no customer,
            // vendor or condition; the missing columns then read as DBNull.
            NpgsqlCommand comm = new NpgsqlCommand("SELECT * FROM pedido pe LEFT JOIN particip pa ON p_codcli = pa.p_cod LEFT JOIN convenio ON pe.p_vend = con_cod LEFT JOIN condic ON p_ccondi = c_cod LEFT JOIN tribut ON c_tribut=tri_cod LEFT JOIN part_compl ON pc_codigo=p_codend LEFT JOIN status ON p_idstatus = s_id WHERE pe.p_idplug=@idPlug4Market", Conn);
            comm.Parameters.AddWithValue("idPlug4Market", idPlug4Market);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The CL_Pedido constructor fills the object from the current row, and the
                        // initializer then overwrites the display fields from the joined tables; a
                        // DBNull becomes "" through ToString, so missing partners give empty names
                        // rather than exceptions.
                        return new CL_Pedido(dr)
                        {
                            p_clinom = dr["p_nome"].ToString().Trim(),
                            p_nomeVend = dr["con_nome"].ToString().Trim(),
                            p_nomeCondic = dr["c_nome"].ToString().Trim(),
                            p_cliest = dr["p_est"].ToString().Trim(),
                            p_clifone = dr["p_fone"].ToString().Trim()
                        };
                    }
                    return null;
                }
                return null;

            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Returns the value of one caller-named column of the order with p_cod equal to codigo,
        /// converted to double. The column name is written into the SQL text, so it is first
        /// checked to contain only letters, digits, underscores and dots; a name such as "p_total"
        /// passes, while "p total" fails and the method returns 0 without touching the database.
        /// Returns 0 as well when the order is missing, the value is null or the query fails.
        /// </summary>
        public static Double buscaCodigoFilial(int codigo, string campo, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The check runs after Conn is assigned but before it is opened, so a rejected name
            // returns without any connection being opened.
            if (campo == null || !Regex.IsMatch(campo, @"^[A-Za-z0-9_.]+$"))
            {
                return 0;
            }
            // The column is aliased as valor so the reader can fetch it by a fixed name whatever
            // column was requested.
            NpgsqlCommand comm = new NpgsqlCommand("SELECT " + campo + " AS valor FROM pedido WHERE p_cod=@codigo", Conn);
            comm.Parameters.AddWithValue("codigo", codigo);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return dr["valor"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["valor"]);
                    }
                    return 0;
                }
                return 0;

            }
            catch (Exception ex)
            {
                // The exception is not passed to gravaErro here; the method just returns 0.
                ex.ToString();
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


        /// <summary>
        /// Reports whether any order carries p_cupom equal to identificador, using HasRows without
        /// reading the row. Returns true also when the query throws, so a failed lookup is reported
        /// the same way as an existing identifier.
        /// </summary>
        public static Boolean verificaExistenciaIdentificado(string identificador, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand comm = new NpgsqlCommand("SELECT p_cod FROM pedido WHERE p_cupom=@p_cupom", Conn);
            comm.Parameters.AddWithValue("p_cupom", identificador);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    // Any number of matching orders gives true; the rows themselves are never
                    // read.
                    return true;
                }
                return false;

            }
            catch (Exception ex)
            {
                ex.ToString();
                return true;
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
        /// Creates several orders with their items in one transaction. For each CL_Pedido it
        /// inserts a header with the current date and time, reads back the generated p_cod, then
        /// inserts every CL_Pedidos in ped.pedidos with that code as ped_cod. Returns "OK" after
        /// committing all of them, a fixed message when a header code cannot be read, or the
        /// exception text on error; in the last two cases no commit happens and the open
        /// transaction is discarded when the connection is closed.
        /// </summary>
        public static string gravaPedidoSolicitacaoCompra(List<CL_Pedido> objListPedido, string con)
        {
            try
            {

                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);
                Conn.Open();
                // Every header and item command is built with this transaction, so either all
                // orders of the list are committed together at the end or none of them is.
                NpgsqlTransaction tran = Conn.BeginTransaction();
                NpgsqlDataReader dr;
                foreach (CL_Pedido ped in objListPedido)
                {
                    // Same header insert pattern as buscaCod, but it also copies customer,
                    // condition and observation fields from the CL_Pedido and sets p_movdig to
                    // now.
                    string sql = "set datestyle to 'DMY'; INSERT INTO pedido (p_data, p_dalbetor, p_vend, p_vend2, p_vend3, p_vend4, p_vdigit, p_status, p_hora,p_codcli, p_ccondi, p_movdig, p_clinom, p_cliend, p_clicid, p_clicpf, p_iest, p_forhomol, p_obped1, p_obped2) VALUES (@p_data, @dalbetor, @vend, @p_vend2, @p_vend3, @p_vend4, 'S', 'NOVO', @p_hora, @p_codcli, @p_ccondi,@p_movdig, @p_clinom, @p_cliend, @p_clicid, @p_clicpf, @p_iest, @p_forhomol, @p_obped1, @p_obped2) RETURNING p_cod";
                    string hora = DateTime.Now.ToShortTimeString();
                    NpgsqlCommand comm = new NpgsqlCommand(sql, Conn, tran);
                    comm.Parameters.AddWithValue("p_data", DateTime.Now);
                    comm.Parameters.AddWithValue("dalbetor", ped.p_dalbetor);
                    comm.Parameters.AddWithValue("vend", ped.p_vend);
                    comm.Parameters.AddWithValue("p_vend2", ped.p_vend2);
                    comm.Parameters.AddWithValue("p_vend3", ped.p_vend3);
                    comm.Parameters.AddWithValue("p_vend4", ped.p_vend4);
                    comm.Parameters.AddWithValue("p_hora", hora);
                    comm.Parameters.AddWithValue("p_codcli", ped.p_codcli);
                    comm.Parameters.AddWithValue("p_ccondi", ped.p_condic);
                    comm.Parameters.AddWithValue("p_movdig", DateTime.Now);
                    comm.Parameters.AddWithValue("p_clinom", ped.p_clinom);
                    comm.Parameters.AddWithValue("p_cliend", ped.p_cliend);
                    comm.Parameters.AddWithValue("p_clicid", ped.p_clicid);
                    comm.Parameters.AddWithValue("p_clicpf", ped.p_clicpf);
                    comm.Parameters.AddWithValue("p_iest", ped.p_iest);
                    comm.Parameters.AddWithValue("p_forhomol", ped.p_forhomol);
                    comm.Parameters.AddWithValue("p_obped1", ped.p_obped1);
                    comm.Parameters.AddWithValue("p_obped2", ped.p_obped2);
                    // One reader variable serves every header in the loop; it must be closed
                    // before the item inserts run because a connection can have only one open
                    // reader at a time.
                    dr = comm.ExecuteReader();
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            // codPed links all items of this header to it; a null key would make
                            // them point to order 0.
                            int codPed = dr["p_cod"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["p_cod"]);
                            // Closed here, right after reading the key, so the item commands below
                            // can run on the same connection.
                            dr.Close();
                            // The items are inserted in list order, each with ped_cod set to the
                            // header just created.
                            foreach (CL_Pedidos item in ped.pedidos)
                            {
                                NpgsqlCommand comm2 = new NpgsqlCommand("INSERT INTO pedidos" +
                                    "(ped_cod, ped_data, est_cod, est_nome, est_nome2, est_nome3, est_nome4, ped_qtdade," +
                                    "ped_preco, ped_qtpend, ped_desc, ped_vldesc, ped_basest, ped_icmst, ped_vlripi, ped_cfisc, ped_tribut," +
                                    "ped_unid, ped_vltabe, ped_vlcust, ped_ean, ped_eantri, ped_comis, ped_peso, ped_pesolq, ped_dalbetor, ped_movdig, ped_refer, ped_rgarma, ped_ngauch, est_tpprod, est_ngrupo, est_nsgrup, ped_nota, ped_qtrec," +
                                    "ped_autori, ped_comis2, ped_comis3, ped_comis4, ped_vistex, ped_cubagem, ped_mvesto, ped_nrlote, ped_fablote, ped_vallote, ped_obs1, ped_obs2, ped_vlrop, ped_acres1, ped_acres2, ped_acres3, ped_acres4, ped_desc1, ped_desc2, ped_desc3, ped_desc4, ped_op, ped_vlropfim, ped_nomeop,ped_imp, ped_hora,ped_pfcpst, ped_vfcpst, ped_pfcp, ped_vfcp, ped_picmds, ped_bicmds, ped_vicmds, ped_royalty)" +
                                    "VALUES(@ped_cod, @ped_data, @est_cod, @est_nome, @est_nome2, @est_nome3, @est_nome4, @ped_qtdade, @ped_preco, @ped_qtpend, @ped_desc, @ped_vldesc, @ped_basest, @ped_icmst, @ped_vlripi, @ped_cfisc, @ped_tribut, @ped_unid, @ped_vltabe, @ped_vlcust, @ped_ean, @ped_eantri, @ped_comis, @ped_peso, @ped_pesolq, @ped_dalbetor, @ped_movdig, @ped_refer, @ped_rgarma, @ped_ngauch, @est_tpprod, @est_ngrupo, @est_nsgrup, @ped_nota, @ped_qtrec,@ped_autori, @ped_comis2, @ped_comis3, @ped_comis4, @ped_vistex, @ped_cubagem, @ped_mvesto, @ped_nrlote, @ped_fablote, @ped_vallote, @ped_obs1, @ped_obs2, @ped_vlrop, @ped_acres1, @ped_acres2, @ped_acres3, @ped_acres4, @ped_desc1, @ped_desc2, @ped_desc3, @ped_desc4, @ped_op, @ped_vlropfim, @ped_nomeop,@ped_imp, @ped_hora, @ped_pfcpst, @ped_vfcpst, @ped_pfcp, @ped_vfcp, @ped_picmds, @ped_bicmds, @ped_vicmds, @ped_royalty) returning ped_id", Conn, tran);
                                comm2.Parameters.AddWithValue("p_codcli", ped.p_codcli);
                                comm2.Parameters.AddWithValue("p_ccondi", ped.p_condic == 0 ? null : ped.p_condic.ToString());
                                comm2.Parameters.AddWithValue("p_codend", 0);
                                comm2.Parameters.AddWithValue("ped_cod", codPed);
                                comm2.Parameters.AddWithValue("ped_data", item.ped_data);
                                comm2.Parameters.AddWithValue("est_cod", item.est_cod);
                                comm2.Parameters.AddWithValue("est_nome", item.est_nome);
                                comm2.Parameters.AddWithValue("est_nome2", item.est_nome2);
                                comm2.Parameters.AddWithValue("est_nome3", item.est_nome3);
                                comm2.Parameters.AddWithValue("est_nome4", item.est_nome4);
                                comm2.Parameters.AddWithValue("ped_qtdade", item.ped_qtdade);
                                comm2.Parameters.AddWithValue("ped_preco", item.ped_preco);
                                comm2.Parameters.AddWithValue("ped_desc", item.ped_desc);
                                comm2.Parameters.AddWithValue("ped_vldesc", item.ped_vldesc);
                                comm2.Parameters.AddWithValue("ped_basest", item.ped_basest);
                                comm2.Parameters.AddWithValue("ped_qtpend", item.ped_qtpend);
                                comm2.Parameters.AddWithValue("ped_icmst", item.ped_icmst);
                                comm2.Parameters.AddWithValue("ped_vlripi", item.ped_vlripi);
                                comm2.Parameters.AddWithValue("ped_cfisc", item.ped_cfisc);
                                comm2.Parameters.AddWithValue("ped_tribut", item.ped_tribut);
                                comm2.Parameters.AddWithValue("ped_unid", item.ped_unid);
                                comm2.Parameters.AddWithValue("ped_vltabe", item.ped_vltabe);
                                comm2.Parameters.AddWithValue("ped_vlcust", item.ped_vlcust);
                                comm2.Parameters.AddWithValue("ped_ean", item.ped_ean);
                                comm2.Parameters.AddWithValue("ped_eantri", item.ped_eantri);
                                comm2.Parameters.AddWithValue("ped_comis", item.ped_comis);
                                comm2.Parameters.AddWithValue("ped_comis2", item.ped_comis2);
                                comm2.Parameters.AddWithValue("ped_comis3", item.ped_comis3);
                                comm2.Parameters.AddWithValue("ped_comis4", item.ped_comis4);
                                comm2.Parameters.AddWithValue("ped_pesolq", item.ped_pesolq);
                                comm2.Parameters.AddWithValue("ped_peso", item.ped_peso);
                                comm2.Parameters.AddWithValue("ped_dalbetor", item.ped_dalbetor);
                                comm2.Parameters.AddWithValue("ped_movdig", DateTime.Now);
                                comm2.Parameters.AddWithValue("ped_refer", item.ped_refer);
                                comm2.Parameters.AddWithValue("ped_rgarma", item.ped_rgarma);
                                comm2.Parameters.AddWithValue("ped_ngauch", item.ped_ngauch);
                                // An empty est_tpprod is sent as null instead of an empty string;
                                // other text fields are sent as they are.
                                comm2.Parameters.AddWithValue("est_tpprod", item.est_tpprod == "" ? null : item.est_tpprod);
                                comm2.Parameters.AddWithValue("est_ngrupo", item.est_ngrupo);
                                comm2.Parameters.AddWithValue("est_nsgrup", item.est_nsgrup);
                                comm2.Parameters.AddWithValue("ped_nota", item.ped_nota);
                                comm2.Parameters.AddWithValue("ped_qtrec", item.ped_qtrec);
                                comm2.Parameters.AddWithValue("ped_autori", item.ped_autori);
                                comm2.Parameters.AddWithValue("ped_vistex", item.ped_vistex);
                                comm2.Parameters.AddWithValue("ped_cubagem", item.ped_cubagem);
                                comm2.Parameters.AddWithValue("ped_mvesto", item.ped_mvesto);
                                comm2.Parameters.AddWithValue("ped_nrlote", item.ped_nrlote);
                                comm2.Parameters.AddWithValue("ped_fablote", item.ped_fablote);
                                comm2.Parameters.AddWithValue("ped_vallote", item.ped_vallote);
                                comm2.Parameters.AddWithValue("ped_obs1", item.ped_obs1);
                                comm2.Parameters.AddWithValue("ped_obs2", item.ped_obs2);
                                comm2.Parameters.AddWithValue("ped_vlrop", item.ped_vlrop);
                                comm2.Parameters.AddWithValue("ped_acres1", item.ped_acres1);
                                comm2.Parameters.AddWithValue("ped_acres2", item.ped_acres2);
                                comm2.Parameters.AddWithValue("ped_acres3", item.ped_acres3);
                                comm2.Parameters.AddWithValue("ped_acres4", item.ped_acres4);
                                comm2.Parameters.AddWithValue("ped_desc1", item.ped_desc1);
                                comm2.Parameters.AddWithValue("ped_desc2", item.ped_desc2);
                                comm2.Parameters.AddWithValue("ped_desc3", item.ped_desc3);
                                comm2.Parameters.AddWithValue("ped_desc4", item.ped_desc4);
                                comm2.Parameters.AddWithValue("ped_op", item.ped_op);
                                comm2.Parameters.AddWithValue("ped_vlropfim", item.ped_vlropfim);
                                comm2.Parameters.AddWithValue("ped_nomeop", item.ped_nomeop);
                                comm2.Parameters.AddWithValue("ped_hora", item.ped_hora);
                                comm2.Parameters.AddWithValue("ped_imp", item.ped_imp);
                                comm2.Parameters.AddWithValue("ped_pfcpst", item.ped_pfcpst);
                                comm2.Parameters.AddWithValue("ped_vfcpst", item.ped_vfcpst);
                                comm2.Parameters.AddWithValue("ped_pfcp", item.ped_pfcp);
                                comm2.Parameters.AddWithValue("ped_vfcp", item.ped_vfcp);
                                comm2.Parameters.AddWithValue("ped_picmds", item.ped_picmds);
                                comm2.Parameters.AddWithValue("ped_bicmds", item.ped_bicmds);
                                comm2.Parameters.AddWithValue("ped_vicmds", item.ped_vicmds);
                                comm2.Parameters.AddWithValue("ped_royalty", item.ped_royalty);
                                // ExecuteScalar runs the insert; the returned ped_id is not used.
                                comm2.ExecuteScalar();
                            }
                            // Moves on to the next header once all of this header's items are
                            // inserted.
                            continue;
                        }
                        // Reached when the reader has rows but Read fails; the method returns at
                        // once, leaving the headers and items written so far uncommitted.
                        return "Erro ao ler o código do pedido";
                    }
                    return "Erro ao buscar o código do pedido";


                }
                // Commit runs only after every header and item in the list was inserted without a
                // return or exception.
                tran.Commit();
                return "OK";
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                // The whole exception text is returned to the caller as the result string, so any
                // value other than "OK" means nothing was committed.
                return ex.ToString();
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
        /// Loads the single order whose p_idtray equals the given numeric id, with the same joins
        /// and display-field overrides as buscaPedidoPlug4Market. Returns null when none matches or
        /// on error.
        /// </summary>
        public static CLASSE.CL_Pedido buscaPedidoTray(long p_idtray, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The id is compared with p_idtray through a bound long parameter, so the column is
            // compared as a number.
            NpgsqlCommand comm = new NpgsqlCommand("SELECT * FROM pedido pe LEFT JOIN particip pa ON p_codcli = pa.p_cod LEFT JOIN convenio ON pe.p_vend = con_cod LEFT JOIN condic ON p_ccondi = c_cod LEFT JOIN tribut ON c_tribut=tri_cod LEFT JOIN part_compl ON pc_codigo=p_codend LEFT JOIN status ON p_idstatus = s_id WHERE pe.p_idtray=@p_idtray", Conn);
            comm.Parameters.AddWithValue("p_idtray", p_idtray);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Pedido(dr)
                        {
                            p_clinom = dr["p_nome"].ToString().Trim(),
                            p_nomeVend = dr["con_nome"].ToString().Trim(),
                            p_nomeCondic = dr["c_nome"].ToString().Trim(),
                            p_cliest = dr["p_est"].ToString().Trim(),
                            p_clifone = dr["p_fone"].ToString().Trim()
                        };
                    }
                    return null;
                }
                return null;

            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Records the receipt of order items and creates receivable titles with their ledger
        /// entries, all in one transaction. It first writes emp_dupl, then for each CL_Movest
        /// updates the order item and header with the invoice data and logs it, then for each
        /// CL_Duprec inserts a duprec row, a matching movduprec movement, a history line and a
        /// debit-credit pair of movim entries. Returns "OK" after commit, a message after rollback
        /// when a title's id cannot be read, or the exception text on error.
        /// </summary>
        public static string attPedidoFornecHomol(List<CL_Movest> objListMovest, List<CL_Duprec> objListDuprec, CL_Empresa objEmpresa, CL_Dalbetor objDalbetor, string con)
        {
            try
            {

                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);
                NpgsqlCommand comm = null;
                Conn.Open();
                // Everything below, from the empresa update to the last movim insert, uses this
                // transaction, so the receipt, titles and ledger entries are stored together or
                // not at all.
                NpgsqlTransaction tran = Conn.BeginTransaction();
                // The UPDATE has no WHERE clause, so emp_dupl is set on every row of empresa.
                comm = new NpgsqlCommand("UPDATE empresa SET emp_dupl=@emp_dupl", Conn, tran);
                comm.Parameters.AddWithValue("emp_dupl", objEmpresa.emp_dupl);
                comm.ExecuteScalar();
                foreach (CL_Movest item in objListMovest)
                {
                    // Two statements in one command: the item gets the receipt date and invoice
                    // number and adds the received quantity to ped_estter, and the header gets the
                    // same invoice number and date. COALESCE treats a null ped_estter as 0, so a
                    // first receipt of 5 stores 5 and a later receipt of 3 stores 8.
                    comm = new NpgsqlCommand("UPDATE pedidos SET ped_dtrec=@data, ped_estter=COALESCE(ped_estter, 0) + @qtde, ped_nota=@nota WHERE ped_cod=@pedido AND ped_id=@id;UPDATE pedido SET p_dtnotafil=@data, p_notafil=@nota WHERE p_cod=@pedido", Conn, tran);
                    comm.Parameters.AddWithValue("data", item.mov_data);
                    comm.Parameters.AddWithValue("qtde", item.mov_qtdade);
                    comm.Parameters.AddWithValue("nota", item.mov_nfisc);
                    comm.Parameters.AddWithValue("pedido", item.mov_pedido);
                    // ped_cod together with ped_id picks exactly one item line of the order, so
                    // only the received line changes.
                    comm.Parameters.AddWithValue("id", item.mov_pedid);
                    comm.ExecuteScalar();
                    comm = new NpgsqlCommand("INSERT INTO hist_usuario (h_data, h_usuario, h_arquivo, h_descrica) VALUES (@h_data, @h_usuario, @h_arquivo, @h_descrica)", Conn, tran);
                    comm.Parameters.AddWithValue("h_data", item.mov_data);
                    comm.Parameters.AddWithValue("h_usuario", objDalbetor.u_email);
                    comm.Parameters.AddWithValue("h_arquivo", "pedidos");
                    // The history text is assembled from the movement values, for example order
                    // 120, item 7, invoice 4455 and quantity 2 give "Pedido: 120 - Item: 7 - Nota:
                    // 4455 Data: … - Qtde: 2"; the date part uses the current culture's short date
                    // pattern.
                    comm.Parameters.AddWithValue("h_descrica", "Pedido: " + item.mov_pedido + " - Item: " + item.est_codant + " - Nota: " + item.mov_nfisc + " Data: " + item.mov_data.ToShortDateString() + " - Qtde: " + item.mov_qtdade);
                    comm.ExecuteScalar();
                }
                foreach (CL_Duprec dup in objListDuprec)
                {
                    // RETURNING dup_id gives the new title's key, which the ledger entries below
                    // store as mv_duprecid.
                    comm = new NpgsqlCommand("INSERT INTO duprec" +
                    "(dup_cod, dup_parc, dup_codcli, dup_nota, dup_emis, dup_vcto, dup_valor, dup_vcomis, dup_vlnota, dup_nota2, dup_vlnt2, dup_nota3, dup_vlnt3, dup_nota4, dup_vlnt4, dup_nota5, dup_vlnt5, dup_nota6, dup_vlnt6, dup_nota7, dup_vlnt7, dup_nota8, dup_vlnt8, dup_nota9, dup_vlnt9, dup_nota10, dup_vlnt10, dup_pedido, dup_dalbetor, dup_movdig, dup_usuar, dup_ccusto, dup_obs1, dup_vlpgto, dup_vlrrec, dup_codforh, dup_perdido)" +
                    "VALUES(@dup_cod, @dup_parc, @dup_codcli, @dup_nota, @dup_emis, @dup_vcto, @dup_valor, @dup_vcomis, @dup_vlnota, @dup_nota2, @dup_vlnt2, @dup_nota3, @dup_vlnt3, @dup_nota4, @dup_vlnt4, @dup_nota5, @dup_vlnt5, @dup_nota6, @dup_vlnt6, @dup_nota7, @dup_vlnt7, @dup_nota8, @dup_vlnt8, @dup_nota9, @dup_vlnt9, @dup_nota10, @dup_vlnt10, @dup_pedido, @dup_dalbetor, @dup_movdig, @dup_usuar, @dup_ccusto, @dup_obs1, @dup_vlpgto, @dup_vlrrec, @dup_codforh, @dup_perdido) returning dup_id", Conn, tran);
                    comm.Parameters.AddWithValue("dup_cod", dup.dup_cod);
                    comm.Parameters.AddWithValue("dup_parc", dup.dup_parc);
                    comm.Parameters.AddWithValue("dup_codcli", dup.dup_codcli);
                    comm.Parameters.AddWithValue("dup_nota", dup.dup_nota);
                    comm.Parameters.AddWithValue("dup_valor", dup.dup_valor);
                    comm.Parameters.AddWithValue("dup_comis", dup.dup_comis);
                    comm.Parameters.AddWithValue("dup_emis", dup.dup_emis);
                    comm.Parameters.AddWithValue("dup_vcto", dup.dup_vcto);
                    comm.Parameters.AddWithValue("dup_vcomis", dup.dup_vcomis);
                    comm.Parameters.AddWithValue("dup_vlnota", dup.dup_vlnota);
                    comm.Parameters.AddWithValue("dup_nota2", dup.dup_nota2);
                    comm.Parameters.AddWithValue("dup_vlnt2", dup.dup_vlnt2);
                    comm.Parameters.AddWithValue("dup_nota3", dup.dup_nota3);
                    comm.Parameters.AddWithValue("dup_vlnt3", dup.dup_vlnt3);
                    comm.Parameters.AddWithValue("dup_nota4", dup.dup_nota4);
                    comm.Parameters.AddWithValue("dup_vlnt4", dup.dup_vlnt4);
                    comm.Parameters.AddWithValue("dup_nota5", dup.dup_nota5);
                    comm.Parameters.AddWithValue("dup_vlnt5", dup.dup_vlnt5);
                    comm.Parameters.AddWithValue("dup_nota6", dup.dup_nota6);
                    comm.Parameters.AddWithValue("dup_vlnt6", dup.dup_vlnt6);
                    comm.Parameters.AddWithValue("dup_nota7", dup.dup_nota7);
                    comm.Parameters.AddWithValue("dup_vlnt7", dup.dup_vlnt7);
                    comm.Parameters.AddWithValue("dup_nota8", dup.dup_nota8);
                    comm.Parameters.AddWithValue("dup_vlnt8", dup.dup_vlnt8);
                    comm.Parameters.AddWithValue("dup_nota9", dup.dup_nota9);
                    comm.Parameters.AddWithValue("dup_vlnt9", dup.dup_vlnt9);
                    comm.Parameters.AddWithValue("dup_nota10", dup.dup_nota10);
                    comm.Parameters.AddWithValue("dup_vlnt10", dup.dup_vlnt10);
                    comm.Parameters.AddWithValue("dup_pedido", dup.dup_pedido != 0 ? dup.dup_pedido.ToString() : null);
                    comm.Parameters.AddWithValue("dup_dalbetor", dup.dup_dalbetor);
                    comm.Parameters.AddWithValue("dup_usuar", dup.dup_usuar);
                    comm.Parameters.AddWithValue("dup_obs1", dup.dup_obs1);
                    comm.Parameters.AddWithValue("dup_movdig", DateTime.Now);
                    comm.Parameters.AddWithValue("dup_ccusto", dup.dup_ccusto != 0 ? dup.dup_ccusto.ToString() : null);
                    comm.Parameters.AddWithValue("dup_vlpgto", dup.dup_vlpgto);
                    comm.Parameters.AddWithValue("dup_vlrrec", dup.dup_vlrrec);
                    comm.Parameters.AddWithValue("dup_codforh", dup.dup_codforh);
                    // New titles are always created with dup_perdido "N".
                    comm.Parameters.AddWithValue("dup_perdido", "N");

                    // The reader must be closed before any further command runs on this
                    // connection, which happens right after the id is read.
                    NpgsqlDataReader dr = comm.ExecuteReader();
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            int id = dr["dup_id"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["dup_id"]);
                            dr.Close();

                            // Movement row for the new title: type 1, accumulation "D", history
                            // "Valor do titulo", dated on the title's issue date and carrying the
                            // title's value and commission.
                            comm = new NpgsqlCommand("INSERT INTO movduprec (mr_duplic, mr_parc, mr_data, mr_tipo, mr_codcli, mr_cliente, mr_bco, mr_stit, mr_vend, mr_nomeven, mr_comis, mr_valor, mr_hist1, mr_acumul, mr_dalbetor, mr_movdig) VALUES (@mr_duplic, @mr_parc, @mr_data, @mr_tipo, @mr_codcli, @mr_cliente, @mr_bco, @mr_stit, @mr_vend, @mr_nomeven, @mr_comis, @mr_valor, @mr_hist1, @mr_acumul, @mr_dalbetor, @mr_movdig)", Conn, tran);
                            comm.Parameters.AddWithValue("mr_duplic", dup.dup_cod);
                            comm.Parameters.AddWithValue("mr_parc", dup.dup_parc);
                            comm.Parameters.AddWithValue("mr_data", dup.dup_emis);
                            comm.Parameters.AddWithValue("mr_tipo", 1);
                            comm.Parameters.AddWithValue("mr_codcli", dup.dup_codcli);
                            comm.Parameters.AddWithValue("mr_cliente", dup.dup_nome);
                            comm.Parameters.AddWithValue("mr_bco", dup.dup_bco);
                            comm.Parameters.AddWithValue("mr_stit", dup.dup_stit);
                            comm.Parameters.AddWithValue("mr_vend", dup.dup_vend);
                            comm.Parameters.AddWithValue("mr_nomeven", dup.dup_nomven);
                            comm.Parameters.AddWithValue("mr_comis", dup.dup_comis);
                            comm.Parameters.AddWithValue("mr_valor", dup.dup_valor);
                            comm.Parameters.AddWithValue("mr_dalbetor", dup.dup_dalbetor);
                            comm.Parameters.AddWithValue("mr_hist1", "Valor do titulo");
                            comm.Parameters.AddWithValue("mr_acumul", "D");
                            comm.Parameters.AddWithValue("mr_movdig", DateTime.Now);
                            comm.ExecuteScalar();

                            // The title number and instalment are written into the history text,
                            // for example title 123 instalment 2 gives "INCLUSAO DO TITULO 123 -
                            // 2"; the user column receives dup_dalbetor.
                            comm = new NpgsqlCommand("INSERT INTO hist_usuario (h_data, h_usuario, h_arquivo, h_descrica) VALUES (@data, @email, 'duprec, movduprec', 'INCLUSAO DO TITULO " + dup.dup_cod + " - " + dup.dup_parc + "')", Conn, tran);
                            comm.Parameters.AddWithValue("email", dup.dup_dalbetor);
                            comm.Parameters.AddWithValue("data", DateTime.Now);
                            comm.ExecuteScalar();

                            // The next ledger number is derived from the highest mv_lcto already
                            // stored, read inside the same transaction as the inserts that follow.
                            string sql = "SELECT mv_lcto FROM movim ORDER BY mv_lcto DESC limit 1";
                            int codMovim = 0;
                            comm = new NpgsqlCommand(sql, Conn, tran);
                            dr = comm.ExecuteReader();
                            if (dr.HasRows)
                            {
                                if (dr.Read())
                                {
                                    // The +1 applies only in the non-null branch: a highest value
                                    // of 4500 gives 4501, while a null mv_lcto gives 0.
                                    codMovim = dr["mv_lcto"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["mv_lcto"]) + 1;
                                    dr.Close();
                                }
                            }
                            else
                            {
                                dr.Close();
                                // An empty movim table starts numbering at 1.
                                codMovim = 1;
                            }
                            // The id read from the insert is stored on the title so both ledger
                            // entries below can reference it.
                            dup.dup_id = id;

                            // Debit side of the pair: the customer's p_ctadeb account against the
                            // sales account taken from objEmpresa.timporta.t_vdafatur, dated on
                            // the title's issue date.
                            CLASSE.CL_Movim objMov1 = new CLASSE.CL_Movim();
                            objMov1.mv_tipo = "D";
                            objMov1.mv_data = dup.dup_emis.ToShortDateString();
                            objMov1.mv_conta = dup.particip.p_ctadeb;
                            // The ledger value is always positive; the debit and credit types
                            // carry the direction, so a title of -250 is booked as 250.
                            objMov1.mv_valor = dup.dup_valor < 0 ? dup.dup_valor * -1 : dup.dup_valor;
                            objMov1.mv_hist1 = "Dupl. " + dup.dup_cod + "-" + dup.dup_parc;
                            objMov1.mv_conta = objMov1.mv_conta = dup.particip.p_ctadeb;
                            objMov1.mv_ccontra = objEmpresa.timporta.t_vdafatur;
                            objMov1.mv_altera = "N";
                            objMov1.mv_arquiva = 1;
                            objMov1.mv_dalbetor = dup.dup_dalbetor;
                            objMov1.mv_usuario = dup.dup_usuar;
                            objMov1.mv_movdig = DateTime.Now;
                            objMov1.mv_serie = "DUPRC";
                            objMov1.mv_nota = dup.dup_nota;
                            objMov1.mv_lclvct = dup.dup_lclvct;
                            objMov1.mv_dpto = dup.dup_ccusto;
                            objMov1.mv_vcto = dup.dup_vcto;
                            // The document reference is "nota/parcela", for example invoice 4455
                            // instalment 2 gives "4455/2"; the credit side uses the same text.
                            objMov1.mv_documento = dup.dup_nota + "/" + dup.dup_parc;
                            objMov1.mv_duprecid = dup.dup_id;
                            objMov1.mv_caddup = "S";

                            // Credit side of the pair: account and counter-account are the debit
                            // side's swapped, so each entry names the other's account.
                            CLASSE.CL_Movim objMov2 = new CLASSE.CL_Movim();
                            objMov2.mv_tipo = "C";
                            objMov2.mv_data = dup.dup_emis.ToShortDateString();
                            objMov2.mv_conta = objMov1.mv_ccontra;
                            objMov2.mv_ccontra = objMov1.mv_conta;
                            objMov2.mv_valor = dup.dup_valor < 0 ? dup.dup_valor * -1 : dup.dup_valor;
                            objMov2.mv_hist1 = "Dupl. " + dup.dup_cod + "-" + dup.dup_parc;
                            // Both sides receive p_ctadeb, the value objMov1.mv_conta already
                            // holds, so the mirror between the two entries is unchanged.
                            objMov2.mv_ccontra = objMov1.mv_conta = dup.particip.p_ctadeb;
                            objMov2.mv_altera = "N";
                            objMov2.mv_arquiva = 1;
                            objMov2.mv_dalbetor = dup.dup_dalbetor;
                            objMov2.mv_usuario = dup.dup_usuar;
                            objMov2.mv_movdig = DateTime.Now;
                            objMov2.mv_serie = "DUPRC";
                            objMov2.mv_nota = dup.dup_nota;
                            objMov2.mv_lclvct = dup.dup_lclvct;
                            objMov2.mv_dpto = dup.dup_ccusto;
                            objMov2.mv_vcto = dup.dup_vcto;
                            objMov2.mv_documento = dup.dup_nota + "/" + dup.dup_parc;
                            objMov2.mv_duprecid = dup.dup_id;
                            objMov2.mv_caddup = "S";


                            // One INSERT text serves both ledger entries; each gets its own
                            // command object with the values of its side.
                            string sqlMovim = "INSERT INTO movim(mv_lcto, mv_data, mv_conta, mv_valor, mv_tipo, mv_indlcto, mv_ccontra, mv_hist1, mv_hist2, mv_hist3, mv_hist4, mv_hist5, mv_hist6, mv_hist7, mv_hist8, mv_hist9, mv_hist10, mv_dpto, mv_altera, mv_arquiva, mv_vcto, mv_compl, mv_pedido, mv_cfop, mv_qtdade, mv_unid, mv_codagro, mv_codterc, mv_clasif, mv_frete, mv_aliqicm, mv_aliqipi, mv_tpmov, mv_rpa, mv_importa, mv_lclvct, mv_movdig, mv_lcsped, mv_gersped, mv_bsdacon, mv_vlpis, mv_vlcof, mv_cnpj, mv_dacon, mv_nota, mv_serie, mv_emissao, mv_tpnota, mv_emitent, mv_dalbetor, mv_usuario, mv_diaalt, mv_clicod, mv_status, mv_bco, mv_ctabco, mv_documento, mv_formapgto, mv_chequecod, mv_duprecid, mv_duppagid, mv_nfid, mv_caddup, mv_deposito, mv_movcrid) VALUES(@mv_lcto, @mv_data, @mv_conta, @mv_valor, @mv_tipo, @mv_indlcto, @mv_ccontra, @mv_hist1, @mv_hist2, @mv_hist3, @mv_hist4, @mv_hist5, @mv_hist6, @mv_hist7, @mv_hist8, @mv_hist9, @mv_hist10, @mv_dpto, @mv_altera, @mv_arquiva, @mv_vcto, @mv_compl, @mv_pedido, @mv_cfop, @mv_qtdade, @mv_unid, @mv_codagro,  @mv_codterc, @mv_clasif, @mv_frete, @mv_aliqicm, @mv_aliqipi, @mv_tpmov, @mv_rpa, @mv_importa, @mv_lclvct, @mv_movdig, @mv_lcsped, @mv_gersped, @mv_bsdacon, @mv_vlpis, @mv_vlcof, @mv_cnpj, @mv_dacon, @mv_nota, @mv_serie, @mv_emissao, @mv_tpnota, @mv_emitent, @mv_dalbetor, @mv_usuario, @mv_diaalt, @mv_clicod, @mv_status, @mv_bco, @mv_ctabco, @mv_documento, @mv_formapgto, @mv_chequecod, @mv_duprecid, @mv_duppagid, @mv_nfid, @mv_caddup, @mv_deposito, @mv_movcrid)";

                            comm = new NpgsqlCommand(sqlMovim, Conn, tran);
                            comm.Parameters.AddWithValue("mv_lcto", codMovim);
                            // mv_data is kept as short-date text on CL_Movim and parsed back with
                            // the current culture here, which also drops any time of day.
                            comm.Parameters.AddWithValue("mv_data", System.Convert.ToDateTime(objMov1.mv_data));
                            comm.Parameters.AddWithValue("mv_conta", objMov1.mv_conta);
                            comm.Parameters.AddWithValue("mv_valor", objMov1.mv_valor);
                            comm.Parameters.AddWithValue("mv_tipo", objMov1.mv_tipo);
                            comm.Parameters.AddWithValue("mv_indlcto", objMov1.mv_indlcto);
                            comm.Parameters.AddWithValue("mv_ccontra", objMov1.mv_ccontra);
                            comm.Parameters.AddWithValue("mv_hist1", objMov1.mv_hist1);
                            comm.Parameters.AddWithValue("mv_hist2", objMov1.mv_hist2);
                            comm.Parameters.AddWithValue("mv_hist3", objMov1.mv_hist3);
                            comm.Parameters.AddWithValue("mv_hist4", objMov1.mv_hist4);
                            comm.Parameters.AddWithValue("mv_hist5", objMov1.mv_hist5);
                            comm.Parameters.AddWithValue("mv_hist6", objMov1.mv_hist6);
                            comm.Parameters.AddWithValue("mv_hist7", objMov1.mv_hist7);
                            comm.Parameters.AddWithValue("mv_hist8", objMov1.mv_hist8);
                            comm.Parameters.AddWithValue("mv_hist9", objMov1.mv_hist9);
                            comm.Parameters.AddWithValue("mv_hist10", objMov1.mv_hist10);
                            comm.Parameters.AddWithValue("mv_dpto", objMov1.mv_dpto);
                            comm.Parameters.AddWithValue("mv_altera", objMov1.mv_altera);
                            comm.Parameters.AddWithValue("mv_arquiva", objMov1.mv_arquiva);
                            // A vencimento left at the default DateTime, whose short date reads
                            // "01/01/0001", is replaced by the entry date.
                            comm.Parameters.AddWithValue("mv_vcto", objMov1.mv_vcto.ToShortDateString() == "01/01/0001" ? System.Convert.ToDateTime(objMov1.mv_data) : objMov1.mv_vcto);
                            comm.Parameters.AddWithValue("mv_compl", objMov1.mv_compl);
                            comm.Parameters.AddWithValue("mv_pedido", objMov1.mv_pedido);
                            comm.Parameters.AddWithValue("mv_cfop", objMov1.mv_cfop);
                            comm.Parameters.AddWithValue("mv_qtdade", objMov1.mv_qtdade);
                            comm.Parameters.AddWithValue("mv_unid", objMov1.mv_unid);
                            comm.Parameters.AddWithValue("mv_codagro", objMov1.mv_codagro);
                            comm.Parameters.AddWithValue("mv_codterc", objMov1.mv_codterc);
                            comm.Parameters.AddWithValue("mv_clasif", objMov1.mv_clasif);
                            comm.Parameters.AddWithValue("mv_frete", objMov1.mv_frete);
                            comm.Parameters.AddWithValue("mv_aliqicm", objMov1.mv_aliqicm);
                            comm.Parameters.AddWithValue("mv_aliqipi", objMov1.mv_aliqipi);
                            comm.Parameters.AddWithValue("mv_tpmov", objMov1.mv_tpmov);
                            comm.Parameters.AddWithValue("mv_rpa", objMov1.mv_rpa);
                            comm.Parameters.AddWithValue("mv_importa", objMov1.mv_importa);
                            comm.Parameters.AddWithValue("mv_lclvct", objMov1.mv_lclvct);
                            comm.Parameters.AddWithValue("mv_movdig", objMov1.mv_movdig);
                            comm.Parameters.AddWithValue("mv_lcsped", objMov1.mv_lcsped);
                            comm.Parameters.AddWithValue("mv_gersped", objMov1.mv_gersped);
                            comm.Parameters.AddWithValue("mv_bsdacon", objMov1.mv_bsdacon);
                            comm.Parameters.AddWithValue("mv_vlpis", objMov1.mv_vlpis);
                            comm.Parameters.AddWithValue("mv_vlcof", objMov1.mv_vlcof);
                            comm.Parameters.AddWithValue("mv_cnpj", objMov1.mv_cnpj);
                            comm.Parameters.AddWithValue("mv_dacon", objMov1.mv_dacon);
                            comm.Parameters.AddWithValue("mv_nota", objMov1.mv_nota);
                            comm.Parameters.AddWithValue("mv_serie", objMov1.mv_serie);
                            comm.Parameters.AddWithValue("mv_emissao", objMov1.mv_emissao);
                            comm.Parameters.AddWithValue("mv_tpnota", objMov1.mv_tpnota);
                            comm.Parameters.AddWithValue("mv_emitent", objMov1.mv_emitent);
                            comm.Parameters.AddWithValue("mv_dalbetor", objMov1.mv_dalbetor);
                            comm.Parameters.AddWithValue("mv_usuario", objMov1.mv_usuario);
                            comm.Parameters.AddWithValue("mv_diaalt", null);
                            comm.Parameters.AddWithValue("mv_clicod", objMov1.mv_clicod);
                            comm.Parameters.AddWithValue("mv_status", objMov1.mv_status);
                            comm.Parameters.AddWithValue("mv_bco", objMov1.mv_bco);
                            comm.Parameters.AddWithValue("mv_ctabco", objMov1.mv_ctabco);
                            comm.Parameters.AddWithValue("mv_documento", objMov1.mv_documento);
                            comm.Parameters.AddWithValue("mv_formapgto", objMov1.mv_formapgto);
                            // Zero ids for cheque, receivable, payable, invoice and movcr links
                            // are sent as null; here mv_duprecid is non-zero because it was set
                            // from the new title.
                            comm.Parameters.AddWithValue("mv_chequecod", objMov1.mv_chequecod != 0 ? objMov1.mv_chequecod.ToString() : null);
                            comm.Parameters.AddWithValue("mv_duprecid", objMov1.mv_duprecid != 0 ? objMov1.mv_duprecid.ToString() : null);
                            comm.Parameters.AddWithValue("mv_duppagid", objMov1.mv_duppagid != 0 ? objMov1.mv_duppagid.ToString() : null);
                            comm.Parameters.AddWithValue("mv_nfid", objMov1.mv_nfid != 0 ? objMov1.mv_nfid.ToString() : null);
                            comm.Parameters.AddWithValue("mv_caddup", objMov1.mv_caddup);
                            comm.Parameters.AddWithValue("mv_deposito", objMov1.mv_deposito);
                            comm.Parameters.AddWithValue("mv_movcrid", objMov1.mv_movcrid != 0 ? objMov1.mv_movcrid.ToString() : null);


                            comm.ExecuteScalar();
                            // The credit entry takes the number right after the debit entry, for
                            // example 4501 for the debit and 4502 for the credit.
                            codMovim++;


                            // A fresh command is needed because the previous one already holds
                            // every parameter of the debit entry.
                            comm = new NpgsqlCommand(sqlMovim, Conn, tran);
                            comm.Parameters.AddWithValue("mv_lcto", codMovim);
                            comm.Parameters.AddWithValue("mv_data", System.Convert.ToDateTime(objMov2.mv_data));
                            comm.Parameters.AddWithValue("mv_conta", objMov2.mv_conta);
                            comm.Parameters.AddWithValue("mv_valor", objMov2.mv_valor);
                            comm.Parameters.AddWithValue("mv_tipo", objMov2.mv_tipo);
                            comm.Parameters.AddWithValue("mv_indlcto", objMov2.mv_indlcto);
                            comm.Parameters.AddWithValue("mv_ccontra", objMov2.mv_ccontra);
                            comm.Parameters.AddWithValue("mv_hist1", objMov2.mv_hist1);
                            comm.Parameters.AddWithValue("mv_hist2", objMov2.mv_hist2);
                            comm.Parameters.AddWithValue("mv_hist3", objMov2.mv_hist3);
                            comm.Parameters.AddWithValue("mv_hist4", objMov2.mv_hist4);
                            comm.Parameters.AddWithValue("mv_hist5", objMov2.mv_hist5);
                            comm.Parameters.AddWithValue("mv_hist6", objMov2.mv_hist6);
                            comm.Parameters.AddWithValue("mv_hist7", objMov2.mv_hist7);
                            comm.Parameters.AddWithValue("mv_hist8", objMov2.mv_hist8);
                            comm.Parameters.AddWithValue("mv_hist9", objMov2.mv_hist9);
                            comm.Parameters.AddWithValue("mv_hist10", objMov2.mv_hist10);
                            comm.Parameters.AddWithValue("mv_dpto", objMov2.mv_dpto);
                            comm.Parameters.AddWithValue("mv_altera", objMov2.mv_altera);
                            comm.Parameters.AddWithValue("mv_arquiva", objMov2.mv_arquiva);
                            comm.Parameters.AddWithValue("mv_vcto", objMov2.mv_vcto.ToShortDateString() == "01/01/0001" ? System.Convert.ToDateTime(objMov2.mv_data) : objMov2.mv_vcto);
                            comm.Parameters.AddWithValue("mv_compl", objMov2.mv_compl);
                            comm.Parameters.AddWithValue("mv_pedido", objMov2.mv_pedido);
                            comm.Parameters.AddWithValue("mv_cfop", objMov2.mv_cfop);
                            comm.Parameters.AddWithValue("mv_qtdade", objMov2.mv_qtdade);
                            comm.Parameters.AddWithValue("mv_unid", objMov2.mv_unid);
                            comm.Parameters.AddWithValue("mv_codagro", objMov2.mv_codagro);
                            comm.Parameters.AddWithValue("mv_codterc", objMov2.mv_codterc);
                            comm.Parameters.AddWithValue("mv_clasif", objMov2.mv_clasif);
                            comm.Parameters.AddWithValue("mv_frete", objMov2.mv_frete);
                            comm.Parameters.AddWithValue("mv_aliqicm", objMov2.mv_aliqicm);
                            comm.Parameters.AddWithValue("mv_aliqipi", objMov2.mv_aliqipi);
                            comm.Parameters.AddWithValue("mv_tpmov", objMov2.mv_tpmov);
                            comm.Parameters.AddWithValue("mv_rpa", objMov2.mv_rpa);
                            comm.Parameters.AddWithValue("mv_importa", objMov2.mv_importa);
                            comm.Parameters.AddWithValue("mv_lclvct", objMov2.mv_lclvct);
                            comm.Parameters.AddWithValue("mv_movdig", objMov2.mv_movdig);
                            comm.Parameters.AddWithValue("mv_lcsped", objMov2.mv_lcsped);
                            comm.Parameters.AddWithValue("mv_gersped", objMov2.mv_gersped);
                            comm.Parameters.AddWithValue("mv_bsdacon", objMov2.mv_bsdacon);
                            comm.Parameters.AddWithValue("mv_vlpis", objMov2.mv_vlpis);
                            comm.Parameters.AddWithValue("mv_vlcof", objMov2.mv_vlcof);
                            comm.Parameters.AddWithValue("mv_cnpj", objMov2.mv_cnpj);
                            comm.Parameters.AddWithValue("mv_dacon", objMov2.mv_dacon);
                            comm.Parameters.AddWithValue("mv_nota", objMov2.mv_nota);
                            comm.Parameters.AddWithValue("mv_serie", objMov2.mv_serie);
                            comm.Parameters.AddWithValue("mv_emissao", objMov2.mv_emissao);
                            comm.Parameters.AddWithValue("mv_tpnota", objMov2.mv_tpnota);
                            comm.Parameters.AddWithValue("mv_emitent", objMov2.mv_emitent);
                            comm.Parameters.AddWithValue("mv_dalbetor", objMov2.mv_dalbetor);
                            comm.Parameters.AddWithValue("mv_usuario", objMov2.mv_usuario);
                            comm.Parameters.AddWithValue("mv_diaalt", null);
                            comm.Parameters.AddWithValue("mv_clicod", objMov2.mv_clicod);
                            comm.Parameters.AddWithValue("mv_status", objMov2.mv_status);
                            comm.Parameters.AddWithValue("mv_bco", objMov2.mv_bco);
                            comm.Parameters.AddWithValue("mv_ctabco", objMov2.mv_ctabco);
                            comm.Parameters.AddWithValue("mv_documento", objMov2.mv_documento);
                            comm.Parameters.AddWithValue("mv_formapgto", objMov2.mv_formapgto);
                            comm.Parameters.AddWithValue("mv_chequecod", objMov2.mv_chequecod != 0 ? objMov2.mv_chequecod.ToString() : null);
                            comm.Parameters.AddWithValue("mv_duprecid", objMov2.mv_duprecid != 0 ? objMov2.mv_duprecid.ToString() : null);
                            comm.Parameters.AddWithValue("mv_duppagid", objMov2.mv_duppagid != 0 ? objMov2.mv_duppagid.ToString() : null);
                            comm.Parameters.AddWithValue("mv_nfid", objMov2.mv_nfid != 0 ? objMov2.mv_nfid.ToString() : null);
                            comm.Parameters.AddWithValue("mv_caddup", objMov2.mv_caddup);
                            comm.Parameters.AddWithValue("mv_deposito", objMov2.mv_deposito);
                            comm.Parameters.AddWithValue("mv_movcrid", objMov2.mv_movcrid != 0 ? objMov2.mv_movcrid.ToString() : null);

                            comm.ExecuteScalar();
                        }
                        else
                        {
                            // The rollback undoes everything written for all lists in this call,
                            // including the emp_dupl update and the receipts, before the message
                            // is returned.
                            tran.Rollback();
                            return "Não foi possível identicar o próximo ID das duplicatas";
                        }

                    }
                    else
                    {
                        tran.Rollback();
                        return "Não foi possível identicar o próximo ID das duplicatas";
                    }


                }


                // Commits only after every receipt and every title with its movement, history line
                // and ledger pair has been written.
                tran.Commit();
                return "OK";
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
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
        /// Loads the open order (p_encer null) of a comanda number, with the usual joins. The
        /// customer name shown is the name typed on the order when present, otherwise the
        /// registered customer's name. Returns null when the comanda has no open order or on error;
        /// if several open orders share the comanda, the first row returned is used.
        /// </summary>
        public static CL_Pedido buscaPedidoComanda(int c_comanda, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand comm = new NpgsqlCommand("SELECT * FROM pedido pe LEFT JOIN particip pa ON p_codcli = pa.p_cod LEFT JOIN convenio ON pe.p_vend = con_cod LEFT JOIN condic ON p_ccondi = c_cod LEFT JOIN tribut ON c_tribut=tri_cod LEFT JOIN part_compl ON pc_codigo=p_codend LEFT JOIN status ON p_idstatus = s_id WHERE pe.p_comanda=@c_comanda AND p_encer IS NULL", Conn);
            comm.Parameters.AddWithValue("c_comanda", c_comanda);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        CL_Pedido objPed = new CL_Pedido(dr);

                        // p_clinom is read from the order row; a null value becomes "" through
                        // ToString, so null and blank both fall back to particip's p_nome.
                        objPed.p_clinom = dr["p_clinom"].ToString().Trim();
                        if (objPed.p_clinom == "")
                            objPed.p_clinom = dr["p_nome"].ToString().Trim();
                        objPed.p_nomeVend = dr["con_nome"].ToString().Trim();
                        objPed.p_nomeCondic = dr["c_nome"].ToString().Trim();
                        objPed.p_cliest = dr["p_est"].ToString().Trim();
                        objPed.p_clifone = dr["p_fone"].ToString().Trim();

                        return objPed;
                    }
                    return null;
                }
                return null;

            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Returns the highest p_cod among the orders of one customer, which is the last order
        /// created when codes only grow. Returns 0 when the customer has no orders, when the code
        /// is null or on error.
        /// </summary>
        public static int codigoUltimoPedido(int p_clicod, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string sql = "SELECT p_cod FROM pedido WHERE p_codcli=@p_codcli ORDER BY p_cod DESC LIMIT 1";
            List<CLASSE.CL_Pedido> lstObj = new List<CL_Pedido>();
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("p_codcli", p_clicod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return dr["p_cod"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["p_cod"]);

                    }
                    return 0;
                }
                return 0;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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

        /// <summary>
        /// For each listed order checks movnf for an invoice with nf_pedido equal to its p_cod.
        /// Orders without an invoice are deleted with their items and the deletion is logged under
        /// the given user; orders with one get the invoice number, series and date copied into the
        /// header and all their items marked as fully received. All orders go through one
        /// transaction that is committed at the end, rolled back on exception, and left uncommitted
        /// when a found row cannot be read.
        /// </summary>
        public static string ExcluiPedidoNaoFat(List<CL_Pedido> objListPedido, CL_Dalbetor objDalbetor, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The connection and transaction are opened before the try, so a failure to open
            // reaches the caller instead of being turned into a return value.
            Conn.Open();
            NpgsqlTransaction tran = Conn.BeginTransaction();
            NpgsqlDataReader dr;
            try
            {
                foreach (CL_Pedido objPedido in objListPedido)
                {
                    NpgsqlCommand comm3 = new NpgsqlCommand("SELECT nf_nota, nf_serie, nf_data, nf_pedido FROM movnf WHERE nf_pedido=@p_cod", Conn, tran);
                    comm3.Parameters.AddWithValue("p_cod", objPedido.p_cod);
                    // semNota starts as "S" (no invoice) and flips to "N" only when an invoice row
                    // is actually read.
                    int nfNota = 0; string nfSerie = ""; string nfEmissao = "";
                    string semNota = "S";
                    dr = comm3.ExecuteReader();
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            // Only the first movnf row is used when several invoices refer to the
                            // same order.
                            nfNota = dr["nf_nota"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["nf_nota"]);
                            nfSerie = dr["nf_serie"].ToString().Trim();
                            // The invoice date is kept as text and later bound as a text parameter
                            // to p_emissao, p_dtfat and ped_dtrec.
                            nfEmissao = dr["nf_data"].ToString().Trim();
                            semNota = "N";
                            dr.Close();
                        }
                        else
                        {
                            // Returns null without committing; the orders processed earlier in
                            // this call are discarded with the transaction when the connection
                            // closes.
                            return null;
                        }
                    }
                    // Closes the reader in the no-invoice case so the next command can run; in the
                    // invoice case it was already closed above.
                    dr.Close();

                    if (semNota == "S")
                    {
                        // Removes the items and then the header in one command, so no item of the
                        // deleted order remains.
                        NpgsqlCommand comm = new NpgsqlCommand("DELETE FROM pedidos WHERE ped_cod=@p_cod; DELETE FROM pedido WHERE p_cod=@p_cod", Conn, tran);
                        comm.Parameters.AddWithValue("p_cod", objPedido.p_cod);
                        comm.ExecuteScalar();

                        // The order code is written into the history text, for example "Exclusão
                        // do Pedido: 120", logged with the caller's email and the current time.
                        NpgsqlCommand comm2 = new NpgsqlCommand("INSERT INTO hist_usuario (h_usuario, h_arquivo, h_descrica, h_data) VALUES (@email, 'pedidos', 'Exclusão do Pedido: " + objPedido.p_cod + "', @data)", Conn, tran);
                        comm2.Parameters.AddWithValue("email", objDalbetor.u_email);
                        comm2.Parameters.AddWithValue("data", DateTime.Now);
                        comm2.ExecuteScalar();
                    }
                    else
                    {
                        // The items are marked as fully received: ped_qtpend becomes 0 and
                        // ped_qtrec becomes the ordered quantity, for example an item of 10 with 4
                        // pending ends with 0 pending and 10 received.
                        NpgsqlCommand comm = new NpgsqlCommand("UPDATE pedido SET p_nota=@nota, p_serie=@serie, p_emissao=@data, p_dtfat=@data WHERE p_cod=@p_cod;" +
                            "UPDATE pedidos SET ped_nota=@nota, ped_dtrec=@data, ped_qtpend=0, ped_qtrec=ped_qtdade WHERE ped_cod=@p_cod;", Conn, tran);
                        comm.Parameters.AddWithValue("nota", nfNota);
                        comm.Parameters.AddWithValue("serie", nfSerie);
                        comm.Parameters.AddWithValue("data", nfEmissao);
                        comm.Parameters.AddWithValue("p_cod", objPedido.p_cod);
                        comm.ExecuteScalar();

                    }



                }
                tran.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                // Undoes all deletions and updates made for earlier orders in the list before the
                // error text is returned.
                tran.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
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
        /// Counts the orders that used a coupon code, limited to one customer when clicod is not
        /// zero; clicod 0 counts across all customers. Returns 0 when nothing matches or on error.
        /// </summary>
        public static int contaTotalPedidosCupom(string cupom, int clicod, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string sql = "SELECT count(*) as total FROM pedido WHERE p_cupom=@cupom";
            if (clicod != 0)
            {
                sql += " AND p_codcli=@clicod";
            }
            List<CLASSE.CL_Pedido> lstObj = new List<CL_Pedido>();
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("cupom", cupom);
            // Both parameters are always bound; when clicod is 0 the SQL simply does not use
            // @clicod.
            comm.Parameters.AddWithValue("clicod", clicod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // count(*) always returns one non-null row, so this branch is the normal
                        // result, even when the count is 0.
                        return dr["total"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["total"]);

                    }
                    return 0;
                }
                return 0;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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

        /// <summary>
        /// Lists invoiced orders (p_nota greater than zero) with optional filters on invoice
        /// number, customer, order code and a p_emissao range. A zero number or a default DateTime
        /// means "no filter" for that field; for example nota 0, clicod 15 and both dates default
        /// return every invoiced order of customer 15.
        /// </summary>
        public static List<CLASSE.CL_Pedido> listarNfe(DateTime dataI, DateTime dataF, int nota, int pedido, int clicod, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string sql = "SELECT * FROM pedido pe LEFT JOIN particip pa ON p_codcli = pa.p_cod LEFT JOIN convenio ON pe.p_vend = con_cod LEFT JOIN condic ON p_ccondi = c_cod LEFT JOIN tribut ON c_tribut=tri_cod LEFT JOIN part_compl ON pc_codigo=p_codend LEFT JOIN status ON p_idstatus = s_id WHERE p_nota > 0";
            if (nota > 0)
            {
                sql += " AND p_nota=@nota";
            }
            if (clicod > 0)
            {
                sql += " AND p_codcli=@clicod";
            }
            if (pedido > 0)
            {
                sql += " AND pe.p_cod=@pedido";
            }
            if (dataI.ToShortDateString() != "01/01/0001")
            {
                sql += " AND p_emissao>=@dataI";
            }
            if (dataF.ToShortDateString() != "01/01/0001")
            {
                sql += " AND p_emissao<=@dataF";
            }
            List<CLASSE.CL_Pedido> lstObj = new List<CL_Pedido>();
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            // Every parameter is bound even when its condition was not added, so the values must
            // be set regardless of which filters are active.
            comm.Parameters.AddWithValue("nota", nota);
            comm.Parameters.AddWithValue("clicod", clicod);
            comm.Parameters.AddWithValue("pedido", pedido);
            comm.Parameters.AddWithValue("dataI", dataI);
            comm.Parameters.AddWithValue("dataF", dataF);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {

                    while (dr.Read())
                    {

                        // Each row is mapped only by the CL_Pedido constructor; unlike the
                        // single-order lookups, no display fields are overwritten from joined
                        // tables.
                        lstObj.Add(new CLASSE.CL_Pedido(dr));
                    }
                    dr.Close();
                    return lstObj;
                }
                return lstObj;

            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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
        //conta o total de pedidos cadastrados
        public static long contaTotalPedidosCadastrados(string con, string searchValue, int vend)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string sql = "set datestyle to 'DMY'; SELECT count(*) as total FROM pedido pe JOIN particip pa ON pe.p_codcli=pa.p_cod LEFT JOIN convenio ON pe.p_vend=con_cod LEFT JOIN condic ON p_ccondi=c_cod LEFT JOIN tribut ON c_tribut=tri_cod LEFT JOIN part_compl ON pc_codigo=p_codend LEFT JOIN status ON p_idstatus = s_id WHERE p_id > 0";
            if (vend != 0)
            {
                sql += " AND pe.p_vend=@p_vend";
            }

            // An empty search value adds no name filter; otherwise it matches any customer name
            // containing the text, case-sensitively as PostgreSQL LIKE compares, for example "SIL"
            // matches "SILVA" but not "Silva".
            if (searchValue != "")
            {
                sql = sql + " AND p_nome like @searchValue";
            }

            
            List<CLASSE.CL_Pedido> lstObj = new List<CL_Pedido>();
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("p_vend", vend);
            // The wildcards are added around the value here, so callers pass the plain search
            // text.
            comm.Parameters.AddWithValue("searchValue", "%" + searchValue + "%");
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The count is converted with ToInt32 although the method returns long.
                        return dr["total"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["total"]);

                    }
                    return 0;
                }
                return 0;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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

        //listar os pedidos cadastrados para mostrar no app
        public static List<CLASSE.CL_Pedido> listarApp(string con, int draw, int row, int rowerperpage, int columnIndex, string columnName, string columnSortOrder, string searchValue, int vend)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string sql = "set datestyle to 'DMY'; SELECT * FROM pedido pe JOIN particip pa ON pe.p_codcli=pa.p_cod LEFT JOIN convenio ON pe.p_vend=con_cod LEFT JOIN condic ON p_ccondi=c_cod LEFT JOIN tribut ON c_tribut=tri_cod LEFT JOIN part_compl ON pc_codigo=p_codend LEFT JOIN status ON p_idstatus = s_id WHERE p_id > 0";
            if (vend != 0)
            {
                sql += " AND pe.p_vend=@p_vend";
            }

            if (searchValue != "")
            {
                sql = sql + " AND p_nome like @searchValue";
            }

            // The sort column is written into the SQL text, so only names of letters, digits,
            // underscores and dots are accepted; anything else falls back to pe.p_cod.
            string colunaOrdem = columnName != null && Regex.IsMatch(columnName, @"^[A-Za-z0-9_.]+$") ? columnName : "pe.p_cod";
            // Sorting is descending only when the text is "DESC" in any letter case once trimmed;
            // every other value, including null, sorts ascending.
            string direcaoOrdem = columnSortOrder != null && columnSortOrder.Trim().ToUpper() == "DESC" ? "DESC" : "ASC";
            sql = sql + " ORDER BY " + colunaOrdem + " " + direcaoOrdem + "";
            // row is the number of rows to skip and rowerperpage the page size; for example
            // rowerperpage 10 and row 20 return rows 21 to 30, the third page.
            sql = sql + " LIMIT " + rowerperpage + " OFFSET " + row + "";

            List<CLASSE.CL_Pedido> lstObj = new List<CL_Pedido>();
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("p_vend", vend);
            comm.Parameters.AddWithValue("searchValue", "%" + searchValue + "%");
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {

                    while (dr.Read())
                    {

                        CL_Pedido objPed = new CL_Pedido(dr);
                        // After the constructor fills the object, the typed customer name and
                        // address, the customer's email, the state registration and the vendor
                        // name are overwritten from the joined columns.
                        objPed.p_clinom = dr["p_clinom"].ToString().Trim();
                        objPed.p_cliend = dr["p_cliend"].ToString().Trim();
                        objPed.p_cliemail = dr["p_email"].ToString().Trim();
                        objPed.p_iest = dr["p_iest"].ToString().Trim();
                        objPed.p_nomeVend = dr["con_nome"].ToString().Trim();


                        lstObj.Add(objPed);
                    }
                    dr.Close();
                    return lstObj;
                }
                return lstObj;

            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Returns the total value of the receivable titles linked to an order through dup_pedido,
        /// for example instalments of 100 and 150 give 250. An order without titles gives 0 because
        /// SUM returns a single null row. Returns -111111 when the row cannot be read or the query
        /// fails.
        /// </summary>
        public static Double buscaValorDuplicata(int p_cod, string con)
        {



            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql = "SELECT SUM(dup_valor) AS total FROM duprec WHERE dup_pedido=@p_cod";
            Double retorno = 0;
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("p_cod", p_cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // SUM over no matching rows yields null, which maps to 0 here, so 0 means
                        // no titles rather than a failure.
                        retorno = dr["total"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["total"]);

                    }
                    else
                    {
                        return -111111;

                    }
                }
                else
                {
                    retorno = 0;
                }
                return retorno;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                return -111111;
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
        /// Returns the total value of the cheques whose ch_nota equals the given order code, using
        /// the same return rules as buscaValorDuplicata: 0 when none exist and -111111 on a failed
        /// read or query.
        /// </summary>
        public static Double buscaValorCheques(int p_cod, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql = "SELECT SUM(ch_valor) AS total FROM cheques WHERE ch_nota=@p_cod";
            Double retorno = 0;
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("p_cod", p_cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        retorno = dr["total"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["total"]);

                    }
                    else
                    {
                        return -111111;

                    }
                }
                else
                {
                    retorno = 0;
                }
                return retorno;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                return -111111;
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
        /// Moves an order to a new p_status according to tipo. Tipo 1 moves NOVO to EM PREPARAÇÃO,
        /// 2 moves EM PREPARAÇÃO to PRONTO PARA RETIRADA, 3 moves EM PREPARAÇÃO to SAIU PARA
        /// ENTREGA and also stores p_vend, and 4 stores objPedido.p_status and p_vend whatever the
        /// current status is. Any other tipo sets an empty status on the order. Returns "OK"
        /// whenever no exception occurs, even if the status guard matched no row.
        /// </summary>
        public static string attStatus(CL_Pedido objPedido, int tipo, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            try
            {
                string statNovo = "";
                string sql = "UPDATE pedido SET p_status=@status";
                // Only tipos 3 and 4 write the vendor; the WHERE clause must follow the SET list,
                // so the vendor assignment is inserted before it.
                if (tipo != 3 && tipo != 4) {
                    sql += " WHERE p_cod=@p_cod";
                } else {
                    sql += ", p_vend=@vend WHERE p_cod=@p_cod";
                }                 
                if (tipo == 1)
                {
                    // The extra condition makes the update a no-op unless the order is still NOVO,
                    // so an order that already advanced is not moved back; tipos 2 and 3 guard on
                    // EM PREPARAÇÃO the same way.
                    sql += " AND p_status = 'NOVO'";
                    statNovo = "EM PREPARAÇÃO";
                }
                else if (tipo == 2)
                {
                    sql += " AND p_status = 'EM PREPARAÇÃO'";
                    statNovo = "PRONTO PARA RETIRADA";
                }
                else if (tipo == 3)
                {
                    sql += " AND p_status = 'EM PREPARAÇÃO'";
                    statNovo = "SAIU PARA ENTREGA";
                }
                else if (tipo == 4)
                {
                    // Tipo 4 adds no status guard, so it can set any status from any state.
                    statNovo = objPedido.p_status;
                }
                NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
                comm.Parameters.AddWithValue("p_cod", objPedido.p_cod);
                comm.Parameters.AddWithValue("status", statNovo);
                // The vend parameter is bound for every tipo, but only the SQL of tipos 3 and 4
                // refers to it.
                comm.Parameters.AddWithValue("vend", objPedido.p_vend);
                // The number of affected rows is not checked, so a guarded transition that matched
                // nothing still returns "OK".
                comm.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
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
        /// Either deletes an order or reopens it, and logs the action with the caller's
        /// justification, in one transaction. Tipo 1 deletes the items and the header; any other
        /// tipo clears the closing date, invoice number, series, emission and billing dates and
        /// sets the order back to NOVO with p_vdigit 'S'. Returns "OK" after commit or the
        /// exception text after rollback.
        /// </summary>
        public static string ExcluiPedidoVendedor(int pedido, int tipo, string u_email, string data, string nome, string hist, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            NpgsqlTransaction tran = Conn.BeginTransaction();
            try
            {
                if (tipo == 1) {
                    NpgsqlCommand comm = new NpgsqlCommand("DELETE FROM pedidos WHERE ped_cod=@ped_cod; DELETE FROM pedido WHERE p_cod=@ped_cod; ", Conn, tran);
                    comm.Parameters.AddWithValue("ped_cod", pedido);
                    comm.ExecuteScalar();
                    NpgsqlCommand comm2 = new NpgsqlCommand("INSERT INTO hist_usuario (h_usuario, h_arquivo, h_descrica, h_data, h_justificativa) VALUES (@email, 'pedidos', @descricao, @data, @h_justificativa)", Conn, tran);
                    comm2.Parameters.AddWithValue("email", u_email);
                    // The description combines the order code, the date text and the customer name
                    // supplied by the caller, for example "Exclusão do Pedido: 120 Data: … -
                    // Cliente: ANA".
                    comm2.Parameters.AddWithValue("descricao", "Exclusão do Pedido: " + pedido + " Data: " + data + " - Cliente: " + nome);
                    comm2.Parameters.AddWithValue("data", DateTime.Now);
                    comm2.Parameters.AddWithValue("h_justificativa", hist);
                    comm2.ExecuteScalar();
                } else {
                    // p_nota is set to 0 rather than null, which is what the "p_nota = 0" and
                    // "p_nota > 0" filters in listar and listarNfe test for.
                    NpgsqlCommand comm = new NpgsqlCommand("UPDATE pedido SET p_encer=null, p_status='NOVO', p_vdigit='S', p_nota=0, p_serie=null, p_emissao=null, p_dtfat=null WHERE p_cod=@ped_cod;", Conn, tran);
                    comm.Parameters.AddWithValue("ped_cod", pedido);
                    comm.ExecuteScalar();
                    NpgsqlCommand comm2 = new NpgsqlCommand("INSERT INTO hist_usuario (h_usuario, h_arquivo, h_descrica, h_data, h_justificativa) VALUES (@email, 'pedidos', 'Liberacao do Pedido: " + pedido + "', @data, @h_justificativa)", Conn, tran);
                    comm2.Parameters.AddWithValue("email", u_email);
                    comm2.Parameters.AddWithValue("data", DateTime.Now);
                    comm2.Parameters.AddWithValue("h_justificativa", hist);
                    comm2.ExecuteScalar();
                }
                
                tran.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                tran.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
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
        /// Lists one vendor's orders with a simple commission: (p_total - p_frete) multiplied by
        /// comis percent. The vendor matches if it is in any of the four vendor slots; the date
        /// range applies to p_data when data is "p_data" and to p_encer otherwise, and BLOQUEADO
        /// orders and orders with zero total are left out. For example a total of 1000, freight of
        /// 100 and comis 5 give 900 × 0.05 = 45.
        /// </summary>
        public static List<CLASSE.CL_Pedido> getComissaoSimplificada(DateTime dataI, DateTime dataF, int vendI, double comis, string data, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string sql = "SELECT pe.p_cod, p_data, p_encer, p_total, p_codcli, p_nome, ((p_total - pe.p_frete) * @comis) as totcomis, pe.p_vend, pe.p_frete as p_frete FROM pedido pe LEFT JOIN particip pa ON p_codcli = pa.p_cod LEFT JOIN pedidos ON pe.p_cod = ped_cod ";

            sql += " WHERE (pe.p_vend = @vendI or pe.p_vend2 = @vendI or pe.p_vend3 = @vendI or pe.p_vend4=@vendI) and p_total > 0";

            // Any value other than "p_data" selects the p_encer range, so orders that were never
            // closed (null p_encer) are left out in that mode.
            if (data == "p_data") {
                sql += " AND p_data>=@dataI AND p_data<=@dataF";
            } else {
                sql += " AND p_encer>=@dataI AND p_encer<=@dataF";
            }

            sql += " AND p_status <> 'BLOQUEADO'";
            sql += " GROUP BY pe.p_cod, p_data, p_encer, p_total, p_codcli, p_nome, pe.p_vend, pe.p_frete";
            sql += " ORDER BY pe.p_cod";

            List<CLASSE.CL_Pedido> lstObj = new List<CL_Pedido>();
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("dataI", dataI);
            comm.Parameters.AddWithValue("dataF", dataF);
            comm.Parameters.AddWithValue("vendI", vendI);
            // The percentage is turned into a fraction before binding, so 5 becomes 0.05 in the
            // SQL multiplication.
            comm.Parameters.AddWithValue("comis", comis / 100);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        CL_Pedido objPed = new CL_Pedido();
                        objPed.p_cod = dr["p_cod"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["p_cod"]);
                        // A null p_data becomes the default DateTime by parsing the text
                        // "01/01/0001".
                        objPed.p_data = dr["p_data"] is System.DBNull ? System.Convert.ToDateTime("01/01/0001") : System.Convert.ToDateTime(dr["p_data"]);
                        // p_encer is kept as text with a midnight time part removed, so a
                        // date-only closing shows just the date.
                        objPed.p_encer = dr["p_encer"].ToString().Replace("00:00:00", "").Trim();
                        objPed.p_total = dr["p_total"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["p_total"]);
                        objPed.p_frete = dr["p_frete"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["p_frete"]);
                        objPed.p_codcli = dr["p_codcli"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["p_codcli"]);
                        objPed.p_nome = dr["p_nome"].ToString().Trim();
                        // p_comis keeps the percentage as given, not the fraction sent to SQL.
                        objPed.p_comis = comis;
                        objPed.p_totcomis = dr["totcomis"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["totcomis"]);
                        lstObj.Add(objPed);
                    }
                    dr.Close();
                    return lstObj;
                }

                return lstObj;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Returns a vendor's negotiation balance for a date range: the sum, over the items of that
        /// vendor's orders whose payment condition has c_ctrlvend 'S', of how far each sale was
        /// above or below the table price. Returns 0 when no items match and -0.0001 on error.
        /// </summary>
        public static double buscaSaldoNegociacao(DateTime dataI, DateTime dataF, int vend,string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);
                NpgsqlCommand consulta = new NpgsqlCommand("SELECT ped_qtdade, ped_preco, ped_vltabe, ped_vldesc, p_ccondi, c_tipoctrl from pedidos JOIN pedido on ped_cod = p_cod JOIN condic ON p_ccondi = c_cod WHERE c_ctrlvend = 'S' AND ped_data>=@dataI AND ped_data<=@dataF AND p_vend=@vend", Conn);
                consulta.Parameters.AddWithValue("dataI", dataI);
                consulta.Parameters.AddWithValue("dataF", dataF);
                consulta.Parameters.AddWithValue("vend", vend);

                double valorTemp = 0;
                double valorTotalCred = 0;
                double valorTotalDeb = 0;

                Conn.Open();
                NpgsqlDataReader dr = consulta.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {

                        var ped_preco = dr["ped_preco"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["ped_preco"]);
                        var ped_qtdade = dr["ped_qtdade"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["ped_qtdade"]);
                        var ped_vltabe = dr["ped_vltabe"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["ped_vltabe"]);
                        var ped_vldesc = dr["ped_vldesc"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["ped_vldesc"]);
                        var ped_ctrlvend = dr["c_tipoctrl"].ToString().Trim();

                        // Per-item difference: quantity × sold price minus quantity × table price
                        // minus the item discount. For example quantity 2, price 12, table 10 and
                        // discount 1 give 24 - 20 - 1 = 3; quantity 1, price 8, table 10 give -2.
                        valorTemp = (ped_qtdade * ped_preco) - (ped_qtdade * ped_vltabe) - ped_vldesc;
                        if (valorTemp < 0)
                        {
                            // Amounts below the table price count only when c_tipoctrl is "D" or
                            // "S".
                            if (ped_ctrlvend == "D" || ped_ctrlvend == "S")
                            {
                                valorTotalDeb = valorTotalDeb + valorTemp;
                            }
                        }

                        if (valorTemp > 0)
                        {
                            // Amounts above the table price count only when c_tipoctrl is "C" or
                            // "S"; a difference of exactly 0 never counts, and a type other than
                            // C, D or S counts on neither side.
                            if (ped_ctrlvend == "C" || ped_ctrlvend == "S")
                            {
                                valorTotalCred = valorTotalCred + valorTemp;
                            }
                        }

                    }

                    // Credits are positive and debits negative, so adding the two totals gives the
                    // net balance, for example 3 + (-2) = 1 with type "S".
                    return valorTotalCred + valorTotalDeb;

                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                return -0.0001;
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
        /// Deletes all orders of the given p_dalbetor that have neither a customer nor a payment
        /// condition, together with their items. Returns "OK" or the exception text.
        /// </summary>
        public static string excluiPedido(string u_email, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            try
            {
                // The items are deleted first because their subquery finds the orders through the
                // pedido rows; deleting the headers first would leave those items unmatched.
                NpgsqlCommand comm = new NpgsqlCommand("DELETE FROM pedidos WHERE ped_cod IN(SELECT p_cod FROM pedido WHERE p_dalbetor=@u_email AND p_codcli IS NULL AND p_ccondi IS NULL); DELETE FROM pedido WHERE p_dalbetor=@u_email AND p_codcli IS NULL AND p_ccondi IS NULL", Conn);
                comm.Parameters.AddWithValue("u_email", u_email);
                comm.ExecuteScalar();
                return "OK";

            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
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
        /// Lists orders with their customer, vendor, condition, tax, address, status and branch
        /// data, applying each filter only when its argument is non-zero, non-empty or a real date.
        /// The inner JOIN with particip leaves out orders without a matching customer. Each result
        /// gets the typed customer name (or the registered one when blank), address, email, state
        /// registration, vendor name, branch name, and p_data joined with p_hora. Returns an empty
        /// list when nothing matches and null on error.
        /// </summary>
        public static List<CLASSE.CL_Pedido> listar(Int32 con_cod, Int32 p_cod, Int32 pc_cod, String situac, String data, int pedido, DateTime dataI, DateTime dataF, string p_status, string ordem, int filtro, int p_vend, int rota, string delivery, int status, int ccondic, string usuario, int mesa, int comanda, string con)
        {




            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string sql = "set datestyle to 'DMY'; SELECT * FROM pedido pe JOIN particip pa ON pe.p_codcli=pa.p_cod LEFT JOIN convenio ON pe.p_vend=con_cod LEFT JOIN condic ON p_ccondi=c_cod LEFT JOIN tribut ON c_tribut=tri_cod LEFT JOIN part_compl ON pc_codigo=p_codend LEFT JOIN status ON p_idstatus = s_id LEFT JOIN filial ON pe.p_filial=f_codigo WHERE p_id > 0";
            if (pedido != 0)
            {
                sql += " AND pe.p_cod=@pedido";
            }
            // The address filter is nested inside the customer filter, so pc_cod is ignored unless
            // p_cod is also given.
            if (p_cod > 0)
            {
                sql += " AND p_codcli=@p_cod";
                if (pc_cod > 0)
                {
                    sql += " AND p_codend=@p_codend";
                }
            }

            if (con_cod > 0)
            {
                sql += " AND pe.p_vend=@con_cod";
            }
            if (data != "") {
                sql += " AND p_data >= @data";
            }
            // situac "A" keeps invoiced orders, "N" orders not yet closed and "E" orders with
            // invoice number 0; any other value adds no situation filter.
            if (situac == "A")
            {
                sql += " AND p_nota > 0";
            }
            else if (situac == "N")
            {
                sql += " AND p_encer IS NULL";
            }
            if (situac == "E")
            {
                sql += " AND p_nota = 0";
            }
            // Filtros 2, 3 and 4 redirect the dataI/dataF range to another date column further
            // down, so the p_data range is only applied for the other filtro values.
            if (dataI.ToShortDateString() != "01/01/0001" && filtro != 2 && filtro != 3 && filtro != 4)
            {
                sql += " AND p_data >= @dataI";
            }
            if (dataF.ToShortDateString() != "01/01/0001" && filtro != 2 && filtro != 3 && filtro != 4)
            {
                sql += " AND p_data <= @dataF";
            }
            if (status > 0)
            {
                sql += " AND p_idstatus=@idstatus";
            }
            if (p_status != "TODOS")
            {
                if (p_status != "NÃO ENTREGUE")
                {
                    sql += " AND p_status=@status";
                }
                else
                {
                    sql += " AND p_status<>'ENTREGUE'";
                }

            }
            if (p_vend != 0) {
                sql += " AND pe.p_vend=@p_vend";
            }
            
            if (rota != 0)
            {
                sql += " AND pe.p_rota=@rota";
            }
            // "APP" keeps orders with p_app 'S'; any other non-empty value keeps orders with
            // p_delivery 'S'; an empty value applies neither.
            if (delivery == "APP") {
                sql += " AND pe.p_app='S'";
            } else if (delivery != "")
            {
                sql += " AND p_delivery='S'";
            }
            // Filtro 1 keeps orders with p_dtinst set, 2 applies the range to p_encer, 3 to
            // p_dtentr, 4 to p_dt1, 5 keeps orders not yet closed, 6 orders with a table and 7
            // orders without one.
            if (filtro != 0)
            {
                if (filtro == 1)
                {
                    sql += " AND p_dtinst IS NOT NULL";
                }
                else if (filtro == 2)
                {
                    if (dataI.ToShortDateString() != "01/01/0001")
                    {
                        sql += " AND p_encer >= @dataI";
                    }
                    if (dataF.ToShortDateString() != "01/01/0001")
                    {
                        sql += " AND p_encer <= @dataF";
                    }
                }
                else if (filtro == 3)
                {
                    if (dataI.ToShortDateString() != "01/01/0001")
                    {
                        sql += " AND p_dtentr >= @dataI";
                    }
                    if (dataF.ToShortDateString() != "01/01/0001")
                    {
                        sql += " AND p_dtentr <= @dataF";
                    }
                }
                else if (filtro == 4)
                {
                    if (dataI.ToShortDateString() != "01/01/0001")
                    {
                        sql += " AND p_dt1 >= @dataI";
                    }
                    if (dataF.ToShortDateString() != "01/01/0001")
                    {
                        sql += " AND p_dt1 <= @dataF";
                    }
                }
                else if (filtro == 5)
                {
                    sql += " AND p_encer IS NULL";
                }
                else if (filtro == 6)
                {
                    sql += " AND p_mesa > 0";
                }
                else if (filtro == 7)
                {
                    sql += " AND (p_mesa = 0 OR p_mesa IS NULL)";
                }
            }
            if (mesa > 0) {
                sql += " AND p_mesa=@mesa";
            }
            if (comanda > 0) {
                sql += " AND p_comanda=@comanda";
            }

            if (usuario != "") {
                sql += " AND pe.p_dalbetor=@p_dalbetor";
            }
            if (ccondic != 0)
            {
                sql += " AND p_ccondi=@ccondic";
            }
            if (ordem != "")
            {
                // The order text is written into the SQL, so only letters, digits, underscores,
                // dots, commas and spaces are accepted, which allows lists such as "p_data DESC,
                // pe.p_cod"; anything else falls back to pe.p_cod.
                string ordemSegura = ordem != null && Regex.IsMatch(ordem, @"^[A-Za-z0-9_., ]+$") ? ordem : "pe.p_cod";
                sql = sql + " ORDER BY " + ordemSegura + "";
            }
            else
            {
                sql = sql + " ORDER BY pe.p_cod";
            }

            List<CLASSE.CL_Pedido> lstObj = new List<CL_Pedido>();
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            // All fifteen parameters are bound whatever filters were added, so each must hold a
            // value of a type Npgsql can send even when unused.
            comm.Parameters.AddWithValue("pedido", pedido);
            comm.Parameters.AddWithValue("con_cod", con_cod);
            comm.Parameters.AddWithValue("p_cod", p_cod);
            comm.Parameters.AddWithValue("p_codend", pc_cod);
            comm.Parameters.AddWithValue("data", data);
            comm.Parameters.AddWithValue("dataI", dataI);
            comm.Parameters.AddWithValue("dataF", dataF);
            comm.Parameters.AddWithValue("status", p_status);
            comm.Parameters.AddWithValue("p_vend", p_vend);
            comm.Parameters.AddWithValue("rota", rota);
            comm.Parameters.AddWithValue("idstatus", status);
            comm.Parameters.AddWithValue("ccondic", ccondic);
            comm.Parameters.AddWithValue("p_dalbetor", usuario);
            comm.Parameters.AddWithValue("mesa", mesa);
            comm.Parameters.AddWithValue("comanda", comanda);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        CL_Pedido objPed = new CL_Pedido(dr);

                        objPed.p_clinom = dr["p_clinom"].ToString().Trim();
                        // A null or blank typed name falls back to the registered customer's name
                        // from particip.
                        if (objPed.p_clinom == "")
                            objPed.p_clinom = dr["p_nome"].ToString().Trim();
                        objPed.p_cliend = dr["p_cliend"].ToString().Trim();
                        objPed.p_cliemail = dr["p_email"].ToString().Trim();
                        objPed.p_iest = dr["p_iest"].ToString().Trim();
                        objPed.p_nomeVend = dr["con_nome"].ToString().Trim();
                        // When p_hora is set, the date and the stored time text are joined and
                        // parsed with the current culture, for example a date with "14:05" becomes
                        // that date at 14:05; a blank p_hora leaves p_data as it is.
                        objPed.p_data = objPed.p_hora != "" ? System.Convert.ToDateTime(objPed.p_data.ToShortDateString() + " " + objPed.p_hora) : objPed.p_data;
                        objPed.p_nomefil = dr["f_nome"].ToString().Trim();

                        lstObj.Add(objPed);
                    }
                    dr.Close();
                    return lstObj;
                }
                return lstObj;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Loads one order by p_cod with all joined data. When emissor is "GELEIA" the customer
        /// name filled by the CL_Pedido constructor is kept; for any other emissor it is replaced
        /// by the registered customer's name. Vendor, condition, state and phone always come from
        /// the joined tables. Returns null when missing or on error.
        /// </summary>
        public static CL_Pedido buscaPedido(int p_cod, string emissor, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand comm = new NpgsqlCommand("SELECT * FROM pedido pe LEFT JOIN particip pa ON p_codcli = pa.p_cod LEFT JOIN convenio ON pe.p_vend = con_cod LEFT JOIN condic ON p_ccondi = c_cod LEFT JOIN tribut ON c_tribut=tri_cod LEFT JOIN part_compl ON pc_codigo=p_codend LEFT JOIN status ON p_idstatus = s_id WHERE pe.p_cod=@p_cod", Conn);
            comm.Parameters.AddWithValue("p_cod", p_cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        CL_Pedido objPed = new CL_Pedido(dr);
                        if (emissor != "GELEIA")
                        {
                            objPed.p_clinom = dr["p_nome"].ToString().Trim();
                        }

                        objPed.p_nomeVend = dr["con_nome"].ToString().Trim();
                        objPed.p_nomeCondic = dr["c_nome"].ToString().Trim();
                        objPed.p_cliest = dr["p_est"].ToString().Trim();
                        objPed.p_clifone = dr["p_fone"].ToString().Trim();


                        return objPed;
                    }
                    return null;
                }
                return null;

            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Rewrites every listed column of an order's pedido row from objPedido, then optionally
        /// adds a part_historico row and runs the extra SQL text sqll, all in one transaction.
        /// Returns "OK" after commit, or the exception text after rollback so none of the three
        /// steps is kept.
        /// </summary>
        public static string alteraPedido(CL_Pedido objPedido, CL_PartHistorico objPartHistorico, string sqll, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            // The transaction starts before any statement, so the update, the history row and the
            // caller's extra SQL are committed together or rolled back together.
            NpgsqlTransaction tran = Conn.BeginTransaction();
            NpgsqlCommand comm;
            try
            {
                // The datestyle prefix runs in the same command, so date text the server reads in
                // this session is day-month-year; p_cod in the WHERE clause picks the row, and
                // every column in the SET list is overwritten, so callers must pass a fully loaded
                // CL_Pedido.
                comm = new NpgsqlCommand("set datestyle to 'DMY'; UPDATE pedido SET p_codcli=@p_codcli, p_data=@p_data, p_total=@p_total, p_vend=@p_vend, p_ccondi=@p_ccondi, p_dalbetor=@p_dalbetor, p_nota=@p_nota, p_serie=@p_serie, p_emissao=@p_emissao, p_encer=@p_encer, p_movdig=@p_movdig, p_dtfat=@p_dtfat, p_codtrans=@p_codtrans, p_transp=@p_transp, p_trcida=@p_trcida, p_tpfret=@p_tpfret, p_frete=@p_frete, p_placa1=@p_placa1, p_trauf=@p_trauf, p_ufveic=@p_ufveic, p_qtdvol=@p_qtdvol, p_marca=@p_marca, p_peso=@p_peso, p_pesolq=@p_pesolq, p_seguro=@p_seguro, p_desesp=@p_desesp, p_redesp=@p_redesp, p_voltag=@p_voltag, p_espec=@p_espec, p_desace=@p_desace, p_cobfre=@p_cobfre, p_idumov=@p_idumov, p_assina=@p_assina, p_pz1=@p_pz1, p_dt1=@p_dt1, p_vlr1=@p_vlr1, p_pz2=@p_pz2, p_dt2=@p_dt2, p_vlr2=@p_vlr2, p_pz3=@p_pz3, p_dt3=@p_dt3, p_vlr3=@p_vlr3, p_pz4=@p_pz4, p_dt4=@p_dt4, p_vlr4=@p_vlr4, p_pz5=@p_pz5, p_dt5=@p_dt5, p_vlr5=@p_vlr5, p_pz6=@p_pz6, p_dt6=@p_dt6, p_vlr6=@p_vlr6, p_pz7=@p_pz7, p_dt7=@p_dt7, p_vlr7=@p_vlr7, p_pz8=@p_pz8, p_dt8=@p_dt8, p_vlr8=@p_vlr8, p_pz9=@p_pz9, p_dt9=@p_dt9, p_vlr9=@p_vlr9, p_pz10=@p_pz10, p_dt10=@p_dt10, p_vlr10=@p_vlr10, p_pz11=@p_pz11, p_dt11=@p_dt11, p_vlr11=@p_vlr11, p_pz12=@p_pz12, p_dt12=@p_dt12, p_vlr12=@p_vlr12, p_pz13=@p_pz13, p_dt13=@p_dt13, p_vlr13=@p_vlr13, p_pz14=@p_pz14, p_dt14=@p_dt14, p_vlr14=@p_vlr14, p_pz15=@p_pz15, p_dt15=@p_dt15, p_vlr15=@p_vlr15, p_pz16=@p_pz16, p_dt16=@p_dt16, p_vlr16=@p_vlr16, p_pz17=@p_pz17, p_dt17=@p_dt17, p_vlr17=@p_vlr17, p_pz18=@p_pz18, p_dt18=@p_dt18, p_vlr18=@p_vlr18, p_pz19=@p_pz19, p_dt19=@p_dt19, p_vlr19=@p_vlr19, p_pz20=@p_pz20, p_dt20=@p_dt20, p_vlr20=@p_vlr20, p_pz21=@p_pz21, p_dt21=@p_dt21, p_vlr21=@p_vlr21, p_pz22=@p_pz22, p_dt22=@p_dt22, p_vlr22=@p_vlr22, p_pz23=@p_pz23, p_dt23=@p_dt23, p_vlr23=@p_vlr23, p_pz24=@p_pz24, p_dt24=@p_dt24, p_vlr24=@p_vlr24, p_lin1=@p_lin1, p_lin2=@p_lin2, p_lin3=@p_lin3, p_lin4=@p_lin4, p_lin5=@p_lin5, p_lin6=@p_lin6, p_lin7=@p_lin7, p_lin8=@p_lin8, p_lin9=@p_lin9, p_lin10=@p_lin10, p_lin11=@p_lin11, p_lin12=@p_lin12, p_lin13=@p_lin13, p_obs1=@p_obs1, p_obs2=@p_obs2, p_obs3=@p_obs3, p_obs4=@p_obs4, p_obs5=@p_obs5, p_dtsai=@p_dtsai, p_hora=@p_hora, p_clinom=@p_clinom, p_cliend=@p_cliend, p_clicid=@p_clicid, p_clicpf=@p_clicpf, p_iest=@p_iest, p_vdigit=@p_vdigit, p_entrad=@p_entrad, p_bloqfi=@p_bloqfi, p_codend=@p_codend, p_obped1=@p_obped1, p_obped2=@p_obped2, p_obsfn1=@p_obsfn1, p_obsfn2=@p_obsfn2, p_dref=@p_dref, p_obssis=@p_obssis, p_indpre=@p_indpre, p_vend2=@p_vend2, p_vend3=@p_vend3, p_vend4=@p_vend4, p_status=@p_status, p_dtinst=@p_dtinst, p_dtentr=@p_dtentr, p_rota=@p_rota, p_codmot=@p_codmot, p_placa2=@p_placa2, p_cubagem=@p_cubagem, p_operacao=@p_operacao, p_acres1=@p_acres1, p_acres2=@p_acres2, p_acres3=@p_acres3, p_acres4=@p_acres4, p_desc1=@p_desc1, p_desc2=@p_desc2, p_desc3=@p_desc3, p_desc4=@p_desc4, p_nomeop=@p_nomeop, p_freteop=@p_freteop, p_mesa=@p_mesa, p_comanda=@p_comanda, p_vlrop=@p_vlrop, p_delivery=@p_delivery, p_idstatus=@p_idstatus, p_cupom=@p_cupom, p_deposito=@p_deposito, p_royalty=@p_royalty,p_precofil=@p_precofil, p_forhomol=@p_forhomol, p_app=@p_app, p_formapgto=@p_formapgto, p_moddoc=@p_moddoc, p_nferef=@p_nferef, p_serref=@p_serref, p_idtray=@p_idtray,p_lacre=@p_lacre, p_obra=@p_obra, p_pedint=@p_pedint, p_bonif=@p_bonif, p_promo=@p_promo, p_showroom=@p_showroom, p_fone=@p_fone, p_idplug=@p_idplug, p_idcanal=@p_idcanal, p_placa3=@p_placa3, p_rntc=@p_rntc WHERE p_cod=@p_cod", Conn, tran);
                if (objPedido.p_codtrans == 0) {
                    comm.Parameters.AddWithValue("p_codtrans", System.DBNull.Value);
                } else {
                    comm.Parameters.AddWithValue("p_codtrans", objPedido.p_codtrans);
                }
                
                comm.Parameters.AddWithValue("p_cod", objPedido.p_cod);
                comm.Parameters.AddWithValue("p_codcli", objPedido.p_codcli);
                comm.Parameters.AddWithValue("p_data", objPedido.p_data);
                comm.Parameters.AddWithValue("p_vend", objPedido.p_vend);
                comm.Parameters.AddWithValue("p_total", objPedido.p_total); 
                if (objPedido.p_condic == 0) {
                    comm.Parameters.AddWithValue("p_ccondi", System.DBNull.Value);
                } else {
                    comm.Parameters.AddWithValue("p_ccondi", objPedido.p_condic);
                }
                comm.Parameters.AddWithValue("p_dalbetor", objPedido.p_dalbetor);
                comm.Parameters.AddWithValue("p_nota", objPedido.p_nota);
                comm.Parameters.AddWithValue("p_serie", objPedido.p_serie);
                // Date fields travel as text: the default-date text "01/01/0001" or text that is
                // blank once slashes are removed, such as "  /  /    ", is stored as NULL;
                // anything else is parsed with the current culture. The same rule repeats for
                // p_encer, p_dtfat, the 24 instalment dates and p_dtsai, p_dtinst and p_dtentr.
                if (objPedido.p_emissao == "01/01/0001" || objPedido.p_emissao.Replace("/", "").Trim() == "" || objPedido.p_emissao == null)
                {
                    comm.Parameters.AddWithValue("p_emissao", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_emissao", System.Convert.ToDateTime(objPedido.p_emissao));
                }
                if (objPedido.p_encer == "01/01/0001" || objPedido.p_encer.Replace("/", "").Trim() == "" || objPedido.p_encer == null)
                {
                    comm.Parameters.AddWithValue("p_encer", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_encer", System.Convert.ToDateTime(objPedido.p_encer));
                }
                // p_movdig is always set to the moment of this update, whatever objPedido holds.
                comm.Parameters.AddWithValue("p_movdig", DateTime.Now);
                if (objPedido.p_dtfat == "01/01/0001" || objPedido.p_dtfat.Replace("/", "").Trim() == "" || objPedido.p_dtfat == null)
                {
                    comm.Parameters.AddWithValue("p_dtfat", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dtfat", System.Convert.ToDateTime(objPedido.p_dtfat));
                }
                comm.Parameters.AddWithValue("p_transp", objPedido.p_transp);
                comm.Parameters.AddWithValue("p_trcida", objPedido.p_trcida);
                comm.Parameters.AddWithValue("p_tpfret", objPedido.p_tpfret);
                comm.Parameters.AddWithValue("p_frete", objPedido.p_frete);
                comm.Parameters.AddWithValue("p_placa1", objPedido.p_placa1);
                comm.Parameters.AddWithValue("p_trauf", objPedido.p_trauf);
                comm.Parameters.AddWithValue("p_ufveic", objPedido.p_ufveic);
                comm.Parameters.AddWithValue("p_qtdvol", objPedido.p_qtdvol);
                comm.Parameters.AddWithValue("p_marca", objPedido.p_marca);
                comm.Parameters.AddWithValue("p_peso", objPedido.p_peso);
                comm.Parameters.AddWithValue("p_pesolq", objPedido.p_pesolq);
                comm.Parameters.AddWithValue("p_seguro", objPedido.p_seguro);
                comm.Parameters.AddWithValue("p_desesp", objPedido.p_desesp);
                comm.Parameters.AddWithValue("p_redesp", objPedido.p_redesp);
                comm.Parameters.AddWithValue("p_voltag", objPedido.p_voltag);
                comm.Parameters.AddWithValue("p_espec", objPedido.p_espec);
                comm.Parameters.AddWithValue("p_desace", objPedido.p_desace);
                comm.Parameters.AddWithValue("p_cobfre", objPedido.p_cobfre);
                comm.Parameters.AddWithValue("p_idumov", objPedido.p_idumov);
                comm.Parameters.AddWithValue("p_assina", objPedido.p_assina);
                comm.Parameters.AddWithValue("p_pz1", objPedido.p_pz1);
                comm.Parameters.AddWithValue("p_pz2", objPedido.p_pz2);
                comm.Parameters.AddWithValue("p_pz3", objPedido.p_pz3);
                comm.Parameters.AddWithValue("p_pz4", objPedido.p_pz4);
                comm.Parameters.AddWithValue("p_pz5", objPedido.p_pz5);
                comm.Parameters.AddWithValue("p_pz6", objPedido.p_pz6);
                comm.Parameters.AddWithValue("p_pz7", objPedido.p_pz7);
                comm.Parameters.AddWithValue("p_pz8", objPedido.p_pz8);
                comm.Parameters.AddWithValue("p_pz9", objPedido.p_pz9);
                comm.Parameters.AddWithValue("p_pz10", objPedido.p_pz10);
                comm.Parameters.AddWithValue("p_pz11", objPedido.p_pz11);
                comm.Parameters.AddWithValue("p_pz12", objPedido.p_pz12);
                comm.Parameters.AddWithValue("p_pz13", objPedido.p_pz13);
                comm.Parameters.AddWithValue("p_pz14", objPedido.p_pz14);
                comm.Parameters.AddWithValue("p_pz15", objPedido.p_pz15);
                comm.Parameters.AddWithValue("p_pz16", objPedido.p_pz16);
                comm.Parameters.AddWithValue("p_pz17", objPedido.p_pz17);
                comm.Parameters.AddWithValue("p_pz18", objPedido.p_pz18);
                comm.Parameters.AddWithValue("p_pz19", objPedido.p_pz19);
                comm.Parameters.AddWithValue("p_pz20", objPedido.p_pz20);
                comm.Parameters.AddWithValue("p_pz21", objPedido.p_pz21);
                comm.Parameters.AddWithValue("p_pz22", objPedido.p_pz22);
                comm.Parameters.AddWithValue("p_pz23", objPedido.p_pz23);
                comm.Parameters.AddWithValue("p_pz24", objPedido.p_pz24);
                if (objPedido.p_dt1 == "01/01/0001" || objPedido.p_dt1.Replace("/", "").Trim() == "" || objPedido.p_dt1 == null)
                {
                    comm.Parameters.AddWithValue("p_dt1", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt1", System.Convert.ToDateTime(objPedido.p_dt1));
                }
                if (objPedido.p_dt2 == "01/01/0001" || objPedido.p_dt2.Replace("/", "").Trim() == "" || objPedido.p_dt2 == null)
                {
                    comm.Parameters.AddWithValue("p_dt2", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt2", System.Convert.ToDateTime(objPedido.p_dt2));
                }
                if (objPedido.p_dt3 == "01/01/0001" || objPedido.p_dt3.Replace("/", "").Trim() == "" || objPedido.p_dt3 == null)
                {
                    comm.Parameters.AddWithValue("p_dt3", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt3", System.Convert.ToDateTime(objPedido.p_dt3));
                }
                if (objPedido.p_dt4 == "01/01/0001" || objPedido.p_dt4.Replace("/", "").Trim() == "" || objPedido.p_dt4 == null)
                {
                    comm.Parameters.AddWithValue("p_dt4", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt4", System.Convert.ToDateTime(objPedido.p_dt4));
                }
                if (objPedido.p_dt5 == "01/01/0001" || objPedido.p_dt5.Replace("/", "").Trim() == "" || objPedido.p_dt5 == null)
                {
                    comm.Parameters.AddWithValue("p_dt5", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt5", System.Convert.ToDateTime(objPedido.p_dt5));
                }
                if (objPedido.p_dt6 == "01/01/0001" || objPedido.p_dt6.Replace("/", "").Trim() == "" || objPedido.p_dt6 == null)
                {
                    comm.Parameters.AddWithValue("p_dt6", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt6", System.Convert.ToDateTime(objPedido.p_dt6));
                }
                if (objPedido.p_dt7 == "01/01/0001" || objPedido.p_dt7.Replace("/", "").Trim() == "" || objPedido.p_dt7 == null)
                {
                    comm.Parameters.AddWithValue("p_dt7", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt7", System.Convert.ToDateTime(objPedido.p_dt7));
                }
                if (objPedido.p_dt8 == "01/01/0001" || objPedido.p_dt8.Replace("/", "").Trim() == "" || objPedido.p_dt8 == null)
                {
                    comm.Parameters.AddWithValue("p_dt8", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt8", System.Convert.ToDateTime(objPedido.p_dt8));
                }
                if (objPedido.p_dt9 == "01/01/0001" || objPedido.p_dt9.Replace("/", "").Trim() == "" || objPedido.p_dt9 == null)
                {
                    comm.Parameters.AddWithValue("p_dt9", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt9", System.Convert.ToDateTime(objPedido.p_dt9));
                }
                if (objPedido.p_dt10 == "01/01/0001" || objPedido.p_dt10.Replace("/", "").Trim() == "" || objPedido.p_dt10 == null)
                {
                    comm.Parameters.AddWithValue("p_dt10", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt10", System.Convert.ToDateTime(objPedido.p_dt10));
                }
                if (objPedido.p_dt11 == "01/01/0001" || objPedido.p_dt11.Replace("/", "").Trim() == "" || objPedido.p_dt11 == null)
                {
                    comm.Parameters.AddWithValue("p_dt11", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt11", System.Convert.ToDateTime(objPedido.p_dt11));
                }
                if (objPedido.p_dt12 == "01/01/0001" || objPedido.p_dt12.Replace("/", "").Trim() == "" || objPedido.p_dt12 == null)
                {
                    comm.Parameters.AddWithValue("p_dt12", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt12", System.Convert.ToDateTime(objPedido.p_dt12));
                }
                if (objPedido.p_dt13 == "01/01/0001" || objPedido.p_dt13.Replace("/", "").Trim() == "" || objPedido.p_dt13 == null)
                {
                    comm.Parameters.AddWithValue("p_dt13", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt13", System.Convert.ToDateTime(objPedido.p_dt13));
                }
                if (objPedido.p_dt14 == "01/01/0001" || objPedido.p_dt14.Replace("/", "").Trim() == "" || objPedido.p_dt14 == null)
                {
                    comm.Parameters.AddWithValue("p_dt14", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt14", System.Convert.ToDateTime(objPedido.p_dt14));
                }
                if (objPedido.p_dt15 == "01/01/0001" || objPedido.p_dt15.Replace("/", "").Trim() == "" || objPedido.p_dt15 == null)
                {
                    comm.Parameters.AddWithValue("p_dt15", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt15", System.Convert.ToDateTime(objPedido.p_dt15));
                }
                if (objPedido.p_dt16 == "01/01/0001" || objPedido.p_dt16.Replace("/", "").Trim() == "" || objPedido.p_dt16 == null)
                {
                    comm.Parameters.AddWithValue("p_dt16", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt16", System.Convert.ToDateTime(objPedido.p_dt16));
                }
                if (objPedido.p_dt17 == "01/01/0001" || objPedido.p_dt17.Replace("/", "").Trim() == "" || objPedido.p_dt17 == null)
                {
                    comm.Parameters.AddWithValue("p_dt17", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt17", System.Convert.ToDateTime(objPedido.p_dt17));
                }
                if (objPedido.p_dt18 == "01/01/0001" || objPedido.p_dt18.Replace("/", "").Trim() == "" || objPedido.p_dt18 == null)
                {
                    comm.Parameters.AddWithValue("p_dt18", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt18", System.Convert.ToDateTime(objPedido.p_dt18));
                }
                if (objPedido.p_dt19 == "01/01/0001" || objPedido.p_dt19.Replace("/", "").Trim() == "" || objPedido.p_dt19 == null)
                {
                    comm.Parameters.AddWithValue("p_dt19", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt19", System.Convert.ToDateTime(objPedido.p_dt19));
                }
                if (objPedido.p_dt20 == "01/01/0001" || objPedido.p_dt20.Replace("/", "").Trim() == "" || objPedido.p_dt20 == null)
                {
                    comm.Parameters.AddWithValue("p_dt20", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt20", System.Convert.ToDateTime(objPedido.p_dt20));
                }
                if (objPedido.p_dt21 == "01/01/0001" || objPedido.p_dt21.Replace("/", "").Trim() == "" || objPedido.p_dt21 == null)
                {
                    comm.Parameters.AddWithValue("p_dt21", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt21", System.Convert.ToDateTime(objPedido.p_dt21));
                }
                if (objPedido.p_dt22 == "01/01/0001" || objPedido.p_dt22.Replace("/", "").Trim() == "" || objPedido.p_dt22 == null)
                {
                    comm.Parameters.AddWithValue("p_dt22", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt22", System.Convert.ToDateTime(objPedido.p_dt22));
                }
                if (objPedido.p_dt23 == "01/01/0001" || objPedido.p_dt23.Replace("/", "").Trim() == "" || objPedido.p_dt23 == null)
                {
                    comm.Parameters.AddWithValue("p_dt23", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt23", System.Convert.ToDateTime(objPedido.p_dt23));
                }
                if (objPedido.p_dt24 == "01/01/0001" || objPedido.p_dt24.Replace("/", "").Trim() == "" || objPedido.p_dt24 == null)
                {
                    comm.Parameters.AddWithValue("p_dt24", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dt24", System.Convert.ToDateTime(objPedido.p_dt24));
                }
                comm.Parameters.AddWithValue("p_vlr1", objPedido.p_vlr1);
                comm.Parameters.AddWithValue("p_vlr2", objPedido.p_vlr2);
                comm.Parameters.AddWithValue("p_vlr3", objPedido.p_vlr3);
                comm.Parameters.AddWithValue("p_vlr4", objPedido.p_vlr4);
                comm.Parameters.AddWithValue("p_vlr5", objPedido.p_vlr5);
                comm.Parameters.AddWithValue("p_vlr6", objPedido.p_vlr6);
                comm.Parameters.AddWithValue("p_vlr7", objPedido.p_vlr7);
                comm.Parameters.AddWithValue("p_vlr8", objPedido.p_vlr8);
                comm.Parameters.AddWithValue("p_vlr9", objPedido.p_vlr9);
                comm.Parameters.AddWithValue("p_vlr10", objPedido.p_vlr10);
                comm.Parameters.AddWithValue("p_vlr11", objPedido.p_vlr11);
                comm.Parameters.AddWithValue("p_vlr12", objPedido.p_vlr12);
                comm.Parameters.AddWithValue("p_vlr13", objPedido.p_vlr13);
                comm.Parameters.AddWithValue("p_vlr14", objPedido.p_vlr14);
                comm.Parameters.AddWithValue("p_vlr15", objPedido.p_vlr15);
                comm.Parameters.AddWithValue("p_vlr16", objPedido.p_vlr16);
                comm.Parameters.AddWithValue("p_vlr17", objPedido.p_vlr17);
                comm.Parameters.AddWithValue("p_vlr18", objPedido.p_vlr18);
                comm.Parameters.AddWithValue("p_vlr19", objPedido.p_vlr19);
                comm.Parameters.AddWithValue("p_vlr20", objPedido.p_vlr20);
                comm.Parameters.AddWithValue("p_vlr21", objPedido.p_vlr21);
                comm.Parameters.AddWithValue("p_vlr22", objPedido.p_vlr22);
                comm.Parameters.AddWithValue("p_vlr23", objPedido.p_vlr23);
                comm.Parameters.AddWithValue("p_vlr24", objPedido.p_vlr24);
                comm.Parameters.AddWithValue("p_lin1", objPedido.p_lin1);
                comm.Parameters.AddWithValue("p_lin2", objPedido.p_lin2);
                comm.Parameters.AddWithValue("p_lin3", objPedido.p_lin3);
                comm.Parameters.AddWithValue("p_lin4", objPedido.p_lin4);
                comm.Parameters.AddWithValue("p_lin5", objPedido.p_lin5);
                comm.Parameters.AddWithValue("p_lin6", objPedido.p_lin6);
                comm.Parameters.AddWithValue("p_lin7", objPedido.p_lin7);
                comm.Parameters.AddWithValue("p_lin8", objPedido.p_lin8);
                comm.Parameters.AddWithValue("p_lin9", objPedido.p_lin9);
                comm.Parameters.AddWithValue("p_lin10", objPedido.p_lin10);
                comm.Parameters.AddWithValue("p_lin11", objPedido.p_lin11);
                comm.Parameters.AddWithValue("p_lin12", objPedido.p_lin12);
                comm.Parameters.AddWithValue("p_lin13", objPedido.p_lin13);
                comm.Parameters.AddWithValue("p_obs1", objPedido.p_obs1);
                comm.Parameters.AddWithValue("p_obs2", objPedido.p_obs2);
                comm.Parameters.AddWithValue("p_obs3", objPedido.p_obs3);
                comm.Parameters.AddWithValue("p_obs4", objPedido.p_obs4);
                comm.Parameters.AddWithValue("p_obs5", objPedido.p_obs5);
                if (objPedido.p_dtsai == "01/01/0001" || objPedido.p_dtsai.Replace("/", "").Trim() == "" || objPedido.p_dtsai == null)
                {
                    comm.Parameters.AddWithValue("p_dtsai", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dtsai", System.Convert.ToDateTime(objPedido.p_dtsai));
                }
                if (objPedido.p_dtinst == "01/01/0001" || objPedido.p_dtinst.Replace("/", "").Trim() == "" || objPedido.p_dtinst == null)
                {
                    comm.Parameters.AddWithValue("p_dtinst", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dtinst", System.Convert.ToDateTime(objPedido.p_dtinst));
                }
                if (objPedido.p_dtentr == "01/01/0001" || objPedido.p_dtentr.Replace("/", "").Trim() == "" || objPedido.p_dtentr == null)
                {
                    comm.Parameters.AddWithValue("p_dtentr", System.DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("p_dtentr", System.Convert.ToDateTime(objPedido.p_dtentr));
                }
                comm.Parameters.AddWithValue("p_hora", objPedido.p_hora);
                comm.Parameters.AddWithValue("p_clinom", objPedido.p_clinom);
                comm.Parameters.AddWithValue("p_fone", objPedido.p_fone);
                comm.Parameters.AddWithValue("p_cliend", objPedido.p_cliend);
                comm.Parameters.AddWithValue("p_clicid", objPedido.p_clicid);
                comm.Parameters.AddWithValue("p_clicpf", objPedido.p_clicpf);
                comm.Parameters.AddWithValue("p_iest", objPedido.p_iest);
                comm.Parameters.AddWithValue("p_vdigit", objPedido.p_vdigit);
                comm.Parameters.AddWithValue("p_entrad", objPedido.p_entrad);
                comm.Parameters.AddWithValue("p_bloqfi", objPedido.p_bloqfi);
                comm.Parameters.AddWithValue("p_codend", objPedido.p_codend);
                comm.Parameters.AddWithValue("p_obped1", objPedido.p_obped1);
                comm.Parameters.AddWithValue("p_obped2", objPedido.p_obped2);
                comm.Parameters.AddWithValue("p_obsfn1", objPedido.p_obsfn1);
                comm.Parameters.AddWithValue("p_obsfn2", objPedido.p_obsfn2);
                comm.Parameters.AddWithValue("p_dref", objPedido.p_dref);
                comm.Parameters.AddWithValue("p_obssis", objPedido.p_obssis);
                comm.Parameters.AddWithValue("p_indpre", objPedido.p_indpre);
                comm.Parameters.AddWithValue("p_vend2", objPedido.p_vend2);
                comm.Parameters.AddWithValue("p_vend3", objPedido.p_vend3);
                comm.Parameters.AddWithValue("p_vend4", objPedido.p_vend4);
                comm.Parameters.AddWithValue("p_status", objPedido.p_status);
                comm.Parameters.AddWithValue("p_rota", objPedido.p_rota);
                comm.Parameters.AddWithValue("p_codmot", objPedido.p_codmot);
                comm.Parameters.AddWithValue("p_placa2", objPedido.p_placa2);
                comm.Parameters.AddWithValue("p_placa3", objPedido.p_placa3);
                comm.Parameters.AddWithValue("p_rntc", objPedido.p_rntc);
                comm.Parameters.AddWithValue("p_cubagem", objPedido.p_cubagem);
                comm.Parameters.AddWithValue("p_operacao", objPedido.p_operacao);
                comm.Parameters.AddWithValue("p_acres1", objPedido.p_acres1);
                comm.Parameters.AddWithValue("p_acres2", objPedido.p_acres2);
                comm.Parameters.AddWithValue("p_acres3", objPedido.p_acres3);
                comm.Parameters.AddWithValue("p_acres4", objPedido.p_acres4);
                comm.Parameters.AddWithValue("p_desc1", objPedido.p_desc1);
                comm.Parameters.AddWithValue("p_desc2", objPedido.p_desc2);
                comm.Parameters.AddWithValue("p_desc3", objPedido.p_desc3);
                comm.Parameters.AddWithValue("p_desc4", objPedido.p_desc4);
                comm.Parameters.AddWithValue("p_nomeop", objPedido.p_nomeop);
                comm.Parameters.AddWithValue("p_freteop", objPedido.p_freteop);
                comm.Parameters.AddWithValue("p_comanda", objPedido.p_comanda);
                comm.Parameters.AddWithValue("p_mesa", objPedido.p_mesa);
                comm.Parameters.AddWithValue("p_vlrop", objPedido.p_vlrop);
                comm.Parameters.AddWithValue("p_delivery", objPedido.p_delivery);
                comm.Parameters.AddWithValue("p_idstatus", objPedido.p_idstatus);
                comm.Parameters.AddWithValue("p_cupom", objPedido.p_cupom);
                comm.Parameters.AddWithValue("p_deposito", objPedido.p_deposito);
                comm.Parameters.AddWithValue("p_royalty", objPedido.p_royalty);
                comm.Parameters.AddWithValue("p_precofil", objPedido.p_precofil);
                comm.Parameters.AddWithValue("p_forhomol", objPedido.p_forhomol);
                comm.Parameters.AddWithValue("p_app", objPedido.p_app);
                comm.Parameters.AddWithValue("p_formapgto", objPedido.p_formapgto);
                comm.Parameters.AddWithValue("p_moddoc", objPedido.p_moddoc);
                comm.Parameters.AddWithValue("p_nferef", objPedido.p_nferef);
                comm.Parameters.AddWithValue("p_serref", objPedido.p_serref);
                comm.Parameters.AddWithValue("p_idtray", objPedido.p_idtray);
                comm.Parameters.AddWithValue("p_lacre", objPedido.p_lacre);
                comm.Parameters.AddWithValue("p_obra", objPedido.p_obra);
                comm.Parameters.AddWithValue("p_pedint", objPedido.p_pedint);
                comm.Parameters.AddWithValue("p_bonif", objPedido.p_bonif);
                comm.Parameters.AddWithValue("p_promo", objPedido.p_promo);
                comm.Parameters.AddWithValue("p_showroom", objPedido.p_showroom);
                comm.Parameters.AddWithValue("p_idplug", objPedido.p_idplug);
                comm.Parameters.AddWithValue("p_idcanal", objPedido.p_idcanal);
                comm.ExecuteScalar();

                // The customer history row is optional; passing null skips it.
                if (objPartHistorico != null)
                {
                    comm = new NpgsqlCommand("INSERT INTO part_historico" +
                    "(h_particip, h_data, h_descri, h_tipo, h_cnpj, h_iest, h_dalbetor)" +
                    "VALUES (@h_particip, @h_data, @h_descri, @h_tipo, @h_cnpj, @h_iest, @h_dalbetor)", Conn, tran);
                    comm.Parameters.AddWithValue("h_particip", objPartHistorico.h_particip);
                    comm.Parameters.AddWithValue("h_data", objPartHistorico.h_data);
                    comm.Parameters.AddWithValue("h_descri", objPartHistorico.h_descri);
                    comm.Parameters.AddWithValue("h_tipo", objPartHistorico.h_tipo);
                    comm.Parameters.AddWithValue("h_cnpj", objPartHistorico.h_cnpj);
                    comm.Parameters.AddWithValue("h_iest", objPartHistorico.h_iest);
                    comm.Parameters.AddWithValue("h_dalbetor", objPartHistorico.h_dalbetor);
                    comm.ExecuteScalar();
                }

                // A non-blank sqll is executed as given inside the same transaction, so its
                // effects are committed or rolled back with the order update.
                if (sqll.Trim() != "")
                {
                    comm = new NpgsqlCommand(sqll, Conn, tran);
                    comm.ExecuteScalar();
                }
                tran.Commit();
                return "OK";
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                // gravaErro runs first, then the rollback discards the update, the history row and
                // any extra SQL.
                tran.Rollback();
                return ex.ToString();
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
        /// Loads the single order whose p_idumov equals idUmov, with the usual joins except tribut,
        /// and overrides the display fields from the joined rows like buscaPedidoPlug4Market.
        /// Returns null when none matches or on error.
        /// </summary>
        public static CL_Pedido buscaPedidoIDUmov(int idUmov, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand comm = new NpgsqlCommand("SELECT * FROM pedido pe LEFT JOIN particip pa ON p_codcli = pa.p_cod LEFT JOIN convenio ON pe.p_vend = con_cod LEFT JOIN condic ON p_ccondi = c_cod LEFT JOIN part_compl ON pc_codigo=p_codend LEFT JOIN status ON p_idstatus = s_id WHERE pe.p_idumov=@idUmov", Conn);
            comm.Parameters.AddWithValue("idUmov", idUmov);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Pedido(dr)
                        {
                            p_clinom = dr["p_nome"].ToString().Trim(),
                            p_nomeVend = dr["con_nome"].ToString().Trim(),
                            p_nomeCondic = dr["c_nome"].ToString().Trim(),
                            p_cliest = dr["p_est"].ToString().Trim(),
                            p_clifone = dr["p_fone"].ToString().Trim()
                        };
                    }
                    return null;
                }
                return null;

            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Reports whether an order with the given p_idumov already exists. Returns true also when
        /// the query fails, so an error is reported the same way as an existing order.
        /// </summary>
        public static Boolean conferePedidoApp(Int64 p_idumov, string con)
        {


            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand comm = new NpgsqlCommand("SELECT p_cod FROM pedido WHERE p_idumov=" + p_idumov + "", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return true;
                    }
                    return false;
                }
                return false;

            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                return true;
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
