/*
 * Reads and writes rows of the PostgreSQL table projeto through Npgsql. It offers static methods
 * to get the next project code, list projects with an optional filter, fetch one project, insert,
 * update and delete. Every method starts the same way: it hands the caller's connection text to
 * DB_Funcoes.DesmontaConexao, passes the inherited CONEXAO through montaDAO, and stores a new
 * NpgsqlConnection in the shared static Conn. Reads build a CL_Projeto from the reader positioned
 * on each result row, and writes bind CL_Projeto fields as named parameters. Failures are caught,
 * logged through DB_Funcoes.gravaErro, and reported as 0, null or the exception text, and a
 * finally block closes Conn if it is still open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// Groups all data access for the projeto table as static methods, so no instance is created.
    /// It derives from Conexao for the CONEXAO value and the montaDAO helper that every method
    /// calls before connecting.
    /// </summary>
    public class DB_Projeto : Conexao
    {
        /// <summary>
        /// Shared by all six methods. Each one assigns a fresh connection here before opening it,
        /// and its finally block closes whatever Conn refers to at that moment. Between calls the
        /// property keeps the already-closed connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        // conexao com banco, para busca de código do projeto
        public static int buscaCodigo(String con)
        {
            // The caller's connection text goes to DesmontaConexao first. montaDAO is then applied
            // to the inherited CONEXAO and the result written back, and only after both steps is
            // CONEXAO used to build the connection. The same two calls, in the same order, open
            // every method in this class.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            // A new connection object is created on each call. Opening it happens inside try, so
            // an unreachable server or bad credentials are caught and logged instead of escaping
            // to the caller.
            Conn = new NpgsqlConnection(CONEXAO);
            // Descending order with LIMIT 1 yields at most one row: the largest prj_cod currently
            // stored, regardless of gaps left by deleted projects.
            NpgsqlCommand command = new NpgsqlCommand("SELECT prj_cod FROM projeto ORDER BY prj_cod DESC LIMIT 1", Conn);

            try
            {
                // Open sits inside try, so its failure reaches the catch and the method returns 0.
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader();
                // Three outcomes: a row that Read fetches gives the largest code plus one (largest
                // 41 returns 42). An empty table gives 1, so the first project gets code 1. A
                // result that HasRows reports but Read cannot fetch gives 0.
                if (dr.HasRows)
                {
                    // The return value is computed from the reader before the finally block runs,
                    // so the column is still readable when Convert.ToInt32 runs. The connection is
                    // closed only after the value has been produced.
                    if (dr.Read())
                        return Convert.ToInt32(dr["prj_cod"]) + 1;
                    else
                        return 0;
                }
                else
                    return 1;

            }
            catch (Exception erro)
            {
                // Any exception is written out with its full text through gravaErro. Since the
                // mismatch case above also returns 0, the caller sees 0 whenever no code could be
                // read.
                DB_Funcoes.gravaErro(erro.ToString());
                return 0;
            }
            finally
            {
                // fechando conexao com o banco
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }

        // listar
        public static List<CL_Projeto> listar(String pesquisa, String filtro, String con)
        {
            // Same connection preparation as buscaCodigo. It must run before Conn is built because
            // the connection text is taken from CONEXAO.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            // A fresh connection for this listing only; it is closed in finally after the list has
            // been filled.
            Conn = new NpgsqlConnection(CONEXAO);

            // The inner joins keep only projects whose prj_clicod matches a p_cod in particip and
            // whose prj_resptec matches a con_cod in convenio. A project missing either match
            // never appears in the list. The prj_id>=0 condition starts the WHERE clause, so each
            // optional filter below can simply append " AND ...".
            String sql = "SELECT * FROM projeto JOIN particip ON prj_clicod=p_cod " + 
                "JOIN convenio ON prj_resptec=con_cod WHERE prj_id>=0";

            // An empty pesquisa adds no condition and lists every joined project with prj_id>=0. A
            // null pesquisa is not equal to "" and so enters this block.
            if (pesquisa != "")
            {
                // filtro "1" searches the project name (prj_nome) and "2" the participant name
                // from the joined particip table (p_nome). Any other value appends nothing, so all
                // joined projects are listed. PostgreSQL LIKE is case-sensitive, so "Casa" does
                // not match "casa".
                if (filtro == "1")
                    sql = sql + " AND prj_nome LIKE @pesquisa";
                else if (filtro == "2")
                    sql = sql + " AND p_nome LIKE @pesquisa";                
            }


            // The command is tied to Conn here, but the query runs only after Conn.Open inside
            // try.
            NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
            // The pattern wraps the search text in % on both sides. For example, pesquisa "obra"
            // with filtro "1" becomes "%obra%" and matches any prj_nome containing "obra". The
            // parameter is bound in every case, even when the SQL contains no @pesquisa. For a
            // null pesquisa the concatenation yields "%%".
            command.Parameters.AddWithValue("pesquisa", "%" + pesquisa + "%");

            // Created before the query so that a query with no rows returns this empty list rather
            // than null. Null is returned only from the error path.
            List<CL_Projeto> objProjeto = new List<CL_Projeto>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader();
                // When HasRows is false the list built above goes back empty, which callers can
                // tell apart from the null returned on failure.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // CL_Projeto is built from the reader's current row, so Read must succeed
                        // before construction. Each Read advances to the next joined row, and rows
                        // are added in the order the server returns them, since the query has no
                        // ORDER BY.
                        objProjeto.Add(new CL_Projeto(dr));
                    }

                    // The reader is closed here only on the path that had rows. The return inside
                    // try still passes through finally, which then closes the connection.
                    dr.Close();
                    return objProjeto;
                }
                else
                    return objProjeto;
            }
            catch (Exception erro)
            {
                // On failure the error text is logged and null is returned. Callers must check for
                // null before iterating, because an empty list means "no matches" and null means
                // "query failed".
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                // fechando conexao com o banco
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    // Checking State first skips Close when Open itself failed and the connection
                    // never opened.
                    Conn.Close();
                }
            }
        }

        //Buscar Projeto específico
        public static CL_Projeto buscaProjeto(int prj_cod, String con)
        {
            // Same connection preparation as the other methods, repeated because each call may
            // receive different connection text.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            // A new connection for this lookup; the previous one left in Conn is replaced.
            Conn = new NpgsqlConnection(CONEXAO);

            // Uses the same joins as listar. A project whose prj_clicod or prj_resptec has no
            // matching particip or convenio row is not found, even though its projeto row exists,
            // and the method returns null for it.
            NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM projeto JOIN particip ON prj_clicod=p_cod " +
                "JOIN convenio ON prj_resptec=con_cod WHERE prj_cod=@prj_cod", Conn);

            // The code is bound as a parameter, and prj_cod must match exactly.
            command.Parameters.AddWithValue("prj_cod", prj_cod);

            try
            {
                Conn.Open();
                // The reader is consumed before the finally block closes the connection, because
                // the object is built inside try.
                NpgsqlDataReader dr = command.ExecuteReader();

                // Null comes back when no row matches and also when the query fails. The return
                // value alone cannot tell a missing project from an error; only the error case
                // also writes through gravaErro.
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // Only the first row is read. If several rows share the same prj_cod, the
                        // rest are ignored.
                        CL_Projeto objProjeto = new CL_Projeto(dr);

                        return objProjeto;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception erro)
            {
                // Logs the full exception text before returning null, the same value as "not
                // found".
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                // fechando conexao com o banco
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }

        // gravar
        public static String gravaProjeto(CL_Projeto objProjeto, String con)
        {
            // Same connection preparation as the read methods, done before anything touches Conn.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            // The new connection replaces whatever Conn held, and the INSERT runs on it.
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Here the command is built after Open, inside try. An exception thrown while
                // building the command or binding parameters is therefore caught and returned as
                // text like any server error.
                Conn.Open();
                // executar uma consulta sql
                NpgsqlCommand command = new NpgsqlCommand("INSERT INTO projeto(" +
                    "prj_cod, prj_nome, prj_tpobra, prj_clicod, prj_resptec, prj_area, prj_tpproj, prj_pavim, prj_vlracert, prj_dtorc, prj_dtaprov, prj_fpgto, prj_dtprazo, " +
                    "prj_dtinicio, prj_dtfim, prj_situac, prj_cep, prj_nr, prj_uf, prj_ende, prj_cida, prj_bairro, prj_insccad, prj_setor, prj_quadra, prj_lote, prj_cno, prj_matricula, " +
                    "prj_alvara, prj_habite, prj_obsadc, prj_recepcao, prj_banheiroc, prj_escritorioc, prj_salas, prj_reuniao, prj_admin, prj_financeiro, prj_copa, prj_refeitorio, prj_auditorio, " +
                    "prj_arquivo, prj_depositoc, prj_obsrecep, prj_obsbanheiroc, prj_obsescritc, prj_obssala,  prj_obsreuniao, prj_obsadmin, prj_obsfinanc, prj_obscopa, prj_obsrefeit, prj_obsaudit, prj_obsdepositoc, prj_obsarquivo, " +
                    "prj_suite, prj_suitem, prj_demisuite, prj_quartos, prj_banheiror, prj_obsquartos, prj_obsbanheiror, " +
                    "prj_cozinha, prj_tpcozinha, prj_obscozinha, prj_jantar, prj_tpjantar, prj_obsjantar, prj_estar, prj_obsestar, prj_servico, prj_tpservico, prj_obsservico, prj_garagem, prj_tpgaragem, prj_obsgaragem, prj_salao, prj_obssalao, prj_depositor, prj_obsdepositor, " +
                    "prj_escritorior,prj_obsescritr, prj_sacada, prj_obssacada, prj_varanda, prj_obsvaranda, prj_churras, prj_fogao, prj_pia, prj_forno, prj_bancada, prj_teto, " +
                    "prj_piso, prj_cobertura, prj_beiras, prj_esquadrias, prj_obsteto, prj_obspiso, prj_obscobertura, prj_obsbeira, prj_obsesquadria, prj_obsgeral, prj_pe, prj_obspe, " +
                    "prj_art, prj_cadmun, prj_banco, prj_modalid, prj_capital, prj_vlrconstr, prj_vlrterreno, prj_vlracertproj, prj_dtorcproj, prj_dtaprovproj, prj_dtprazoproj, " +
                    "prj_dtinicioproj, prj_dtfimproj, prj_fpgtoproj, prj_situacproj, prj_visita, prj_construtor) " +

                    "VALUES (@prj_cod, @prj_nome, @prj_tpobra, @prj_clicod, @prj_resptec, @prj_area, @prj_tpproj, @prj_pavim, @prj_vlracert, @prj_dtorc, @prj_dtaprov, @prj_fpgto, @prj_dtprazo, " +
                    "@prj_dtinicio, @prj_dtfim, @prj_situac, @prj_cep, @prj_nr, @prj_uf, @prj_ende, @prj_cida, @prj_bairro, @prj_insccad, @prj_setor, @prj_quadra, @prj_lote, @prj_cno, @prj_matricula, " +
                    "@prj_alvara, @prj_habite, @prj_obsadc, @prj_recepcao, @prj_banheiroc, @prj_escritorioc, @prj_salas, @prj_reuniao, @prj_admin, @prj_financeiro, @prj_copa, @prj_refeitorio, @prj_auditorio, " +
                    "@prj_arquivo, @prj_depositoc, @prj_obsrecep, @prj_obsbanheiroc, @prj_obsescritc, @prj_obssala, @prj_obsreuniao, @prj_obsadmin, @prj_obsfinanc, @prj_obscopa, @prj_obsrefeit, @prj_obsaudit, @prj_obsdepositoc, @prj_obsarquivo, " +
                    "@prj_suite, @prj_suitem, @prj_demisuite, @prj_quartos, @prj_banheiror, @prj_obsquartos, @prj_obsbanheiror, " +
                    "@prj_cozinha, @prj_tpcozinha, @prj_obscozinha, @prj_jantar, @prj_tpjantar, @prj_obsjantar, @prj_estar, @prj_obsestar, @prj_servico, @prj_tpservico, @prj_obsservico, @prj_garagem, @prj_tpgaragem, @prj_obsgaragem, @prj_salao, @prj_obssalao, @prj_depositor, @prj_obsdepositor, " +
                    "@prj_escritorior, @prj_obsescritr, @prj_sacada, @prj_obssacada, @prj_varanda, @prj_obsvaranda, @prj_churras, @prj_fogao, @prj_pia, @prj_forno, @prj_bancada, @prj_teto, " +
                    "@prj_piso, @prj_cobertura, @prj_beiras, @prj_esquadrias, @prj_obsteto, @prj_obspiso, @prj_obscobertura, @prj_obsbeira, @prj_obsesquadria, @prj_obsgeral, @prj_pe, @prj_obspe, " +
                    "@prj_art, @prj_cadmun, @prj_banco, @prj_modalid, @prj_capital, @prj_vlrconstr, @prj_vlrterreno, @prj_vlracertproj, @prj_dtorcproj, @prj_dtaprovproj, @prj_dtprazoproj, " +
                    "@prj_dtinicioproj, @prj_dtfimproj, @prj_fpgtoproj, @prj_situacproj, @prj_visita, @prj_construtor)", Conn);


                //CL_Projeto
                command.Parameters.AddWithValue("prj_cod", objProjeto.prj_cod);
                // Parameters are matched to the @ names in the SQL by name, not by position, so
                // the order of these calls need not follow the column list. prj_forno and prj_pia,
                // for example, are added in the opposite order from their columns. Adding a column
                // means adding it to the column list, the VALUES list and a parameter here, all
                // spelled the same.
                command.Parameters.AddWithValue("prj_nome", objProjeto.prj_nome);
                command.Parameters.AddWithValue("prj_tpobra", objProjeto.prj_tpobra);
                command.Parameters.AddWithValue("prj_clicod", objProjeto.prj_clicod);
                command.Parameters.AddWithValue("prj_resptec", objProjeto.prj_resptec);
                command.Parameters.AddWithValue("prj_area", objProjeto.prj_area);
                command.Parameters.AddWithValue("prj_tpproj", objProjeto.prj_tpproj);
                command.Parameters.AddWithValue("prj_pavim", objProjeto.prj_pavim);
                // AddWithValue infers each parameter's database type from the CLR type of the
                // property value. The types declared on CL_Projeto therefore decide how each value
                // is sent to its column.
                command.Parameters.AddWithValue("prj_vlracert", objProjeto.prj_vlracert);
                command.Parameters.AddWithValue("prj_dtorc", objProjeto.prj_dtorc);
                command.Parameters.AddWithValue("prj_dtaprov", objProjeto.prj_dtaprov);
                command.Parameters.AddWithValue("prj_fpgto", objProjeto.prj_fpgto);
                command.Parameters.AddWithValue("prj_dtprazo", objProjeto.prj_dtprazo);
                command.Parameters.AddWithValue("prj_dtinicio", objProjeto.prj_dtinicio);
                command.Parameters.AddWithValue("prj_dtfim", objProjeto.prj_dtfim);
                command.Parameters.AddWithValue("prj_situac", objProjeto.prj_situac);
                command.Parameters.AddWithValue("prj_cep", objProjeto.prj_cep);
                command.Parameters.AddWithValue("prj_nr", objProjeto.prj_nr);
                command.Parameters.AddWithValue("prj_uf", objProjeto.prj_uf);
                command.Parameters.AddWithValue("prj_ende", objProjeto.prj_ende);
                command.Parameters.AddWithValue("prj_cida", objProjeto.prj_cida);
                command.Parameters.AddWithValue("prj_bairro", objProjeto.prj_bairro);
                command.Parameters.AddWithValue("prj_insccad", objProjeto.prj_insccad);
                command.Parameters.AddWithValue("prj_setor", objProjeto.prj_setor);
                command.Parameters.AddWithValue("prj_quadra", objProjeto.prj_quadra);
                command.Parameters.AddWithValue("prj_lote", objProjeto.prj_lote);
                command.Parameters.AddWithValue("prj_cno", objProjeto.prj_cno);
                command.Parameters.AddWithValue("prj_matricula", objProjeto.prj_matricula);
                command.Parameters.AddWithValue("prj_alvara", objProjeto.prj_alvara);
                command.Parameters.AddWithValue("prj_habite", objProjeto.prj_habite);
                command.Parameters.AddWithValue("prj_obsadc", objProjeto.prj_obsadc);
                command.Parameters.AddWithValue("prj_recepcao", objProjeto.prj_recepcao);
                command.Parameters.AddWithValue("prj_banheiroc", objProjeto.prj_banheiroc);
                command.Parameters.AddWithValue("prj_escritorioc", objProjeto.prj_escritorioc);
                command.Parameters.AddWithValue("prj_salas", objProjeto.prj_salas);
                command.Parameters.AddWithValue("prj_reuniao", objProjeto.prj_reuniao);
                command.Parameters.AddWithValue("prj_admin", objProjeto.prj_admin);
                command.Parameters.AddWithValue("prj_financeiro", objProjeto.prj_financeiro);
                command.Parameters.AddWithValue("prj_copa", objProjeto.prj_copa);
                command.Parameters.AddWithValue("prj_refeitorio", objProjeto.prj_refeitorio);
                command.Parameters.AddWithValue("prj_auditorio", objProjeto.prj_auditorio);
                command.Parameters.AddWithValue("prj_arquivo", objProjeto.prj_arquivo);
                command.Parameters.AddWithValue("prj_depositoc", objProjeto.prj_depositoc);
                command.Parameters.AddWithValue("prj_obsrecep", objProjeto.prj_obsrecep);
                command.Parameters.AddWithValue("prj_obsbanheiroc", objProjeto.prj_obsbanheiroc);
                command.Parameters.AddWithValue("prj_obsescritc", objProjeto.prj_obsescritc);
                command.Parameters.AddWithValue("prj_obssala", objProjeto.prj_obssala);
                command.Parameters.AddWithValue("prj_obsreuniao", objProjeto.prj_obsreuniao);
                command.Parameters.AddWithValue("prj_obsadmin", objProjeto.prj_obsadmin);
                command.Parameters.AddWithValue("prj_obsfinanc", objProjeto.prj_obsfinanc);
                command.Parameters.AddWithValue("prj_obscopa", objProjeto.prj_obscopa);
                command.Parameters.AddWithValue("prj_obsrefeit", objProjeto.prj_obsrefeit);
                command.Parameters.AddWithValue("prj_obsaudit", objProjeto.prj_obsaudit);
                command.Parameters.AddWithValue("prj_obsdepositoc", objProjeto.prj_obsdepositoc);
                command.Parameters.AddWithValue("prj_obsarquivo", objProjeto.prj_obsarquivo);
                command.Parameters.AddWithValue("prj_suite", objProjeto.prj_suite);
                command.Parameters.AddWithValue("prj_suitem", objProjeto.prj_suitem);
                command.Parameters.AddWithValue("prj_demisuite", objProjeto.prj_demisuite);
                command.Parameters.AddWithValue("prj_quartos", objProjeto.prj_quartos);
                command.Parameters.AddWithValue("prj_banheiror", objProjeto.prj_banheiror);
                command.Parameters.AddWithValue("prj_obsquartos", objProjeto.prj_obsquartos);
                command.Parameters.AddWithValue("prj_obsbanheiror", objProjeto.prj_obsbanheiror);
                command.Parameters.AddWithValue("prj_cozinha", objProjeto.prj_cozinha);
                command.Parameters.AddWithValue("prj_tpcozinha", objProjeto.prj_tpcozinha);
                command.Parameters.AddWithValue("prj_obscozinha", objProjeto.prj_obscozinha);
                command.Parameters.AddWithValue("prj_jantar", objProjeto.prj_jantar);
                command.Parameters.AddWithValue("prj_tpjantar", objProjeto.prj_tpjantar);
                command.Parameters.AddWithValue("prj_obsjantar", objProjeto.prj_obsjantar);
                command.Parameters.AddWithValue("prj_estar", objProjeto.prj_estar);
                command.Parameters.AddWithValue("prj_obsestar", objProjeto.prj_obsestar);
                command.Parameters.AddWithValue("prj_servico", objProjeto.prj_servico);
                command.Parameters.AddWithValue("prj_tpservico", objProjeto.prj_tpservico);
                command.Parameters.AddWithValue("prj_obsservico", objProjeto.prj_obsservico);
                command.Parameters.AddWithValue("prj_garagem", objProjeto.prj_garagem);
                command.Parameters.AddWithValue("prj_tpgaragem", objProjeto.prj_tpgaragem);
                command.Parameters.AddWithValue("prj_obsgaragem", objProjeto.prj_obsgaragem);
                command.Parameters.AddWithValue("prj_salao", objProjeto.prj_salao);
                command.Parameters.AddWithValue("prj_obssalao", objProjeto.prj_obssalao);
                command.Parameters.AddWithValue("prj_depositor", objProjeto.prj_depositor);
                command.Parameters.AddWithValue("prj_obsdepositor", objProjeto.prj_obsdepositor);
                command.Parameters.AddWithValue("prj_escritorior", objProjeto.prj_escritorior);
                command.Parameters.AddWithValue("prj_obsescritr", objProjeto.prj_obsescritr);
                command.Parameters.AddWithValue("prj_sacada", objProjeto.prj_sacada);
                command.Parameters.AddWithValue("prj_obssacada", objProjeto.prj_obssacada);
                command.Parameters.AddWithValue("prj_varanda", objProjeto.prj_varanda);
                command.Parameters.AddWithValue("prj_obsvaranda", objProjeto.prj_obsvaranda);
                command.Parameters.AddWithValue("prj_churras", objProjeto.prj_churras);
                command.Parameters.AddWithValue("prj_fogao", objProjeto.prj_fogao);
                command.Parameters.AddWithValue("prj_forno", objProjeto.prj_forno);
                command.Parameters.AddWithValue("prj_pia", objProjeto.prj_pia);
                command.Parameters.AddWithValue("prj_bancada", objProjeto.prj_bancada);
                command.Parameters.AddWithValue("prj_teto", objProjeto.prj_teto);
                command.Parameters.AddWithValue("prj_piso", objProjeto.prj_piso);
                command.Parameters.AddWithValue("prj_cobertura", objProjeto.prj_cobertura);
                command.Parameters.AddWithValue("prj_beiras", objProjeto.prj_beiras);
                command.Parameters.AddWithValue("prj_esquadrias", objProjeto.prj_esquadrias);
                command.Parameters.AddWithValue("prj_obsteto", objProjeto.prj_obsteto);
                command.Parameters.AddWithValue("prj_obspiso", objProjeto.prj_obspiso);
                command.Parameters.AddWithValue("prj_obscobertura", objProjeto.prj_obscobertura);
                command.Parameters.AddWithValue("prj_obsbeira", objProjeto.prj_obsbeira);
                command.Parameters.AddWithValue("prj_obsesquadria", objProjeto.prj_obsesquadria);
                command.Parameters.AddWithValue("prj_obsgeral", objProjeto.prj_obsgeral);
                command.Parameters.AddWithValue("prj_pe", objProjeto.prj_pe);
                command.Parameters.AddWithValue("prj_obspe", objProjeto.prj_obspe);
                command.Parameters.AddWithValue("prj_art", objProjeto.prj_art);
                command.Parameters.AddWithValue("prj_cadmun", objProjeto.prj_cadmun);
                command.Parameters.AddWithValue("prj_banco", objProjeto.prj_banco);
                command.Parameters.AddWithValue("prj_modalid", objProjeto.prj_modalid);
                command.Parameters.AddWithValue("prj_capital", objProjeto.prj_capital);
                command.Parameters.AddWithValue("prj_vlrconstr", objProjeto.prj_vlrconstr);
                command.Parameters.AddWithValue("prj_vlrterreno", objProjeto.prj_vlrterreno);
                command.Parameters.AddWithValue("prj_vlracertproj", objProjeto.prj_vlracertproj);
                command.Parameters.AddWithValue("prj_dtorcproj", objProjeto.prj_dtorcproj);
                command.Parameters.AddWithValue("prj_dtaprovproj", objProjeto.prj_dtaprovproj);
                command.Parameters.AddWithValue("prj_dtprazoproj", objProjeto.prj_dtprazoproj);
                command.Parameters.AddWithValue("prj_dtinicioproj", objProjeto.prj_dtinicioproj);
                command.Parameters.AddWithValue("prj_dtfimproj", objProjeto.prj_dtfimproj);
                command.Parameters.AddWithValue("prj_fpgtoproj", objProjeto.prj_fpgtoproj);
                command.Parameters.AddWithValue("prj_situacproj", objProjeto.prj_situacproj);
                command.Parameters.AddWithValue("prj_visita", objProjeto.prj_visita);
                command.Parameters.AddWithValue("prj_construtor", objProjeto.prj_construtor);

                // ExecuteScalar runs the INSERT, and its return value is not used. Success is
                // signalled only by the absence of an exception.
                command.ExecuteScalar();

                // Callers detect success by comparing the result with "OK". Any other string is
                // the exception text produced by the catch block.
                return "OK";
            }
            catch (Exception erro)
            {
                // A failed insert is logged, for example a key or constraint the table enforces,
                // or a value the column type rejects. The same full exception text, including the
                // stack trace, is then returned to the caller.
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                // fechando conexao com o banco
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    // Closing here ends the connection opened for this insert. The State check
                    // skips Close when Open failed.
                    Conn.Close();
                }
            }
        }

        //alterar
        public static String alteraProjeto(CL_Projeto objProjeto, String con)
        {
            // Same connection preparation as gravaProjeto, required before Conn is built.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            // The new connection replaces whatever Conn held, and the UPDATE runs on it.
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // The UPDATE sets the project columns from objProjeto and uses prj_cod only in the
                // WHERE clause. The code of an existing project is never changed by this method.
                Conn.Open();
                // executar uma consulta sql
                NpgsqlCommand command = new NpgsqlCommand("UPDATE projeto SET prj_nome=@prj_nome, prj_tpobra=@prj_tpobra, prj_clicod=@prj_clicod, prj_resptec=@prj_resptec, prj_area=@prj_area," +
                    "prj_tpproj=@prj_tpproj, prj_pavim=@prj_pavim, prj_vlracert=@prj_vlracert, prj_dtorc=@prj_dtorc, prj_dtaprov=@prj_dtaprov, prj_fpgto=@prj_fpgto, prj_dtprazo=@prj_dtprazo, prj_dtinicio=@prj_dtinicio, prj_dtfim=@prj_dtfim, " +
                    "prj_situac=@prj_situac, prj_cep=@prj_cep, prj_nr=@prj_nr, prj_uf=@prj_uf, prj_ende=@prj_ende, prj_cida=@prj_cida, prj_bairro=@prj_bairro, prj_insccad=@prj_insccad, prj_setor=@prj_setor, prj_quadra=@prj_quadra, prj_lote=@prj_lote, prj_cno=@prj_cno, " +
                    "prj_matricula=@prj_matricula, prj_alvara=@prj_alvara, prj_habite=@prj_habite, prj_obsadc=@prj_obsadc, prj_recepcao=@prj_recepcao, prj_banheiroc=@prj_banheiroc, prj_escritorioc=@prj_escritorioc ," +
                    "prj_salas=@prj_salas, prj_reuniao=@prj_reuniao, prj_admin=@prj_admin, prj_financeiro=@prj_financeiro, prj_copa=@prj_copa,prj_refeitorio=@prj_refeitorio, prj_auditorio=@prj_auditorio, " +
                    "prj_arquivo=@prj_arquivo, prj_depositoc=@prj_depositoc,prj_obsrecep=@prj_obsrecep, prj_obsbanheiroc=@prj_obsbanheiroc, prj_obsescritc=@prj_obsescritc, prj_obssala=@prj_obssala,prj_obsreuniao=@prj_obsreuniao, " + 
                    "prj_obsadmin=@prj_obsadmin, prj_obsfinanc=@prj_obsfinanc, prj_obscopa=@prj_obscopa,prj_obsrefeit=@prj_obsrefeit, prj_obsaudit=@prj_obsaudit, prj_obsdepositoc=@prj_obsdepositoc, prj_obsarquivo=@prj_obsarquivo,"+
                    "prj_suite=@prj_suite, prj_suitem=@prj_suitem, prj_demisuite=@prj_demisuite, prj_quartos=@prj_quartos, prj_banheiror=@prj_banheiror,prj_obsquartos=@prj_obsquartos, prj_obsbanheiror=@prj_obsbanheiror, " +
                    "prj_cozinha=@prj_cozinha, prj_tpcozinha=@prj_tpcozinha,prj_obscozinha=@prj_obscozinha, prj_jantar=@prj_jantar, prj_tpjantar=@prj_tpjantar, prj_obsjantar=@prj_obsjantar,prj_estar=@prj_estar, " +
                    "prj_obsestar=@prj_obsestar, prj_servico=@prj_servico, prj_tpservico=@prj_tpservico,prj_obsservico=@prj_obsservico, prj_garagem=@prj_garagem, prj_tpgaragem=@prj_tpgaragem, prj_obsgaragem=@prj_obsgaragem," +
                    "prj_salao=@prj_salao, prj_obssalao=@prj_obssalao, prj_depositor=@prj_depositor, prj_obsdepositor=@prj_obsdepositor,prj_escritorior=@prj_escritorior, prj_obsescritr=@prj_obsescritr, " +
                    "prj_sacada=@prj_sacada, prj_obssacada=@prj_obssacada,prj_varanda=@prj_varanda, prj_obsvaranda=@prj_obsvaranda, prj_churras=@prj_churras, prj_fogao=@prj_fogao,prj_pia=@prj_pia, prj_forno=@prj_forno, " +
                    "prj_bancada=@prj_bancada, prj_teto=@prj_teto, prj_piso=@prj_piso,prj_cobertura=@prj_cobertura, prj_beiras=@prj_beiras, prj_esquadrias=@prj_esquadrias, prj_obsteto=@prj_obsteto,prj_obspiso=@prj_obspiso, " +
                    "prj_obscobertura=@prj_obscobertura, prj_obsbeira=@prj_obsbeira, prj_obsesquadria=@prj_obsesquadria,prj_obsgeral=@prj_obsgeral, prj_pe=@prj_pe, prj_obspe=@prj_obspe, prj_art=@prj_art, prj_cadmun=@prj_cadmun, prj_banco=@prj_banco, " +
                    "prj_modalid=@prj_modalid, prj_capital=@prj_capital, prj_vlrconstr=@prj_vlrconstr, prj_vlrterreno=@prj_vlrterreno, prj_vlracertproj=@prj_vlracertproj, prj_dtorcproj=@prj_dtorcproj, prj_dtaprovproj=@prj_dtaprovproj, prj_dtprazoproj=@prj_dtprazoproj, " +
                    "prj_dtinicioproj=@prj_dtinicioproj, prj_dtfimproj=@prj_dtfimproj, prj_fpgtoproj=@prj_fpgtoproj, prj_situacproj=@prj_situacproj,prj_visita=@prj_visita, prj_construtor=@prj_construtor WHERE prj_cod=@prj_cod ", Conn);

                //CL_Projeto
                command.Parameters.AddWithValue("prj_cod", objProjeto.prj_cod);
                // Named binding as in gravaProjeto. prj_cod, added just above, feeds only the
                // WHERE clause, and every other name here must match a SET placeholder.
                command.Parameters.AddWithValue("prj_nome", objProjeto.prj_nome);
                command.Parameters.AddWithValue("prj_tpobra", objProjeto.prj_tpobra);
                command.Parameters.AddWithValue("prj_clicod", objProjeto.prj_clicod);
                command.Parameters.AddWithValue("prj_resptec", objProjeto.prj_resptec);
                command.Parameters.AddWithValue("prj_area", objProjeto.prj_area);
                command.Parameters.AddWithValue("prj_tpproj", objProjeto.prj_tpproj);
                command.Parameters.AddWithValue("prj_pavim", objProjeto.prj_pavim);
                command.Parameters.AddWithValue("prj_vlracert", objProjeto.prj_vlracert);
                command.Parameters.AddWithValue("prj_dtorc", objProjeto.prj_dtorc);
                command.Parameters.AddWithValue("prj_dtaprov", objProjeto.prj_dtaprov);
                command.Parameters.AddWithValue("prj_fpgto", objProjeto.prj_fpgto);
                command.Parameters.AddWithValue("prj_dtprazo", objProjeto.prj_dtprazo);
                command.Parameters.AddWithValue("prj_dtinicio", objProjeto.prj_dtinicio);
                command.Parameters.AddWithValue("prj_dtfim", objProjeto.prj_dtfim);
                command.Parameters.AddWithValue("prj_situac", objProjeto.prj_situac);
                command.Parameters.AddWithValue("prj_cep", objProjeto.prj_cep);
                command.Parameters.AddWithValue("prj_nr", objProjeto.prj_nr);
                command.Parameters.AddWithValue("prj_uf", objProjeto.prj_uf);
                command.Parameters.AddWithValue("prj_ende", objProjeto.prj_ende);
                command.Parameters.AddWithValue("prj_cida", objProjeto.prj_cida);
                command.Parameters.AddWithValue("prj_bairro", objProjeto.prj_bairro);
                command.Parameters.AddWithValue("prj_insccad", objProjeto.prj_insccad);
                command.Parameters.AddWithValue("prj_setor", objProjeto.prj_setor);
                command.Parameters.AddWithValue("prj_quadra", objProjeto.prj_quadra);
                command.Parameters.AddWithValue("prj_lote", objProjeto.prj_lote);
                command.Parameters.AddWithValue("prj_cno", objProjeto.prj_cno);
                command.Parameters.AddWithValue("prj_matricula", objProjeto.prj_matricula);
                command.Parameters.AddWithValue("prj_alvara", objProjeto.prj_alvara);
                command.Parameters.AddWithValue("prj_habite", objProjeto.prj_habite);
                command.Parameters.AddWithValue("prj_obsadc", objProjeto.prj_obsadc);
                command.Parameters.AddWithValue("prj_recepcao", objProjeto.prj_recepcao);
                command.Parameters.AddWithValue("prj_banheiroc", objProjeto.prj_banheiroc);
                command.Parameters.AddWithValue("prj_escritorioc", objProjeto.prj_escritorioc); 
                command.Parameters.AddWithValue("prj_salas", objProjeto.prj_salas);
                command.Parameters.AddWithValue("prj_reuniao", objProjeto.prj_reuniao);
                command.Parameters.AddWithValue("prj_admin", objProjeto.prj_admin);
                command.Parameters.AddWithValue("prj_financeiro", objProjeto.prj_financeiro);
                command.Parameters.AddWithValue("prj_copa", objProjeto.prj_copa);
                command.Parameters.AddWithValue("prj_refeitorio", objProjeto.prj_refeitorio);
                command.Parameters.AddWithValue("prj_auditorio", objProjeto.prj_auditorio);
                command.Parameters.AddWithValue("prj_arquivo", objProjeto.prj_arquivo);
                command.Parameters.AddWithValue("prj_depositoc", objProjeto.prj_depositoc);
                command.Parameters.AddWithValue("prj_obsrecep", objProjeto.prj_obsrecep);
                command.Parameters.AddWithValue("prj_obsbanheiroc", objProjeto.prj_obsbanheiroc);
                command.Parameters.AddWithValue("prj_obsescritc", objProjeto.prj_obsescritc);
                command.Parameters.AddWithValue("prj_obssala", objProjeto.prj_obssala);
                command.Parameters.AddWithValue("prj_obsreuniao", objProjeto.prj_obsreuniao);
                command.Parameters.AddWithValue("prj_obsadmin", objProjeto.prj_obsadmin);
                command.Parameters.AddWithValue("prj_obsfinanc", objProjeto.prj_obsfinanc);
                command.Parameters.AddWithValue("prj_obscopa", objProjeto.prj_obscopa);
                command.Parameters.AddWithValue("prj_obsrefeit", objProjeto.prj_obsrefeit);
                command.Parameters.AddWithValue("prj_obsaudit", objProjeto.prj_obsaudit);
                command.Parameters.AddWithValue("prj_obsdepositoc", objProjeto.prj_obsdepositoc);
                command.Parameters.AddWithValue("prj_obsarquivo", objProjeto.prj_obsarquivo);
                command.Parameters.AddWithValue("prj_suite", objProjeto.prj_suite);
                command.Parameters.AddWithValue("prj_suitem", objProjeto.prj_suitem);
                command.Parameters.AddWithValue("prj_demisuite", objProjeto.prj_demisuite);
                command.Parameters.AddWithValue("prj_quartos", objProjeto.prj_quartos);
                command.Parameters.AddWithValue("prj_banheiror", objProjeto.prj_banheiror);
                command.Parameters.AddWithValue("prj_obsquartos", objProjeto.prj_obsquartos);
                command.Parameters.AddWithValue("prj_obsbanheiror", objProjeto.prj_obsbanheiror);                
                command.Parameters.AddWithValue("prj_cozinha", objProjeto.prj_cozinha);
                command.Parameters.AddWithValue("prj_tpcozinha", objProjeto.prj_tpcozinha);
                command.Parameters.AddWithValue("prj_obscozinha", objProjeto.prj_obscozinha);
                command.Parameters.AddWithValue("prj_jantar", objProjeto.prj_jantar);
                command.Parameters.AddWithValue("prj_tpjantar", objProjeto.prj_tpjantar);
                command.Parameters.AddWithValue("prj_obsjantar", objProjeto.prj_obsjantar);
                command.Parameters.AddWithValue("prj_estar", objProjeto.prj_estar);
                command.Parameters.AddWithValue("prj_obsestar", objProjeto.prj_obsestar);
                command.Parameters.AddWithValue("prj_servico", objProjeto.prj_servico);
                command.Parameters.AddWithValue("prj_tpservico", objProjeto.prj_tpservico);
                command.Parameters.AddWithValue("prj_obsservico", objProjeto.prj_obsservico);
                command.Parameters.AddWithValue("prj_garagem", objProjeto.prj_garagem);
                command.Parameters.AddWithValue("prj_tpgaragem", objProjeto.prj_tpgaragem);
                command.Parameters.AddWithValue("prj_obsgaragem", objProjeto.prj_obsgaragem);
                command.Parameters.AddWithValue("prj_salao", objProjeto.prj_salao);
                command.Parameters.AddWithValue("prj_obssalao", objProjeto.prj_obssalao);
                command.Parameters.AddWithValue("prj_depositor", objProjeto.prj_depositor);
                command.Parameters.AddWithValue("prj_obsdepositor", objProjeto.prj_obsdepositor);
                command.Parameters.AddWithValue("prj_escritorior", objProjeto.prj_escritorior);
                command.Parameters.AddWithValue("prj_obsescritr", objProjeto.prj_obsescritr);
                command.Parameters.AddWithValue("prj_sacada", objProjeto.prj_sacada);
                command.Parameters.AddWithValue("prj_obssacada", objProjeto.prj_obssacada);
                command.Parameters.AddWithValue("prj_varanda", objProjeto.prj_varanda);
                command.Parameters.AddWithValue("prj_obsvaranda", objProjeto.prj_obsvaranda);
                command.Parameters.AddWithValue("prj_churras", objProjeto.prj_churras);
                command.Parameters.AddWithValue("prj_fogao", objProjeto.prj_fogao);
                command.Parameters.AddWithValue("prj_forno", objProjeto.prj_forno);
                command.Parameters.AddWithValue("prj_pia", objProjeto.prj_pia);
                command.Parameters.AddWithValue("prj_bancada", objProjeto.prj_bancada);
                command.Parameters.AddWithValue("prj_teto", objProjeto.prj_teto);
                command.Parameters.AddWithValue("prj_piso", objProjeto.prj_piso);
                command.Parameters.AddWithValue("prj_cobertura", objProjeto.prj_cobertura);
                command.Parameters.AddWithValue("prj_beiras", objProjeto.prj_beiras);
                command.Parameters.AddWithValue("prj_esquadrias", objProjeto.prj_esquadrias);
                command.Parameters.AddWithValue("prj_obsteto", objProjeto.prj_obsteto);
                command.Parameters.AddWithValue("prj_obspiso", objProjeto.prj_obspiso);
                command.Parameters.AddWithValue("prj_obscobertura", objProjeto.prj_obscobertura);
                command.Parameters.AddWithValue("prj_obsbeira", objProjeto.prj_obsbeira);
                command.Parameters.AddWithValue("prj_obsesquadria", objProjeto.prj_obsesquadria);
                command.Parameters.AddWithValue("prj_obsgeral", objProjeto.prj_obsgeral);
                command.Parameters.AddWithValue("prj_pe", objProjeto.prj_pe);
                command.Parameters.AddWithValue("prj_obspe", objProjeto.prj_obspe);
                command.Parameters.AddWithValue("prj_art", objProjeto.prj_art);
                command.Parameters.AddWithValue("prj_cadmun", objProjeto.prj_cadmun);
                command.Parameters.AddWithValue("prj_banco", objProjeto.prj_banco);
                command.Parameters.AddWithValue("prj_modalid", objProjeto.prj_modalid);
                command.Parameters.AddWithValue("prj_capital", objProjeto.prj_capital);
                command.Parameters.AddWithValue("prj_vlrconstr", objProjeto.prj_vlrconstr);
                command.Parameters.AddWithValue("prj_vlrterreno", objProjeto.prj_vlrterreno);
                command.Parameters.AddWithValue("prj_vlracertproj", objProjeto.prj_vlracertproj);
                command.Parameters.AddWithValue("prj_dtorcproj", objProjeto.prj_dtorcproj);
                command.Parameters.AddWithValue("prj_dtaprovproj", objProjeto.prj_dtaprovproj);
                command.Parameters.AddWithValue("prj_dtprazoproj", objProjeto.prj_dtprazoproj);
                command.Parameters.AddWithValue("prj_dtinicioproj", objProjeto.prj_dtinicioproj);
                command.Parameters.AddWithValue("prj_dtfimproj", objProjeto.prj_dtfimproj);
                command.Parameters.AddWithValue("prj_fpgtoproj", objProjeto.prj_fpgtoproj);
                command.Parameters.AddWithValue("prj_situacproj", objProjeto.prj_situacproj);
                command.Parameters.AddWithValue("prj_visita", objProjeto.prj_visita);
                command.Parameters.AddWithValue("prj_construtor", objProjeto.prj_construtor);
                
                // If no row has the given prj_cod, the UPDATE changes nothing and raises no
                // exception. The method then still returns "OK".
                command.ExecuteScalar();

                // "OK" means the statement ran without error, not that a row was found and
                // changed.
                return "OK";
            }
            catch (Exception erro)
            {
                // Logged and returned as text, with the same contract as gravaProjeto: anything
                // other than "OK" is an error description.
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                // fechando conexao com o banco
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    // The State check skips Close when Open failed, so the catch result is not
                    // replaced by a second exception.
                    Conn.Close();
                }
            }
        }

        //excluir
        public static String excluiProjeto(CL_Projeto objProjeto, String con)
        {
            // Same connection preparation as the other methods.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            // The new connection replaces whatever Conn held, and the DELETE runs on it.
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Open and command creation both sit inside try, so any failure is returned as
                // text.
                Conn.Open();
                // executar uma consulta sql
                NpgsqlCommand command = new NpgsqlCommand("DELETE FROM projeto WHERE prj_cod=@prj_cod", Conn);

                // Only prj_cod is read from objProjeto; the other fields play no part in the
                // delete.
                command.Parameters.AddWithValue("prj_cod", objProjeto.prj_cod);

                // As with the update, deleting a code that does not exist affects zero rows and
                // still reaches the "OK" return. A delete the server refuses, for example because
                // of a constraint on the table, ends in the catch instead.
                command.ExecuteScalar();

                // Same success contract as the other write methods: the literal "OK" means the
                // statement ran.
                return "OK";
            }
            catch (Exception erro)
            {
                // The exception text is logged and returned, so the caller can show why the delete
                // was refused.
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                // fechando conexao com o banco
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    // Closing here ends the connection created at the top of this call. The State
                    // check skips Close when Open failed.
                    Conn.Close();
                }
            }
        }
    }
}
