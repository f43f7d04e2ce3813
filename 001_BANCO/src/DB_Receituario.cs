/*
 * Reads and writes rows of the receituario table, where the writers address a single row by the
 * pair r_numero and r_ordprod, so one number holds several ordered rows. The two readers return
 * either the row with the highest r_ordprod for a number or all of its rows in ascending
 * r_ordprod. Each of the three writers inserts, updates or deletes one row and then runs a second
 * SQL statement passed in by the caller. Both statements run in one transaction on one connection,
 * so either both take effect or neither does. Connection setup matches the other data classes:
 * DesmontaConexao, then montaDAO on Conexao.CONEXAO, then a new connection stored in the static
 * Conn.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;

namespace BANCO
{
    /// <summary>
    /// Every member is static; CONEXAO and montaDAO are reached through the Conexao type name.
    /// </summary>
    public class DB_Receituario :Conexao
    {
        /// <summary>
        /// Each call replaces this, so it holds the connection of the latest call, and every
        /// finally block closes whatever it refers to at that point.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns one row for the given r_numero: the one with the largest r_ordprod, because rows
        /// are sorted descending and only the first is read. For example, rows with r_ordprod 1, 2
        /// and 3 yield the row with 3. Returns null when the number has no rows or the query fails.
        /// </summary>
        public static CL_Receituario buscaReceituario(int numero, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            BANCO.Conexao.CONEXAO = BANCO.Conexao.montaDAO(BANCO.Conexao.CONEXAO);
            Conn = new NpgsqlConnection(BANCO.Conexao.CONEXAO);

            var command = new NpgsqlCommand("SELECT * FROM receituario WHERE r_numero=@r_numero ORDER BY r_ordprod DESC", Conn);

            command.Parameters.AddWithValue("r_numero", numero);

            try
            {
                Conn.Open();
                var rdr = command.ExecuteReader();
                if (rdr.HasRows)
                {
                    if (rdr.Read())
                    {
                        // CL_Receituario reads its fields from the reader's current row.
                        return new CL_Receituario(rdr);
                    }
                    return null;
                }
                return null;
            }
            catch(Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                return null;
            }
            finally
            {
                if(Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns every row of the given number in ascending r_ordprod, an empty list when there
        /// are none, or null on failure. This follows the same result contract as DB_Raca.listar.
        /// </summary>
        public static List<CL_Receituario> listar(int r_numero, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            BANCO.Conexao.CONEXAO = BANCO.Conexao.montaDAO(BANCO.Conexao.CONEXAO);
            Conn = new NpgsqlConnection(BANCO.Conexao.CONEXAO);

            // The placeholder is @numero, not @r_numero, so the parameter added below must use the
            // name "numero".
            var sql = "SELECT * FROM receituario WHERE r_numero=@numero ORDER BY r_ordprod";

            var lista = new List<CL_Receituario>();

            var comand = new NpgsqlCommand(sql, Conn);

            comand.Parameters.AddWithValue("numero", r_numero);

            try
            {
                Conn.Open();
                var rdr = comand.ExecuteReader();
                if(rdr.HasRows)
                {
                    while(rdr.Read())
                    {
                        lista.Add(new CL_Receituario(rdr));
                    }
                    rdr.Close();
                    return lista;
                }
                // No rows gives an empty list, not null.
                return lista;
            }
            catch(Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                // null is kept for failures only, after the error is logged.
                return null;
            }
            finally
            {
                if(Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the row addressed by objReceituario's r_numero and r_ordprod, then runs sql, and
        /// commits both together. Only those two fields of objReceituario are read. Returns "OK"
        /// after the commit, or the exception text after rolling back.
        /// </summary>
        public static string excluiReceituario(CL_Receituario objReceituario, string sql, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            BANCO.Conexao.CONEXAO = BANCO.Conexao.montaDAO(BANCO.Conexao.CONEXAO);
            Conn = new NpgsqlConnection(BANCO.Conexao.CONEXAO);
            // Open and BeginTransaction run before the try, so an exception from them reaches the
            // caller directly, without gravaErro or a string result. Because of this, the catch
            // below only runs once tran exists.
            Conn.Open();
            NpgsqlTransaction tran = Conn.BeginTransaction();

            try
            {
                // Both commands share tran, so the delete and the caller's statement commit or
                // roll back as one unit.
                var command = new NpgsqlCommand("DELETE FROM receituario WHERE r_numero=@r_numero AND r_ordprod=@r_ordprod", Conn, tran);

                command.Parameters.AddWithValue("r_numero", objReceituario.r_numero);
                command.Parameters.AddWithValue("r_ordprod", objReceituario.r_ordprod);

                command.ExecuteScalar();

                // sql runs exactly as passed, with no parameters, so it must be a complete
                // statement. If it throws, the delete above is rolled back with it.
                var del_prod = new NpgsqlCommand(sql, Conn, tran);
                del_prod.ExecuteScalar();

                // Nothing is persisted until this point; an exception in either command skips it.
                tran.Commit();

                return "OK";
            }
            catch(Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                // Undoes both statements after logging; the error text is returned, not rethrown.
                tran.Rollback();
                return er.ToString();
            }
            finally
            {
                // Closes the connection after a commit and after a rollback alike.
                if(Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites every non-key column of the row addressed by r_numero and r_ordprod with the
        /// object's values, then runs sql in the same transaction. The key pair cannot change here,
        /// since it appears only in WHERE. A pair that matches no row still commits and returns
        /// "OK", because the update count is not read.
        /// </summary>
        public static string alteraReceituario(CL_Receituario objReceituario, string sql, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            BANCO.Conexao.CONEXAO = BANCO.Conexao.montaDAO(BANCO.Conexao.CONEXAO);
            Conn = new NpgsqlConnection(BANCO.Conexao.CONEXAO);
            // As in excluiReceituario, Open and BeginTransaction run outside the try, so their
            // failures are not logged or returned as text.
            Conn.Open();
            NpgsqlTransaction tran = Conn.BeginTransaction();

            try
            {
                // Each @name in this text has a matching AddWithValue below. Adding, renaming or
                // removing a column means changing both places together.
                var sql_rec = "UPDATE receituario SET r_serie=@r_serie, r_art=@r_art, r_data=@r_data, r_nota=@r_nota, r_sernf=@r_sernf, "+
                                "r_particip=@r_particip, r_nome=@r_nome, r_proprie=@r_proprie, r_local=@r_local, r_cida=@r_cida, "+
                                "r_cultura=@r_cultura, r_area=@r_area, r_diag1=@r_diag1, r_diag2=@r_diag2, r_estcod=@r_estcod, "+
                                "r_ngrupo=@r_ngrupo, r_nsgrup=@r_nsgrup, r_tpprod=@r_tpprod, r_produt=@r_produt, r_qtdade=@r_qtdade, r_unid=@r_unid, "+
                                "r_dosag=@r_dosag, r_caren=@r_caren, r_epoca1=@r_epoca1, r_epoca2=@r_epoca2, r_equip=@r_equip, r_fito=@r_fito, "+
                                "r_toxi=@r_toxi, r_obs1=@r_obs1, r_obs2=@r_obs2, r_obs3=@r_obs3, r_obs4=@r_obs4, r_obs5=@r_obs5, r_obs6=@r_obs6, "+
                                "r_orien1=@r_orien1, r_orien2=@r_orien2, r_tecnico=@r_tecnico, r_regcrea=@r_regcrea, r_cic=@r_cic, r_endtec=@r_endtec," +
                                " r_estnome=@r_estnome, r_cnpj=@r_cnpj, r_iest=@r_iest, r_codend=@r_codend, r_codcultu=@r_codcultu, r_mapa=@r_mapa,"+
                                " r_coddiag=@r_coddiag, r_unddose=@r_unddose, r_areatrat=@r_areatrat, r_undarea=@r_undarea, r_undadq=@r_undadq, "+
                                "r_multipli=@r_multipli, r_undmult=@r_undmult, r_qtddose=@r_qtddose "+
                                "WHERE r_numero=@r_numero AND r_ordprod=@r_ordprod";

                var command = new NpgsqlCommand(sql_rec, Conn, tran);

                // Parameters are bound by name, so their order here need not follow the order of
                // the SQL text. AddWithValue infers each database type from the value's CLR type.
                command.Parameters.AddWithValue("r_numero", objReceituario.r_numero);
                command.Parameters.AddWithValue("r_ordprod", objReceituario.r_ordprod);
                command.Parameters.AddWithValue("r_serie", objReceituario.r_serie);
                command.Parameters.AddWithValue("r_art", objReceituario.r_art);
                command.Parameters.AddWithValue("r_data", objReceituario.r_data);
                command.Parameters.AddWithValue("r_nota", objReceituario.r_nota);
                command.Parameters.AddWithValue("r_sernf", objReceituario.r_sernf);
                command.Parameters.AddWithValue("r_particip", objReceituario.r_particip);
                command.Parameters.AddWithValue("r_nome", objReceituario.r_nome);
                command.Parameters.AddWithValue("r_proprie", objReceituario.r_proprie);
                command.Parameters.AddWithValue("r_local", objReceituario.r_local);
                command.Parameters.AddWithValue("r_cida", objReceituario.r_cida);
                command.Parameters.AddWithValue("r_cultura", objReceituario.r_cultura);
                command.Parameters.AddWithValue("r_area", objReceituario.r_area);
                command.Parameters.AddWithValue("r_diag1", objReceituario.r_diag1);
                command.Parameters.AddWithValue("r_diag2", objReceituario.r_diag2);
                command.Parameters.AddWithValue("r_estcod", objReceituario.r_estcod);
                command.Parameters.AddWithValue("r_ngrupo", objReceituario.r_ngrupo);
                command.Parameters.AddWithValue("r_nsgrup", objReceituario.r_nsgrup);
                command.Parameters.AddWithValue("r_tpprod", objReceituario.r_tpprod);
                command.Parameters.AddWithValue("r_produt", objReceituario.r_produt);
                command.Parameters.AddWithValue("r_qtdade", objReceituario.r_qtdade);
                command.Parameters.AddWithValue("r_unid", objReceituario.r_unid);
                command.Parameters.AddWithValue("r_dosag", objReceituario.r_dosag);
                command.Parameters.AddWithValue("r_caren", objReceituario.r_caren);
                command.Parameters.AddWithValue("r_epoca1", objReceituario.r_epoca1);
                command.Parameters.AddWithValue("r_epoca2", objReceituario.r_epoca2);
                command.Parameters.AddWithValue("r_equip", objReceituario.r_equip);
                command.Parameters.AddWithValue("r_fito", objReceituario.r_fito);
                command.Parameters.AddWithValue("r_toxi", objReceituario.r_toxi);
                command.Parameters.AddWithValue("r_obs1", objReceituario.r_obs1);
                command.Parameters.AddWithValue("r_obs2", objReceituario.r_obs2);
                command.Parameters.AddWithValue("r_obs3", objReceituario.r_obs3);
                command.Parameters.AddWithValue("r_obs4", objReceituario.r_obs4);
                command.Parameters.AddWithValue("r_obs5", objReceituario.r_obs5);
                command.Parameters.AddWithValue("r_obs6", objReceituario.r_obs6);
                command.Parameters.AddWithValue("r_orien1", objReceituario.r_orien1);
                command.Parameters.AddWithValue("r_orien2", objReceituario.r_orien2);
                command.Parameters.AddWithValue("r_tecnico", objReceituario.r_tecnico);
                command.Parameters.AddWithValue("r_regcrea", objReceituario.r_regcrea);
                command.Parameters.AddWithValue("r_cic", objReceituario.r_cic);
                command.Parameters.AddWithValue("r_endtec", objReceituario.r_endtec);
                command.Parameters.AddWithValue("r_estnome", objReceituario.r_estnome);
                command.Parameters.AddWithValue("r_cnpj", objReceituario.r_cnpj);
                command.Parameters.AddWithValue("r_iest", objReceituario.r_iest);
                command.Parameters.AddWithValue("r_codend", objReceituario.r_codend);
                command.Parameters.AddWithValue("r_codcultu", objReceituario.r_codcultu);
                command.Parameters.AddWithValue("r_mapa", objReceituario.r_mapa);
                command.Parameters.AddWithValue("r_coddiag", objReceituario.r_coddiag);
                command.Parameters.AddWithValue("r_unddose", objReceituario.r_unddose);
                command.Parameters.AddWithValue("r_areatrat", objReceituario.r_areatrat);
                command.Parameters.AddWithValue("r_undarea", objReceituario.r_undarea);
                command.Parameters.AddWithValue("r_undadq", objReceituario.r_undadq);
                command.Parameters.AddWithValue("r_multipli", objReceituario.r_multipli);
                command.Parameters.AddWithValue("r_undmult", objReceituario.r_undmult);
                command.Parameters.AddWithValue("r_qtddose", objReceituario.r_qtddose);

                // Runs the update first; if it throws, the caller's statement never runs.
                command.ExecuteScalar();

                // The caller's statement runs inside the same transaction, so it sees the updated
                // row and is undone with it on failure.
                var del_prod = new NpgsqlCommand(sql, Conn, tran);

                del_prod.ExecuteScalar();

                // Commits the update and the caller's statement together.
                tran.Commit();

                return "OK";
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                // Rolls back both statements after logging, then returns the exception text.
                tran.Rollback();
                return er.ToString();
            }
            finally
            {
                // Closes the connection whatever the outcome.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Inserts one row with all 56 columns, including r_numero and r_ordprod taken from
        /// objReceituario, then runs sql in the same transaction. Returns "OK" after the commit or
        /// the exception text after a rollback. Unlike the racas insert, the keys come from the
        /// object, and the method does not check whether the pair already exists.
        /// </summary>
        public static string gravaReceituario(CL_Receituario objReceituario, string sql, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            BANCO.Conexao.CONEXAO = BANCO.Conexao.montaDAO(BANCO.Conexao.CONEXAO);
            Conn = new NpgsqlConnection(BANCO.Conexao.CONEXAO);
            Conn.Open();
            // As in the other writers, the connection is opened and the transaction started
            // outside the try.
            NpgsqlTransaction tran = Conn.BeginTransaction();

            try
            {

                // Columns and VALUES placeholders match by position, 56 of each in the same order.
                // Inserting or moving a column in one list needs the same change in the other,
                // plus an AddWithValue below.
                var sql_rec = "INSERT INTO receituario(r_numero, r_ordprod, r_serie, r_art, r_data, r_nota, r_sernf,"+
                              "r_particip, r_nome, r_proprie, r_local, r_cida, r_cultura, r_area,"+
                              "r_diag1, r_diag2, r_estcod, r_ngrupo, r_nsgrup, r_tpprod, r_produt,"+
                              "r_qtdade, r_unid, r_dosag, r_caren, r_epoca1, r_epoca2, r_equip,"+
                              "r_fito, r_toxi, r_obs1, r_obs2, r_obs3, r_obs4, r_obs5, r_obs6,"+
                              "r_orien1, r_orien2, r_tecnico, r_regcrea, r_cic, r_endtec, r_estnome,"+
                              "r_cnpj, r_iest, r_codend, r_codcultu, r_mapa, r_coddiag, r_unddose,"+
                              "r_areatrat, r_undarea, r_undadq, r_multipli, r_undmult, r_qtddose)" +
                              "VALUES(@r_numero, @r_ordprod, @r_serie, @r_art, @r_data, @r_nota, @r_sernf,"+
                              "@r_particip, @r_nome, @r_proprie, @r_local, @r_cida, @r_cultura, @r_area,"+
                              "@r_diag1, @r_diag2, @r_estcod, @r_ngrupo, @r_nsgrup, @r_tpprod, @r_produt,"+
                              "@r_qtdade, @r_unid, @r_dosag, @r_caren, @r_epoca1, @r_epoca2, @r_equip,"+
                              "@r_fito, @r_toxi, @r_obs1, @r_obs2, @r_obs3, @r_obs4, @r_obs5, @r_obs6,"+
                              "@r_orien1, @r_orien2, @r_tecnico, @r_regcrea, @r_cic, @r_endtec, @r_estnome,"+
                              "@r_cnpj, @r_iest, @r_codend, @r_codcultu, @r_mapa, @r_coddiag, @r_unddose,"+
                              "@r_areatrat, @r_undarea, @r_undadq, @r_multipli, @r_undmult, @r_qtddose)";

                // Bound to tran so the insert belongs to the transaction committed below.
                var command = new NpgsqlCommand(sql_rec, Conn, tran);

                // As in the update, parameters match placeholders by name, not by position in the
                // VALUES list.
                command.Parameters.AddWithValue("r_numero", objReceituario.r_numero);
                command.Parameters.AddWithValue("r_ordprod", objReceituario.r_ordprod);
                command.Parameters.AddWithValue("r_serie", objReceituario.r_serie);
                command.Parameters.AddWithValue("r_art", objReceituario.r_art);
                command.Parameters.AddWithValue("r_data", objReceituario.r_data);
                command.Parameters.AddWithValue("r_nota", objReceituario.r_nota);
                command.Parameters.AddWithValue("r_sernf", objReceituario.r_sernf);
                command.Parameters.AddWithValue("r_particip", objReceituario.r_particip);
                command.Parameters.AddWithValue("r_nome", objReceituario.r_nome);
                command.Parameters.AddWithValue("r_proprie", objReceituario.r_proprie);
                command.Parameters.AddWithValue("r_local", objReceituario.r_local);
                command.Parameters.AddWithValue("r_cida", objReceituario.r_cida);
                command.Parameters.AddWithValue("r_cultura", objReceituario.r_cultura);
                command.Parameters.AddWithValue("r_area", objReceituario.r_area);
                command.Parameters.AddWithValue("r_diag1", objReceituario.r_diag1);
                command.Parameters.AddWithValue("r_diag2", objReceituario.r_diag2);
                command.Parameters.AddWithValue("r_estcod", objReceituario.r_estcod);
                command.Parameters.AddWithValue("r_ngrupo", objReceituario.r_ngrupo);
                command.Parameters.AddWithValue("r_nsgrup", objReceituario.r_nsgrup);
                command.Parameters.AddWithValue("r_tpprod", objReceituario.r_tpprod);
                command.Parameters.AddWithValue("r_produt", objReceituario.r_produt);
                command.Parameters.AddWithValue("r_qtdade", objReceituario.r_qtdade);
                command.Parameters.AddWithValue("r_unid", objReceituario.r_unid);
                command.Parameters.AddWithValue("r_dosag", objReceituario.r_dosag);
                command.Parameters.AddWithValue("r_caren", objReceituario.r_caren);
                command.Parameters.AddWithValue("r_epoca1", objReceituario.r_epoca1);
                command.Parameters.AddWithValue("r_epoca2", objReceituario.r_epoca2);
                command.Parameters.AddWithValue("r_equip", objReceituario.r_equip);
                command.Parameters.AddWithValue("r_fito", objReceituario.r_fito);
                command.Parameters.AddWithValue("r_toxi", objReceituario.r_toxi);
                command.Parameters.AddWithValue("r_obs1", objReceituario.r_obs1);
                command.Parameters.AddWithValue("r_obs2", objReceituario.r_obs2);
                command.Parameters.AddWithValue("r_obs3", objReceituario.r_obs3);
                command.Parameters.AddWithValue("r_obs4", objReceituario.r_obs4);
                command.Parameters.AddWithValue("r_obs5", objReceituario.r_obs5);
                command.Parameters.AddWithValue("r_obs6", objReceituario.r_obs6);
                command.Parameters.AddWithValue("r_orien1", objReceituario.r_orien1);
                command.Parameters.AddWithValue("r_orien2", objReceituario.r_orien2);
                command.Parameters.AddWithValue("r_tecnico", objReceituario.r_tecnico);
                command.Parameters.AddWithValue("r_regcrea", objReceituario.r_regcrea);
                command.Parameters.AddWithValue("r_cic", objReceituario.r_cic);
                command.Parameters.AddWithValue("r_endtec", objReceituario.r_endtec);
                command.Parameters.AddWithValue("r_estnome", objReceituario.r_estnome);
                command.Parameters.AddWithValue("r_cnpj", objReceituario.r_cnpj);
                command.Parameters.AddWithValue("r_iest", objReceituario.r_iest);
                command.Parameters.AddWithValue("r_codend", objReceituario.r_codend);
                command.Parameters.AddWithValue("r_codcultu", objReceituario.r_codcultu);
                command.Parameters.AddWithValue("r_mapa", objReceituario.r_mapa);
                command.Parameters.AddWithValue("r_coddiag", objReceituario.r_coddiag);
                command.Parameters.AddWithValue("r_unddose", objReceituario.r_unddose);
                command.Parameters.AddWithValue("r_areatrat", objReceituario.r_areatrat);
                command.Parameters.AddWithValue("r_undarea", objReceituario.r_undarea);
                command.Parameters.AddWithValue("r_undadq", objReceituario.r_undadq);
                command.Parameters.AddWithValue("r_multipli", objReceituario.r_multipli);
                command.Parameters.AddWithValue("r_undmult", objReceituario.r_undmult);
                command.Parameters.AddWithValue("r_qtddose", objReceituario.r_qtddose);

                // Runs the insert first; if the row is rejected, the caller's statement is skipped
                // and control goes to the rollback.
                command.ExecuteScalar();

                // Runs the caller's statement exactly as passed, inside the same transaction; if
                // it fails, the inserted row is rolled back too.
                var p_rec = new NpgsqlCommand(sql, Conn, tran);
                p_rec.ExecuteScalar();

                // Only now do the insert and the caller's statement become permanent.
                tran.Commit();

                return "OK";
            }
            catch(Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                // Rolls back after logging, so neither statement remains, and returns the
                // exception text.
                tran.Rollback();
                return er.ToString();
            }
            finally
            {
                // Closes the connection after a commit or a rollback.
                if(Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
