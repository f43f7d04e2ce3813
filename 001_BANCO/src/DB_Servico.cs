/*
 * Reads and writes rows of the PostgreSQL servico table for a desktop program. Every method
 * follows the same path: it passes its connection argument to DB_Funcoes.DesmontaConexao, runs
 * CONEXAO through montaDAO, builds a fresh NpgsqlConnection into the static Conn, opens it, runs
 * one parameterised command, and closes Conn in a finally block. Write methods report success as
 * the string "OK" and failure as the exception text, after logging it through
 * DB_Funcoes.gravaErro. Read methods return CL_Servico objects built straight from the data
 * reader, with null meaning an error. Two insert/update pairs exist, one with a short column set
 * (cadServico, alterarServico) and one with a long column set (cadServicoNovo, alteraServicoNovo).
 */
using CLASSE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace BANCO
{
    /// <summary>
    /// CONEXAO and montaDAO are used here without qualification, so they come from Conexao; every
    /// method relies on them to produce the connection string for Conn.
    /// </summary>
    public class DB_Servico : Conexao
    {

        /// <summary>
        /// Shared by all methods: each call overwrites it with a new connection, and its own
        /// finally block closes whatever Conn holds if its state is Open.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Inserts a service row using the short column set: code, client data, cod1 to cod5,
        /// dates, hours, mechanic, nexe1 to nexe4, plate, type and vehicle model. Columns not
        /// listed take the table's defaults. It returns "OK" or the exception text.
        /// </summary>
        public static string cadServico(CL_Servico objServico, string con)
        {
            //conexao funcoes
            DB_Funcoes.DesmontaConexao(con);
            // DesmontaConexao must run before this line and this line before the connection is
            // built, because Conn is created from the value CONEXAO holds afterwards.
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {

                // Placeholder names here must match the parameter names bound below. Npgsql binds
                // by name, so the order of the AddWithValue calls does not matter, but a
                // misspelled name leaves a placeholder unbound and the insert throws.
                String strInsert2 = "INSERT INTO servico " +
                "(os_cod, os_cliende, os_cliente, os_clifone, os_clinome, os_cod1, " +
                " os_cod2, os_cod3, os_cod4, os_cod5, os_emis, os_entrega, os_realiz1, " +
                "os_realiz2, os_hemis, os_hprom, os_mecanic, " +
                "os_nexe1, os_nexe2, os_nexe3, os_nexe4, os_placa, os_tipo, os_vemode) VALUES " +
                "(@os_cod, " +
                "@os_cliende, @os_cliente, @os_clifone, @os_clinome, @os_cod1, " +
                " @os_cod2, @os_cod3, @os_cod4, @os_cod5, @os_emis, @os_entrega, @os_realiz1, " +
                "@os_realiz2, @os_hemis, @os_hprom, @os_mecanic, " +
                "@os_nexe1, @os_nexe2, @os_nexe3, @os_nexe4, @os_placa, @os_tipo, @os_vemode)";


                // The command is tied to Conn before Conn is opened; that works because it only
                // needs to be open at execution time.
                NpgsqlCommand comm2 = new NpgsqlCommand(strInsert2, Conn);


                comm2.Parameters.AddWithValue("os_cod", objServico.os_cod);
                comm2.Parameters.AddWithValue("os_cliende", objServico.os_cliende);
                comm2.Parameters.AddWithValue("os_cliente", objServico.os_cliente);
                comm2.Parameters.AddWithValue("os_clifone", objServico.os_clifone);
                comm2.Parameters.AddWithValue("os_clinome", objServico.os_clinome);
                comm2.Parameters.AddWithValue("os_cod1", objServico.os_cod1);
                comm2.Parameters.AddWithValue("os_cod2", objServico.os_cod2);
                comm2.Parameters.AddWithValue("os_cod3", objServico.os_cod3);
                comm2.Parameters.AddWithValue("os_cod4", objServico.os_cod4);
                comm2.Parameters.AddWithValue("os_cod5", objServico.os_cod5);
                comm2.Parameters.AddWithValue("os_emis", objServico.os_emis);
                comm2.Parameters.AddWithValue("os_entrega", objServico.os_entrega);
                comm2.Parameters.AddWithValue("os_realiz1", objServico.os_realiz1);
                comm2.Parameters.AddWithValue("os_realiz2", objServico.os_realiz2);
                comm2.Parameters.AddWithValue("os_hemis", objServico.os_hemis);
                comm2.Parameters.AddWithValue("os_hprom", objServico.os_hprom);
                comm2.Parameters.AddWithValue("os_mecanic", objServico.os_mecanic);
                comm2.Parameters.AddWithValue("os_nexe1", objServico.os_nexe1);
                comm2.Parameters.AddWithValue("os_nexe2", objServico.os_nexe2);
                comm2.Parameters.AddWithValue("os_nexe3", objServico.os_nexe3);
                comm2.Parameters.AddWithValue("os_nexe4", objServico.os_nexe4);
                comm2.Parameters.AddWithValue("os_placa", objServico.os_placa);
                comm2.Parameters.AddWithValue("os_tipo", objServico.os_tipo);
                comm2.Parameters.AddWithValue("os_vemode", objServico.os_vemode);
                // Opening inside the try means a connection failure is logged and returned as text
                // instead of propagating to the caller.
                Conn.Open();
                // ExecuteScalar is used only to run the statement; an INSERT without RETURNING
                // yields no row, so its return value is not needed.
                comm2.ExecuteScalar();
                // Callers compare the result against "OK"; any other string is the full exception
                // text, including its stack trace.
                return "OK";

            }
            catch (Exception ex)
            {
                // The same exception text is written to the error log and returned, so the caller
                // can display exactly what was logged.
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                // The check covers the case where Open itself threw, leaving Conn closed; closing
                // happens whether the try returned or the catch did.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists services for one vehicle, optionally from a given emission date onward. The placa
        /// argument is compared with os_veiculo, the column that the join matches to ve_chassi. It
        /// returns an empty list when nothing matches and null when the query fails.
        /// </summary>
        public static List<CL_Servico> listarSegmentoVeiculo(DateTime data, string placa, string modelo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The LEFT JOINs keep services that have no matching participant, vehicle or mechanic,
            // and their columns come back as NULL in the reader that CL_Servico reads from. The
            // os_cod>0 condition leaves out rows whose code is zero or negative.
            string com = "SELECT * FROM servico LEFT JOIN particip ON os_cliente = p_cod " +
                "LEFT JOIN veiculo ON os_veiculo = ve_chassi LEFT JOIN mecanico ON os_mecanic=mec_cod WHERE os_cod>0 AND os_veiculo=@placa";

            // A DateTime left at its default renders as 01/01/0001 under a day/month/year or
            // month/day/year short date culture, and that value means "no date filter". Any other
            // date appends a lower bound, so for example 2 March 2020 keeps only rows with os_emis
            // on or after that moment.
            if (data.ToShortDateString() != "01/01/0001")
            {
                com = com + " and os_emis >= @data ";
            }
            // Created before the try so both the success path and the catch can refer to it.
            List<CL_Servico> listaVeiculos = new List<CL_Servico>();


            NpgsqlCommand comando = new NpgsqlCommand(com, Conn);
            comando.Parameters.AddWithValue("placa", placa);
            // The data parameter is bound even when the date clause was not appended; in that case
            // the text holds no @data placeholder for it.
            comando.Parameters.AddWithValue("data", data);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr3 = comando.ExecuteReader(CommandBehavior.Default);

                // The HasRows check only skips the loop on an empty result; Read would already
                // return false on its first call.
                if (dr3.HasRows == true)
                {
                    while (dr3.Read())
                    {
                        // Each row becomes one CL_Servico built from the reader's current row; no
                        // ORDER BY is applied, so the list order is whatever the database returns.
                        listaVeiculos.Add(new CL_Servico(dr3));
                    }
                }
                dr3.Close();

                // Returns an empty list when no service matches, which callers can tell apart from
                // the null returned on error.
                return listaVeiculos;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null on failure, after logging; a caller that iterates without checking for null
                // gets a NullReferenceException.
                listaVeiculos = null;
                return listaVeiculos;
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
        /// Updates the service identified by os_cod with the long column set, which matches the one
        /// cadServicoNovo inserts, so rows created there can be edited here in full. The row count
        /// is not checked, so an os_cod with no matching row still returns "OK".
        /// </summary>
        public static string alteraServicoNovo(CL_Servico objServico, string con)
        {
            //conexao funcoes
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // os_cod appears only in the WHERE clause, so this update cannot change a
                // service's code; every other listed column is overwritten, including with empty
                // or default values from objServico.
                NpgsqlCommand comm2 = new NpgsqlCommand("UPDATE servico SET os_cliente=@os_cliente, os_emis=@os_emis, " +
                    "os_tipoos=@os_tipoos, os_status=@os_status, os_clifat=@os_clifat, os_veiculo=@os_veiculo, os_mecanic=@os_mecanic, " +
                    "os_placaat=@os_placaat, os_horim=@os_horim, os_termino=@os_termino, os_entrega=@os_entrega, os_obs1=@os_obs1, os_descser=@os_descser, os_cod1=@os_cod1, os_cod2=@os_cod2, os_cod3=@os_cod3, os_cod4=@os_cod4, os_cod5=@os_cod5," +
                    " os_cod6=@os_cod6," +
                    " os_cod7=@os_cod7, os_cod8=@os_cod8, os_cod9=@os_cod9, os_cod10=@os_cod10, os_cod11=@os_cod11, os_cod12=@os_cod12, os_cod13=@os_cod13," +
                    " os_cod14=@os_cod14," +
                    " os_cod15=@os_cod15, os_cod16=@os_cod16, os_cod17=@os_cod17, os_cod18=@os_cod18, os_cod19=@os_cod19, os_cod20=@os_cod20, os_cod21=@os_cod21," +
                    " os_cod22=@os_cod22, os_cliende=@os_cliende, os_clifone=@os_clifone, os_clinome=@os_clinome" +
                    ", os_mecnome=@os_mecnome, os_vemode=@os_vemode,os_pneu=@os_pneu, os_marcatacog=@os_marcatacog, os_sertacog=@os_sertacog, os_constante=@os_constante, os_gru=@os_gru," +
                    " os_modelotacog=@os_modelotacog, os_redutor=@os_redutor, os_selop1=@os_selop1, os_selop2=@os_selop2, os_selop3=@os_selop3," +
                    "os_selop4=@os_selop4, os_selop5=@os_selop5, os_selop6=@os_selop6, os_seloa1=@os_seloa1, os_seloa2=@os_seloa2, os_seloa3=@os_seloa3, os_seloa4=@os_seloa4," +
                    "os_seloa5=@os_seloa5, os_seloa6=@os_seloa6, os_bobina=@os_bobina, os_velmax=@os_velmax, os_velmin=@os_velmin, os_velmedia=@os_velmedia," +
                    "os_desvio=@os_desvio, os_aro=@os_aro " +
                    "WHERE os_cod=@os_cod", Conn);

                // Every placeholder in the UPDATE text needs a parameter with the same name;
                // adding a column to the SET list means adding its AddWithValue line as well.
                comm2.Parameters.AddWithValue("os_cod", objServico.os_cod);
                comm2.Parameters.AddWithValue("os_cliente", objServico.os_cliente);
                comm2.Parameters.AddWithValue("os_emis", objServico.os_emis);
                comm2.Parameters.AddWithValue("os_tipoos", objServico.os_tipoos);
                comm2.Parameters.AddWithValue("os_status", objServico.os_status);
                comm2.Parameters.AddWithValue("os_clifat", objServico.os_clifat);
                comm2.Parameters.AddWithValue("os_veiculo", objServico.os_veiculo);
                comm2.Parameters.AddWithValue("os_mecanic", objServico.os_mecanic);
                comm2.Parameters.AddWithValue("os_placaat", objServico.os_placaat);
                comm2.Parameters.AddWithValue("os_horim", objServico.os_horim);
                comm2.Parameters.AddWithValue("os_termino", objServico.os_termino);
                comm2.Parameters.AddWithValue("os_entrega", objServico.os_entrega);
                comm2.Parameters.AddWithValue("os_obs1", objServico.os_obs1);
                comm2.Parameters.AddWithValue("os_descser", objServico.os_descser);
                comm2.Parameters.AddWithValue("os_cod1", objServico.os_cod1);
                comm2.Parameters.AddWithValue("os_cod2", objServico.os_cod2);
                comm2.Parameters.AddWithValue("os_cod3", objServico.os_cod3);
                comm2.Parameters.AddWithValue("os_cod4", objServico.os_cod4);
                comm2.Parameters.AddWithValue("os_cod5", objServico.os_cod5);
                comm2.Parameters.AddWithValue("os_cod6", objServico.os_cod6);
                comm2.Parameters.AddWithValue("os_cod7", objServico.os_cod7);
                comm2.Parameters.AddWithValue("os_cod8", objServico.os_cod8);
                comm2.Parameters.AddWithValue("os_cod9", objServico.os_cod9);
                comm2.Parameters.AddWithValue("os_cod10", objServico.os_cod10);
                comm2.Parameters.AddWithValue("os_cod11", objServico.os_cod11);
                comm2.Parameters.AddWithValue("os_cod12", objServico.os_cod12);
                comm2.Parameters.AddWithValue("os_cod13", objServico.os_cod13);
                comm2.Parameters.AddWithValue("os_cod14", objServico.os_cod14);
                comm2.Parameters.AddWithValue("os_cod15", objServico.os_cod15);
                comm2.Parameters.AddWithValue("os_cod16", objServico.os_cod16);
                comm2.Parameters.AddWithValue("os_cod17", objServico.os_cod17);
                comm2.Parameters.AddWithValue("os_cod18", objServico.os_cod18);
                comm2.Parameters.AddWithValue("os_cod19", objServico.os_cod19);
                comm2.Parameters.AddWithValue("os_cod20", objServico.os_cod20);
                comm2.Parameters.AddWithValue("os_cod21", objServico.os_cod21);
                comm2.Parameters.AddWithValue("os_cod22", objServico.os_cod22);
                comm2.Parameters.AddWithValue("os_cliende", objServico.os_cliende);
                comm2.Parameters.AddWithValue("os_clifone", objServico.os_clifone);
                comm2.Parameters.AddWithValue("os_clinome", objServico.os_clinome);
                comm2.Parameters.AddWithValue("os_mecnome", objServico.os_mecnome);
                comm2.Parameters.AddWithValue("os_vemode", objServico.os_vemode);
                comm2.Parameters.AddWithValue("os_pneu", objServico.os_pneu);
                comm2.Parameters.AddWithValue("os_marcatacog", objServico.os_marcatacog);
                comm2.Parameters.AddWithValue("os_sertacog", objServico.os_sertacog);
                comm2.Parameters.AddWithValue("os_constante", objServico.os_constante);
                comm2.Parameters.AddWithValue("os_gru", objServico.os_gru);
                comm2.Parameters.AddWithValue("os_modelotacog", objServico.os_modelotacog);
                comm2.Parameters.AddWithValue("os_redutor", objServico.os_redutor);
                comm2.Parameters.AddWithValue("os_selop1", objServico.os_selop1);
                comm2.Parameters.AddWithValue("os_selop2", objServico.os_selop2);
                comm2.Parameters.AddWithValue("os_selop3", objServico.os_selop3);
                comm2.Parameters.AddWithValue("os_selop4", objServico.os_selop4);
                comm2.Parameters.AddWithValue("os_selop5", objServico.os_selop5);
                comm2.Parameters.AddWithValue("os_selop6", objServico.os_selop6);
                comm2.Parameters.AddWithValue("os_seloa1", objServico.os_seloa1);
                comm2.Parameters.AddWithValue("os_seloa2", objServico.os_seloa2);
                comm2.Parameters.AddWithValue("os_seloa3", objServico.os_seloa3);
                comm2.Parameters.AddWithValue("os_seloa4", objServico.os_seloa4);
                comm2.Parameters.AddWithValue("os_seloa5", objServico.os_seloa5);
                comm2.Parameters.AddWithValue("os_seloa6", objServico.os_seloa6);
                comm2.Parameters.AddWithValue("os_bobina", objServico.os_bobina);
                comm2.Parameters.AddWithValue("os_velmax", objServico.os_velmax);
                comm2.Parameters.AddWithValue("os_velmin", objServico.os_velmin);
                comm2.Parameters.AddWithValue("os_velmedia", objServico.os_velmedia);
                comm2.Parameters.AddWithValue("os_desvio", objServico.os_desvio);
                comm2.Parameters.AddWithValue("os_aro", objServico.os_aro);
                Conn.Open();
                // The UPDATE is run only for its effect; the number of affected rows is never
                // read.
                comm2.ExecuteScalar();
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
        /// Inserts a service with the long column set, the same columns alteraServicoNovo updates
        /// plus os_cod. The caller supplies os_cod, usually from buscaCod; this method does not
        /// generate it. A rejected insert, for example one refused by a table constraint, comes
        /// back as the exception text rather than "OK".
        /// </summary>
        public static string cadServicoNovo(CL_Servico objServico, string con)
        {
            //conexao funcoes
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {


                // Column list and VALUES list must stay in the same order, since PostgreSQL pairs
                // them by position. The @ names only tie each value to the parameters bound below.
                NpgsqlCommand comm2 = new NpgsqlCommand("INSERT INTO servico " +
                    "(os_cod, os_cliente, os_emis, os_tipoos, os_status, os_clifat, os_veiculo, os_mecanic, os_placaat, os_horim, os_termino, " +
                    "os_entrega, os_obs1, os_descser, os_cod1, os_cod2, os_cod3, os_cod4, os_cod5, os_cod6, os_cod7, os_cod8, os_cod9, os_cod10, " +
                    "os_cod11, os_cod12, os_cod13, os_cod14, os_cod15, os_cod16, os_cod17, os_cod18, os_cod19, os_cod20, os_cod21, os_cod22, " +
                    "os_cliende, os_clifone, os_clinome, os_mecnome, os_vemode, os_pneu, os_marcatacog,os_sertacog, os_constante, " +
                    "os_gru, os_modelotacog, os_redutor, os_selop1, os_selop2, os_selop3, os_selop4, os_selop5, os_selop6," +
                    "os_seloa1, os_seloa2, os_seloa3, os_seloa4, os_seloa5, os_seloa6, os_bobina, os_velmax, os_velmin, os_velmedia, os_desvio, os_aro)" +
                    "VALUES (@os_cod, @os_cliente, @os_emis, @os_tipoos, @os_status, @os_clifat, @os_veiculo, @os_mecanic, @os_placaat, @os_horim, @os_termino, " +
                    "@os_entrega, @os_obs1, @os_descser, @os_cod1, @os_cod2, @os_cod3, @os_cod4, @os_cod5, @os_cod6, @os_cod7, @os_cod8, @os_cod9, @os_cod10, " +
                    "@os_cod11, @os_cod12, @os_cod13, @os_cod14, @os_cod15, @os_cod16, @os_cod17, @os_cod18, @os_cod19, @os_cod20, @os_cod21, @os_cod22, " +
                    "@os_cliende, @os_clifone, @os_clinome, @os_mecnome, @os_vemode, @os_pneu, @os_marcatacog,@os_sertacog, @os_constante, " +
                    "@os_gru, @os_modelotacog, @os_redutor, @os_selop1, @os_selop2, @os_selop3, @os_selop4, @os_selop5, @os_selop6," +
                    "@os_seloa1,@os_seloa2, @os_seloa3, @os_seloa4, @os_seloa5, @os_seloa6, @os_bobina, @os_velmax, @os_velmin, @os_velmedia, @os_desvio, @os_aro)", Conn);


                comm2.Parameters.AddWithValue("os_cod", objServico.os_cod);
                comm2.Parameters.AddWithValue("os_cliente", objServico.os_cliente);
                comm2.Parameters.AddWithValue("os_emis", objServico.os_emis);
                comm2.Parameters.AddWithValue("os_tipoos", objServico.os_tipoos);
                comm2.Parameters.AddWithValue("os_status", objServico.os_status);
                comm2.Parameters.AddWithValue("os_clifat", objServico.os_clifat);
                comm2.Parameters.AddWithValue("os_veiculo", objServico.os_veiculo);
                comm2.Parameters.AddWithValue("os_mecanic", objServico.os_mecanic);
                comm2.Parameters.AddWithValue("os_placaat", objServico.os_placaat);
                comm2.Parameters.AddWithValue("os_horim", objServico.os_horim);
                comm2.Parameters.AddWithValue("os_termino", objServico.os_termino);
                comm2.Parameters.AddWithValue("os_entrega", objServico.os_entrega);
                comm2.Parameters.AddWithValue("os_obs1", objServico.os_obs1);
                comm2.Parameters.AddWithValue("os_descser", objServico.os_descser);
                comm2.Parameters.AddWithValue("os_cod1", objServico.os_cod1);
                comm2.Parameters.AddWithValue("os_cod2", objServico.os_cod2);
                comm2.Parameters.AddWithValue("os_cod3", objServico.os_cod3);
                comm2.Parameters.AddWithValue("os_cod4", objServico.os_cod4);
                comm2.Parameters.AddWithValue("os_cod5", objServico.os_cod5);
                comm2.Parameters.AddWithValue("os_cod6", objServico.os_cod6);
                comm2.Parameters.AddWithValue("os_cod7", objServico.os_cod7);
                comm2.Parameters.AddWithValue("os_cod8", objServico.os_cod8);
                comm2.Parameters.AddWithValue("os_cod9", objServico.os_cod9);
                comm2.Parameters.AddWithValue("os_cod10", objServico.os_cod10);
                comm2.Parameters.AddWithValue("os_cod11", objServico.os_cod11);
                comm2.Parameters.AddWithValue("os_cod12", objServico.os_cod12);
                comm2.Parameters.AddWithValue("os_cod13", objServico.os_cod13);
                comm2.Parameters.AddWithValue("os_cod14", objServico.os_cod14);
                comm2.Parameters.AddWithValue("os_cod15", objServico.os_cod15);
                comm2.Parameters.AddWithValue("os_cod16", objServico.os_cod16);
                comm2.Parameters.AddWithValue("os_cod17", objServico.os_cod17);
                comm2.Parameters.AddWithValue("os_cod18", objServico.os_cod18);
                comm2.Parameters.AddWithValue("os_cod19", objServico.os_cod19);
                comm2.Parameters.AddWithValue("os_cod20", objServico.os_cod20);
                comm2.Parameters.AddWithValue("os_cod21", objServico.os_cod21);
                comm2.Parameters.AddWithValue("os_cod22", objServico.os_cod22);
                comm2.Parameters.AddWithValue("os_cliende", objServico.os_cliende);
                comm2.Parameters.AddWithValue("os_clifone", objServico.os_clifone);
                comm2.Parameters.AddWithValue("os_clinome", objServico.os_clinome);
                comm2.Parameters.AddWithValue("os_mecnome", objServico.os_mecnome);
                comm2.Parameters.AddWithValue("os_vemode", objServico.os_vemode);
                comm2.Parameters.AddWithValue("os_pneu", objServico.os_pneu);
                comm2.Parameters.AddWithValue("os_marcatacog", objServico.os_marcatacog);
                comm2.Parameters.AddWithValue("os_sertacog", objServico.os_sertacog);
                comm2.Parameters.AddWithValue("os_constante", objServico.os_constante);
                comm2.Parameters.AddWithValue("os_gru", objServico.os_gru);
                comm2.Parameters.AddWithValue("os_modelotacog", objServico.os_modelotacog);
                comm2.Parameters.AddWithValue("os_redutor", objServico.os_redutor);
                comm2.Parameters.AddWithValue("os_selop1", objServico.os_selop1);
                comm2.Parameters.AddWithValue("os_selop2", objServico.os_selop2);
                comm2.Parameters.AddWithValue("os_selop3", objServico.os_selop3);
                comm2.Parameters.AddWithValue("os_selop4", objServico.os_selop4);
                comm2.Parameters.AddWithValue("os_selop5", objServico.os_selop5);
                comm2.Parameters.AddWithValue("os_selop6", objServico.os_selop6);
                comm2.Parameters.AddWithValue("os_seloa1", objServico.os_seloa1);
                comm2.Parameters.AddWithValue("os_seloa2", objServico.os_seloa2);
                comm2.Parameters.AddWithValue("os_seloa3", objServico.os_seloa3);
                comm2.Parameters.AddWithValue("os_seloa4", objServico.os_seloa4);
                comm2.Parameters.AddWithValue("os_seloa5", objServico.os_seloa5);
                comm2.Parameters.AddWithValue("os_seloa6", objServico.os_seloa6);
                comm2.Parameters.AddWithValue("os_bobina", objServico.os_bobina);
                comm2.Parameters.AddWithValue("os_velmax", objServico.os_velmax);
                comm2.Parameters.AddWithValue("os_velmin", objServico.os_velmin);
                comm2.Parameters.AddWithValue("os_velmedia", objServico.os_velmedia);
                comm2.Parameters.AddWithValue("os_desvio", objServico.os_desvio);
                comm2.Parameters.AddWithValue("os_aro", objServico.os_aro);

                Conn.Open();
                // On success the new row is committed at once, because no transaction is opened
                // and Npgsql then autocommits each statement.
                comm2.ExecuteScalar();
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
        /// Lists services matching any combination of filters. An empty placa or particip, a zero
        /// mec_cod or p_cod, and a default DateTime each mean "ignore this filter", and the clauses
        /// that remain are joined with AND. It returns an empty list when nothing matches and null
        /// on error.
        /// </summary>
        public static List<CL_Servico> listarServicos(DateTime dataI, DateTime dataF, int mec_cod, string placa, string particip, string tipo, int p_cod, string con)
        {
            //conexao funcoes
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Starts with os_cod>=0, so rows with code zero are included here, unlike the other
            // list methods, which require os_cod>0. The trailing WHERE lets every optional clause
            // simply append " AND ...".
            string com = "SELECT * FROM servico LEFT JOIN particip ON os_cliente = p_cod " +
                "LEFT JOIN veiculo ON os_veiculo = ve_chassi LEFT JOIN mecanico ON os_mecanic=mec_cod WHERE os_cod>=0";

            // Matches os_placa, the plate stored on the service row, not the plate of the joined
            // vehicle.
            if (placa != "")
            {
                com = com + " AND os_placa=@placa";
            }
            // Partial name match: with particip "Sil", the bound value becomes "%Sil%", so any
            // os_clinome containing "Sil" matches. PostgreSQL LIKE is case-sensitive, so "sil"
            // would not match.
            if (particip != "")
            {
                com = com + " AND os_clinome LIKE @particip";
            }
            // A zero mechanic code means "any mechanic"; a mechanic whose code is 0 can therefore
            // never be selected by itself.
            if (mec_cod != 0)
            {
                com = com + " AND os_mecanic=@mec_cod";
            }
            if (p_cod != 0)
            {
                com = com + " AND os_cliente=@p_cod";
            }
            // dataI and dataF together give an inclusive emission range. With only dataF set,
            // every service up to that moment is returned. A date compares with its time part, so
            // a dataF at midnight leaves out later services on that day.
            if (dataI.ToShortDateString() != "01/01/0001")
            {
                com = com + " AND os_emis>=@dataI";
            }
            if (dataF.ToShortDateString() != "01/01/0001")
            {
                com = com + " AND os_emis<=@dataF";
            }

            // Built before the try so the catch can set it to null.
            List<CL_Servico> listaPedido = new List<CL_Servico>();


            NpgsqlCommand comando = new NpgsqlCommand(com, Conn);
            comando.Parameters.AddWithValue("placa", placa);
            // The wildcards are added here, not in the SQL text. Any % or _ the user types inside
            // particip also acts as a wildcard.
            comando.Parameters.AddWithValue("particip", "%" + particip + "%");
            comando.Parameters.AddWithValue("mec_cod", mec_cod);
            comando.Parameters.AddWithValue("p_cod", p_cod);
            comando.Parameters.AddWithValue("dataI", dataI);
            // All six parameters are bound every time; only those whose clauses were appended have
            // matching placeholders in the final text.
            comando.Parameters.AddWithValue("dataF", dataF);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr3 = comando.ExecuteReader(CommandBehavior.Default);

                if (dr3.HasRows == true)
                {
                    while (dr3.Read())
                    {
                        listaPedido.Add(new CL_Servico(dr3));
                    }
                }
                dr3.Close();

                return listaPedido;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Failure is logged and null returned; an empty list means the query ran and
                // matched nothing.
                listaPedido = null;
                return listaPedido;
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
        /// Searches services by one field picked by filtroPesq: "1" exact service code, "2" part of
        /// the client name, "3" part of the vehicle plate, "4" part of the chassis. An empty pesq
        /// or any other filter value lists every service with os_cod&gt;0. Results are always
        /// ordered by code.
        /// </summary>
        public static List<CL_Servico> listar(string pesq, string con, string filtroPesq)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The vehicle columns ve_placa and ve_chassi used by filters 3 and 4 come from this
            // join, so a service with no matching vehicle row can never match those two filters.
            String strSelect = "SELECT * FROM servico LEFT JOIN particip ON os_cliente=p_cod LEFT JOIN mecanico ON mec_cod=os_mecanic " +
                "LEFT JOIN veiculo ON os_veiculo=ve_chassi WHERE os_cod > 0";
            List<CL_Servico> listaProduto = new List<CL_Servico>();
            CL_Servico servico = null;

            // Skipping the whole block on an empty pesq keeps filter 1 from casting "" to numeric,
            // which PostgreSQL would reject.
            if (pesq != "")
            {
                if (filtroPesq == "1")
                {
                    // The text is converted to numeric by the database. With pesq "42" only
                    // service 42 matches; a value like "4a" fails the cast, and the method returns
                    // null.
                    strSelect = strSelect + " AND os_cod=CAST(@pesq AS numeric)";
                }
                else if (filtroPesq == "2")
                {
                    // With filtroPesq "2" and pesq "SANT", the clause becomes os_clinome LIKE
                    // '%SANT%', a case-sensitive substring match.
                    strSelect = strSelect + " AND os_clinome like @pesqLike";
                }
                else if (filtroPesq == "3")
                {
                    // Searches the joined vehicle's plate, where listarServicos searches os_placa
                    // on the service row itself.
                    strSelect = strSelect + " AND ve_placa LIKE @pesqLike";
                }
                else if (filtroPesq == "4")
                {
                    strSelect = strSelect + " AND ve_chassi LIKE @pesqLike";
                }
            }
            // Added after the filter so it always ends the statement, whichever clause was
            // appended.
            strSelect = strSelect + " ORDER BY os_cod";
            NpgsqlCommand cmd = new NpgsqlCommand(strSelect, Conn);
            cmd.Parameters.AddWithValue("pesq", pesq);
            // Both parameters are bound every time; the built text references at most one of them,
            // and none when no filter was added.
            cmd.Parameters.AddWithValue("pesqLike", "%" + pesq + "%");

            
                      
            try
            {
                Conn.Open();
                NpgsqlDataReader dr3 = cmd.ExecuteReader(CommandBehavior.Default);
                // With rows, the reader is closed before returning; on an empty result the list
                // goes back still empty, and the finally block closes the connection.
                if (dr3.HasRows == true)
                {
                    while (dr3.Read())
                    {
                        servico = new CL_Servico(dr3);
                        listaProduto.Add(servico);
                    }
                    dr3.Close();
                    return listaProduto;
                }
                else
                {
                    // An empty list here means the query succeeded with no match.
                    return listaProduto;
                }
            }
            catch(Exception ex)
            {
                // Unlike the other methods, this catch does not call gravaErro, so a failed search
                // leaves no log entry and only returns null.
                ex.Message.ToString();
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
        /// Deletes a service and the requis rows that share its code in one transaction, so either
        /// both deletions happen or neither does. Only objServico.os_cod is read. It returns "OK"
        /// or the exception text.
        /// </summary>
        public static string excluiServico(CL_Servico objServico, string con)
        {
            // conexao funcoes
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Open and BeginTransaction run before the try, so a failure to connect or start the
            // transaction is thrown to the caller instead of being logged and returned as text.
            Conn.Open();
            //criando uma transaçao
            NpgsqlTransaction transc;
            // The transaction must be begun on the same open connection the command uses, and it
            // is passed to the command below.
            transc = Conn.BeginTransaction();

            // Both statements use the one @os_cod parameter: deleting service 15 also removes
            // every requis row with req_cod 15. Finding no rows in either table is not an error.
            string strInsert2 = "DELETE FROM servico WHERE os_cod=@os_cod" +
                        "; DELETE FROM requis WHERE req_cod=@os_cod";
            try
            {
                // Passing transc enlists the command in the transaction; without it the statements
                // would not run under the commit or rollback below.
                NpgsqlCommand comm2 = new NpgsqlCommand(strInsert2, Conn, transc);

                comm2.Parameters.AddWithValue("os_cod", objServico.os_cod);
                comm2.ExecuteScalar();
                // Commits both deletions together; only after this are they visible to other
                // connections.
                transc.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Rollback undoes whichever deletion already ran, leaving both tables as they
                // were.
                transc.Rollback();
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
        /// Updates a service with the short column set used by cadServico, plus the tachograph,
        /// seal, speed and deviation columns. It does not touch os_aro or the long-set fields such
        /// as os_tipoos and os_status. Like alteraServicoNovo, it reports "OK" even when no row has
        /// that code.
        /// </summary>
        public static string alterarServico(CL_Servico objServico, string con)
        {
            // conexao funcoes
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {


                // os_cod is both set and matched through the same parameter, so the value written
                // equals the one searched for and the key never changes.
                NpgsqlCommand comm2 = new NpgsqlCommand("UPDATE servico SET os_cod=@os_cod, os_cliende=@os_cliende, os_cliente=@os_cliente, os_clifone=@os_clifone, os_clinome=@os_clinome, os_cod1=@os_cod1, os_cod2=@os_cod2, os_cod3=@os_cod3, os_cod4=@os_cod4, os_cod5=@os_cod5, os_emis=@os_emis, os_entrega=@os_entrega, os_realiz1=@os_realiz1, os_realiz2=@os_realiz2, os_hemis=@os_hemis, os_hprom=@os_hprom, os_mecanic=@os_mecanic, os_nexe1=@os_nexe1, os_nexe2=@os_nexe2, os_nexe3=@os_nexe3, os_nexe4=@os_nexe4, os_placa=@os_placa, os_tipo=@os_tipo, os_vemode=@os_vemode, os_pneu=@os_pneu, os_marcatacog=@os_marcatacog, os_sertacog=@os_sertacog, os_constante=@os_constante,os_gru=@os_gru, os_modelotacog=@os_modelotacog, os_redutor=@os_redutor, os_selop1=@os_selop1, os_selop2=@os_selop2, os_selop3=@os_selop3,os_selop4=@os_selop4, os_selop5=@os_selop5, os_selop6=@os_selop6, os_seloa1=@os_seloa1, os_seloa2=@os_seloa2, os_seloa3=@os_seloa3, os_seloa4=@os_seloa4,os_seloa5=@os_seloa5, os_seloa6=@os_seloa6, os_bobina=@os_bobina, os_velmax=@os_velmax, os_velmin=@os_velmin, os_velmedia=@os_velmedia, os_desvio=@os_desvio WHERE os_cod=@os_cod", Conn);

                comm2.Parameters.AddWithValue("os_cod", objServico.os_cod);
                comm2.Parameters.AddWithValue("os_cliende", objServico.os_cliende);
                comm2.Parameters.AddWithValue("os_cliente", objServico.os_cliente);
                comm2.Parameters.AddWithValue("os_clifone", objServico.os_clifone);
                comm2.Parameters.AddWithValue("os_clinome", objServico.os_clinome);
                comm2.Parameters.AddWithValue("os_cod1", objServico.os_cod1);
                comm2.Parameters.AddWithValue("os_cod2", objServico.os_cod2);
                comm2.Parameters.AddWithValue("os_cod3", objServico.os_cod3);
                comm2.Parameters.AddWithValue("os_cod4", objServico.os_cod4);
                comm2.Parameters.AddWithValue("os_cod5", objServico.os_cod5);
                comm2.Parameters.AddWithValue("os_emis", objServico.os_emis);
                comm2.Parameters.AddWithValue("os_entrega", objServico.os_entrega);
                comm2.Parameters.AddWithValue("os_realiz1", objServico.os_realiz1);
                comm2.Parameters.AddWithValue("os_realiz2", objServico.os_realiz2);
                comm2.Parameters.AddWithValue("os_hemis", objServico.os_hemis);
                comm2.Parameters.AddWithValue("os_hprom", objServico.os_hprom);
                comm2.Parameters.AddWithValue("os_mecanic", objServico.os_mecanic);
                comm2.Parameters.AddWithValue("os_nexe1", objServico.os_nexe1);
                comm2.Parameters.AddWithValue("os_nexe2", objServico.os_nexe2);
                comm2.Parameters.AddWithValue("os_nexe3", objServico.os_nexe3);
                comm2.Parameters.AddWithValue("os_nexe4", objServico.os_nexe4);
                comm2.Parameters.AddWithValue("os_placa", objServico.os_placa);
                comm2.Parameters.AddWithValue("os_tipo", objServico.os_tipo);
                comm2.Parameters.AddWithValue("os_vemode", objServico.os_vemode);
                comm2.Parameters.AddWithValue("os_pneu", objServico.os_pneu);
                comm2.Parameters.AddWithValue("os_marcatacog", objServico.os_marcatacog);
                comm2.Parameters.AddWithValue("os_sertacog", objServico.os_sertacog);
                comm2.Parameters.AddWithValue("os_constante", objServico.os_constante);
                comm2.Parameters.AddWithValue("os_gru", objServico.os_gru);
                comm2.Parameters.AddWithValue("os_modelotacog", objServico.os_modelotacog);
                comm2.Parameters.AddWithValue("os_redutor", objServico.os_redutor);
                comm2.Parameters.AddWithValue("os_selop1", objServico.os_selop1);
                comm2.Parameters.AddWithValue("os_selop2", objServico.os_selop2);
                comm2.Parameters.AddWithValue("os_selop3", objServico.os_selop3);
                comm2.Parameters.AddWithValue("os_selop4", objServico.os_selop4);
                comm2.Parameters.AddWithValue("os_selop5", objServico.os_selop5);
                comm2.Parameters.AddWithValue("os_selop6", objServico.os_selop6);
                comm2.Parameters.AddWithValue("os_seloa1", objServico.os_seloa1);
                comm2.Parameters.AddWithValue("os_seloa2", objServico.os_seloa2);
                comm2.Parameters.AddWithValue("os_seloa3", objServico.os_seloa3);
                comm2.Parameters.AddWithValue("os_seloa4", objServico.os_seloa4);
                comm2.Parameters.AddWithValue("os_seloa5", objServico.os_seloa5);
                comm2.Parameters.AddWithValue("os_seloa6", objServico.os_seloa6);
                comm2.Parameters.AddWithValue("os_bobina", objServico.os_bobina);
                comm2.Parameters.AddWithValue("os_velmax", objServico.os_velmax);
                comm2.Parameters.AddWithValue("os_velmin", objServico.os_velmin);
                comm2.Parameters.AddWithValue("os_velmedia", objServico.os_velmedia);
                comm2.Parameters.AddWithValue("os_desvio", objServico.os_desvio);
                Conn.Open();
                // The returned scalar is ignored; the method does not read how many rows the
                // update changed.
                comm2.ExecuteScalar();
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
        /// Fetches one service by code with its participant, mechanic and vehicle joined in. It
        /// returns null both when no row matches and when the query fails; only the error log tells
        /// the two apart.
        /// </summary>
        public static CL_Servico buscaServico(int codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The joins match those in listar, so the CL_Servico built here sees the same set of
            // columns as the one built there.
            String strSelect = "SELECT * FROM servico LEFT JOIN particip ON os_cliente=p_cod LEFT JOIN mecanico ON mec_cod=os_mecanic " +
                "LEFT JOIN veiculo ON os_veiculo=ve_chassi WHERE os_cod=@os_cod";

            NpgsqlCommand cmd = new NpgsqlCommand(strSelect, Conn);

            cmd.Parameters.AddWithValue("os_cod", codigo);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr3 = cmd.ExecuteReader(CommandBehavior.Default);

                // Only the first row is used; if several rows shared a code, the rest would be
                // ignored.
                if (dr3.HasRows == true)
                {
                    if (dr3.Read())
                    {
                        // Returning from inside the try still runs the finally block, which closes
                        // the connection after the object is built.
                        return new CL_Servico(dr3);
                    }
                    return null;
                }
                else
                {
                    // No row with that code: null, the same value the catch returns.
                    return null;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Logged, then null, so callers must check for null before using the result.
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
        /// Suggests the next service code as the highest existing os_cod plus one: with a highest
        /// code of 57 it returns 58, and on an empty table it returns 1. It returns 0 on error. The
        /// code is only read, not reserved, and the insert methods store whatever os_cod the caller
        /// gives them.
        /// </summary>
        public static long buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Sorting descending and keeping one row gives the largest code. PostgreSQL puts NULLs
            // first in a descending sort, so a row with a NULL os_cod would be the one returned.
            String strSelect = "SELECT os_cod FROM servico ORDER BY os_cod DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(strSelect, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr3 = cmd.ExecuteReader(CommandBehavior.Default);

                // An empty table yields 1 in the else branch, so numbering starts at 1.
                if (dr3.HasRows == true)
                {
                    if (dr3.Read())
                    {
                        // Convert.ToInt64 throws on a DBNull value, so a NULL os_cod ends up in
                        // the catch and the method returns 0.
                        Int64 codigo = Convert.ToInt64(dr3["os_cod"]) + 1;
                        return codigo;
                    }
                    return 0;
                }
                else
                {
                    // 1 is used only when the table has no rows at all.
                    return 1;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // 0 signals failure; callers should not store a service under code 0, since listar
                // and buscaCod's callers otherwise expect codes above zero.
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
