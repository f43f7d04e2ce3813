/*
 * Maintains fab_piscina records keyed by fab_numserie and keeps the m_nrusado counter of the
 * moldes table in step with them. Reads join each record to est, clasite, composic, particip,
 * moldes and unmedida through LEFT JOINs, so a record with missing references is still returned,
 * with NULLs in those columns. Every method builds its connection the same way: DesmontaConexao,
 * then montaDAO on the inherited CONEXAO, then a new static Conn that is closed in finally.
 * Inserts and deletes share a transaction with the moldes counter change, while updates run alone.
 * Writes return "OK" or the exception text, and reads return null on error.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    public class DB_FabPiscinas : Conexao
    {
        /// <summary>
        /// Shared by every method of this class and replaced at the start of each call, so it only
        /// refers to the connection of the latest call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        //BUSCA piscina pelo numserie
        public static CL_FabPiscinas buscaFab(String numserie, string con)
        {
            // Looks up a record by serial number through the joined query. Only the first returned
            // row is turned into a CL_FabPiscinas.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            //STRING DE COMANDO SQL
            string sql = "SELECT * FROM fab_piscina LEFT JOIN est ON fab_estcod=est_cod AND fab_ngrupo=est_ngrupo AND fab_nsgrup=est_nsgrup LEFT JOIN clasite ON est_cfisc=cf_codigo LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup LEFT JOIN particip ON fab_clicod=p_cod LEFT JOIN moldes ON m_cod = fab_molde LEFT JOIN unmedida ON est_unid=u_unid WHERE fab_numserie=@numserie";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("numserie", numserie);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    // No row and an exception both lead to null, so callers cannot tell a missing
                    // serial number from a failed query.
                    if (dr.Read())
                    {
                        return new CL_FabPiscinas(dr);
                    }
                    return null;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//busca Fab

        public static List<CL_FabPiscinas> listar(DateTime dataI, DateTime dataF, string tipo, string estcod, int op, List<CL_Composic> objListComposi, string con)
        {
            // Returns the records whose chosen stage date lies between dataI and dataF, inclusive
            // at both ends. The list can be narrowed by estcod, op and a set of group/subgroup
            // pairs. The WHERE text is assembled piece by piece, and the matching parameters are
            // bound afterwards.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            //STRING DE COMANDO SQL
            String sql = "SELECT * FROM fab_piscina LEFT JOIN est ON fab_estcod=est_cod AND fab_ngrupo=est_ngrupo AND fab_nsgrup=est_nsgrup LEFT JOIN clasite ON est_cfisc=cf_codigo LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup LEFT JOIN particip ON fab_clicod=p_cod LEFT JOIN moldes ON m_cod = fab_molde LEFT JOIN unmedida ON est_unid=u_unid  WHERE fab_id>=0";
            // The base condition fab_id>=0 supplies a WHERE to which every later filter can be
            // appended with AND. tipo picks the date column: "P" uses fab_dtpint, "L" uses
            // fab_dtlam, and any other value, including null, uses fab_dtacab.
            if (tipo == "P")
            {
                sql = sql + " AND fab_dtpint>=@dataI and fab_dtpint<=@dataF";
            }
            else if (tipo == "L")
            {
                sql = sql + " AND fab_dtlam>=@dataI and fab_dtlam<=@dataF";
            }
            else
            {
                sql = sql + " AND fab_dtacab>=@dataI and fab_dtacab<=@dataF";
            }

            // An empty estcod adds no product filter.
            if (estcod != "")
            {
                sql = sql + " AND fab_estcod=@estcod";
            }

            // An op of zero or less adds no fab_op filter.
            if (op > 0)
            {
                sql = sql + " AND fab_op=@fab_op";
            }

            // Builds an OR list of pairs. For two items the text becomes " AND (
            // (est_ngrupo=@ngrupo0 AND est_nsgrup=@nsgrup0) OR (est_ngrupo=@ngrupo1 AND
            // est_nsgrup=@nsgrup1) OR". The trailing " OR" is then cut off and ")" closes the
            // group. A null list adds no group filter.
            if (objListComposi != null)
            {
                sql = sql + " AND (";
                int i = 0;
                foreach (var item in objListComposi)
                {
                    sql = sql + " (est_ngrupo=@ngrupo" + i + " AND est_nsgrup=@nsgrup" + i + ") OR";
                    i++;
                }
                // Drops the three characters " OR" left behind by the last pair before the
                // parenthesis is closed.
                sql = sql.Substring(0, sql.Length - 3);
                sql = sql + ")";
            }

            List<CL_FabPiscinas> ListFab = new List<CL_FabPiscinas>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            // estcod and fab_op are bound on every call, even when their clauses were not appended
            // above.
            cmd.Parameters.AddWithValue("estcod", estcod);
            cmd.Parameters.AddWithValue("fab_op", op);
            if (objListComposi != null)
            {
                // The names ngrupo{k} and nsgrup{k} must match the placeholders written by the
                // earlier loop. Both counters start at 0 and walk the list in the same order,
                // pairing com_cod with est_ngrupo and com_codf with est_nsgrup.
                int k = 0;
                foreach (var item in objListComposi)
                {
                    cmd.Parameters.AddWithValue("ngrupo" + k, item.com_cod);
                    cmd.Parameters.AddWithValue("nsgrup" + k, item.com_codf);
                    k++;
                }
            }
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    // Besides what the constructor reads, each item gets fab_grupo from com_nome
                    // and fab_sgrupo from com_famil of the joined composic row, both trimmed. A
                    // NULL there becomes "" because DBNull.ToString() returns an empty string.
                    while (dr.Read())
                    {
                        //INSTANCIA UM OBJETO 
                        ListFab.Add(new CL_FabPiscinas(dr) { fab_grupo = (dr["com_nome"].ToString().Trim()), fab_sgrupo = (dr["com_famil"].ToString().Trim()) });
                    }
                    dr.Close();
                    return ListFab;
                }
                else
                    return ListFab;

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null signals a logged failure, unlike the empty list returned when no record
                // matches the filters.
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//listar

        /// <summary>
        /// Inserts a new record and bumps the usage count of its mould inside one transaction, so
        /// either both changes are stored or neither is.
        /// </summary>
        public static string cadastraFab(CL_FabPiscinas objFab, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The connection is opened before the try, so a failure to open reaches the caller as
            // an exception instead of being logged and returned as text. BeginTransaction needs
            // the open connection.
            Conn.Open();
            NpgsqlTransaction trans = Conn.BeginTransaction();
            try
            {
                // The datestyle setting to DMY runs in the same command text, ahead of the INSERT,
                // on this session. Columns are named explicitly, so their order need not match the
                // table, but every @name below must get a parameter of the same name.
                NpgsqlCommand cmd = new NpgsqlCommand("set datestyle to 'DMY'; " +
                    "INSERT INTO fab_piscina(" +
                    " fab_numserie, fab_dtpint, fab_pinthri, fab_pinthrf, fab_estcod, fab_ngrupo, fab_nsgrup, fab_gel, fab_pintor, " +
                    "fab_dtlam, fab_lamhri,  fab_lamhrf, fab_borda, fab_fundo, fab_parede, fab_totresina, fab_totroving, fab_resinabar, " +
                    "fab_laminador, fab_temp,  fab_clima, fab_obslam, fab_dtacab, fab_acabhri, fab_acabhrf, fab_reparo1, fab_reparo2, " +
                    "fab_reparo3, fab_reparo4, fab_reparo5,  fab_reparo6, fab_reparo7, fab_reparo8, fab_reparo9, fab_reparo10, fab_clicod, " +
                    "fab_dtinst, fab_instalador, fab_obsinst, fab_molde, fab_totgel, fab_laminador2,fab_op, fab_pu, fab_barquim, fab_catalis)" +
                    " VALUES(@fab_numserie, @fab_dtpint, @fab_pinthri, @fab_pinthrf, @fab_estcod, @fab_ngrupo," +
                    " @fab_nsgrup, @fab_gel, @fab_pintor, @fab_dtlam, @fab_lamhri,  @fab_lamhrf, @fab_borda, @fab_fundo, @fab_parede, @fab_totresina, @fab_totroving," +
                    " @fab_resinabar, @fab_laminador, @fab_temp,  @fab_clima, @fab_obslam, @fab_dtacab, @fab_acabhri, @fab_acabhrf, @fab_reparo1, @fab_reparo2," +
                    " @fab_reparo3, @fab_reparo4, @fab_reparo5,  @fab_reparo6, @fab_reparo7, @fab_reparo8, @fab_reparo9, @fab_reparo10, @fab_clicod," +
                    " @fab_dtinst, @fab_instalador, @fab_obsinst, @fab_molde, @fab_totgel, @fab_laminador2,@fab_op," +
                    " @fab_pu, @fab_barquim, @fab_catalis)", Conn, trans);

                //DECLARA OS PARÂMETROS DE ENTRADA
                cmd.Parameters.AddWithValue("fab_numserie", objFab.fab_numserie);
                // The four date strings (fab_dtpint, fab_dtlam, fab_dtacab and fab_dtinst) follow
                // one rule. An empty string is stored as NULL, and anything else is parsed by
                // Convert.ToDateTime with the current culture. A string that cannot be parsed
                // throws FormatException, which the catch turns into a rollback.
                if (objFab.fab_dtpint == "")
                {
                    cmd.Parameters.AddWithValue("fab_dtpint", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("fab_dtpint", Convert.ToDateTime(objFab.fab_dtpint));
                }
                cmd.Parameters.AddWithValue("fab_pinthri", objFab.fab_pinthri);
                cmd.Parameters.AddWithValue("fab_pinthrf", objFab.fab_pinthrf);
                cmd.Parameters.AddWithValue("fab_estcod", objFab.fab_estcod);
                cmd.Parameters.AddWithValue("fab_ngrupo", objFab.fab_ngrupo);
                cmd.Parameters.AddWithValue("fab_nsgrup", objFab.fab_nsgrup);
                cmd.Parameters.AddWithValue("fab_gel", objFab.fab_gel);
                cmd.Parameters.AddWithValue("fab_pintor", objFab.fab_pintor);
                if (objFab.fab_dtlam == "")
                {
                    cmd.Parameters.AddWithValue("fab_dtlam", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("fab_dtlam", Convert.ToDateTime(objFab.fab_dtlam));
                }
                cmd.Parameters.AddWithValue("fab_lamhri", objFab.fab_lamhri);
                cmd.Parameters.AddWithValue("fab_lamhrf", objFab.fab_lamhrf);
                cmd.Parameters.AddWithValue("fab_borda", objFab.fab_borda);
                cmd.Parameters.AddWithValue("fab_fundo", objFab.fab_fundo);
                cmd.Parameters.AddWithValue("fab_parede", objFab.fab_parede);
                cmd.Parameters.AddWithValue("fab_totresina", objFab.fab_totresina);
                cmd.Parameters.AddWithValue("fab_totroving", objFab.fab_totroving);
                cmd.Parameters.AddWithValue("fab_resinabar", objFab.fab_resinabar);
                cmd.Parameters.AddWithValue("fab_laminador", objFab.fab_laminador);
                // Bound in a different place than in the SQL text, which has no effect because
                // binding is by name.
                cmd.Parameters.AddWithValue("fab_laminador2", objFab.fab_laminador2);
                cmd.Parameters.AddWithValue("fab_temp", objFab.fab_temp);
                cmd.Parameters.AddWithValue("fab_clima", objFab.fab_clima);
                cmd.Parameters.AddWithValue("fab_obslam", objFab.fab_obslam);
                if (objFab.fab_dtacab == "")
                {
                    cmd.Parameters.AddWithValue("fab_dtacab", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("fab_dtacab", Convert.ToDateTime(objFab.fab_dtacab));
                }
                cmd.Parameters.AddWithValue("fab_acabhri", objFab.fab_acabhri);
                cmd.Parameters.AddWithValue("fab_acabhrf", objFab.fab_acabhrf);
                cmd.Parameters.AddWithValue("fab_reparo1", objFab.fab_reparo1);
                cmd.Parameters.AddWithValue("fab_reparo2", objFab.fab_reparo2);
                cmd.Parameters.AddWithValue("fab_reparo3", objFab.fab_reparo3);
                cmd.Parameters.AddWithValue("fab_reparo4", objFab.fab_reparo4);
                cmd.Parameters.AddWithValue("fab_reparo5", objFab.fab_reparo5);
                cmd.Parameters.AddWithValue("fab_reparo6", objFab.fab_reparo6);
                cmd.Parameters.AddWithValue("fab_reparo7", objFab.fab_reparo7);
                cmd.Parameters.AddWithValue("fab_reparo8", objFab.fab_reparo8);
                cmd.Parameters.AddWithValue("fab_reparo9", objFab.fab_reparo9);
                cmd.Parameters.AddWithValue("fab_reparo10", objFab.fab_reparo10);
                cmd.Parameters.AddWithValue("fab_clicod", objFab.fab_clicod);
                if (objFab.fab_dtinst == "")
                {
                    cmd.Parameters.AddWithValue("fab_dtinst", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("fab_dtinst", Convert.ToDateTime(objFab.fab_dtinst));
                }
                cmd.Parameters.AddWithValue("fab_instalador", objFab.fab_instalador);
                cmd.Parameters.AddWithValue("fab_obsinst", objFab.fab_obsinst);
                cmd.Parameters.AddWithValue("fab_molde", objFab.fab_molde);
                cmd.Parameters.AddWithValue("fab_totgel", objFab.fab_totgel);
                cmd.Parameters.AddWithValue("fab_op", objFab.fab_op);
                cmd.Parameters.AddWithValue("fab_pu", objFab.fab_pu);
                cmd.Parameters.AddWithValue("fab_barquim", objFab.fab_barquim);
                cmd.Parameters.AddWithValue("fab_catalis", objFab.fab_catalis);

                // The row is written inside trans and stays invisible to other connections until
                // Commit.
                cmd.ExecuteScalar();


                //UPDATE NO MOLDE
                cmd = new NpgsqlCommand("UPDATE moldes SET m_nrusado=m_nrusado + 1, m_ultuso=@data WHERE m_cod=@molde", Conn, trans);
                // m_nrusado of the mould goes up by one, and m_ultuso takes the painting date, or
                // NULL when fab_dtpint is empty. A fab_molde that matches no mould updates
                // nothing, and the insert still commits.
                if (objFab.fab_dtpint == "")
                {
                    cmd.Parameters.AddWithValue("data", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("data", Convert.ToDateTime(objFab.fab_dtpint));
                }

                cmd.Parameters.AddWithValue("molde", objFab.fab_molde);

                cmd.ExecuteScalar();
                // Commits only after both statements succeed, so the record and the mould counter
                // change together.
                trans.Commit();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Rolling back also removes the inserted record when the moldes update fails,
                // which leaves m_nrusado unchanged.
                trans.Rollback();
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//cadastra Fab

        /// <summary>
        /// Overwrites every listed column of the record whose fab_numserie equals objFab's, using
        /// the same empty-string and date parsing rules as cadastraFab. It runs without a
        /// transaction and never touches moldes. Changing fab_molde here therefore leaves the
        /// m_nrusado counts of both the old and the new mould as they were.
        /// </summary>
        public static string alteraFab(CL_FabPiscinas objFab, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                // fab_numserie appears only in WHERE, so the serial number itself is never
                // changed. A serial number with no row updates nothing, yet the method still
                // returns "OK".
                NpgsqlCommand cmd = new NpgsqlCommand("set datestyle to 'DMY'; " +
                    "UPDATE fab_piscina SET fab_dtpint=@fab_dtpint, fab_pinthri=@fab_pinthri, fab_pinthrf=@fab_pinthrf, " +
                    "fab_estcod=@fab_estcod, fab_ngrupo=@fab_ngrupo, fab_nsgrup=@fab_nsgrup, fab_gel=@fab_gel, fab_pintor=@fab_pintor, " +
                    "fab_dtlam=@fab_dtlam, fab_lamhri=@fab_lamhri, fab_lamhrf=@fab_lamhrf, fab_borda=@fab_borda, fab_fundo=@fab_fundo, " +
                    "fab_parede=@fab_parede, fab_totresina=@fab_totresina, fab_totroving=@fab_totroving, fab_resinabar=@fab_resinabar, " +
                    "fab_laminador=@fab_laminador, fab_temp=@fab_temp, fab_clima=@fab_clima, fab_obslam=@fab_obslam, fab_dtacab=@fab_dtacab, " +
                    "fab_acabhri=@fab_acabhri, fab_acabhrf=@fab_acabhrf, fab_reparo1=@fab_reparo1, fab_reparo2=@fab_reparo2, " +
                    "fab_reparo3=@fab_reparo3, fab_reparo4=@fab_reparo4, fab_reparo5=@fab_reparo5, fab_reparo6=@fab_reparo6, " +
                    "fab_reparo7=@fab_reparo7, fab_reparo8=@fab_reparo8, fab_reparo9=@fab_reparo9, fab_reparo10=@fab_reparo10, " +
                    "fab_clicod=@fab_clicod, fab_dtinst=@fab_dtinst, fab_instalador=@fab_instalador, fab_obsinst=@fab_obsinst, " +
                    "fab_molde=@fab_molde, fab_totgel=@fab_totgel, fab_laminador2=@fab_laminador2, fab_op=@fab_op, fab_pu=@fab_pu, " +
                    "fab_barquim=@fab_barquim, fab_catalis=@fab_catalis WHERE fab_numserie=@fab_numserie", Conn);
                //DECLARA OS PARÂMETROS DE ENTRADA
                cmd.Parameters.AddWithValue("fab_numserie", objFab.fab_numserie);
                if (objFab.fab_dtpint == "")
                {
                    cmd.Parameters.AddWithValue("fab_dtpint", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("fab_dtpint", Convert.ToDateTime(objFab.fab_dtpint));
                }
                cmd.Parameters.AddWithValue("fab_pinthri", objFab.fab_pinthri);
                cmd.Parameters.AddWithValue("fab_pinthrf", objFab.fab_pinthrf);
                cmd.Parameters.AddWithValue("fab_estcod", objFab.fab_estcod);
                cmd.Parameters.AddWithValue("fab_ngrupo", objFab.fab_ngrupo);
                cmd.Parameters.AddWithValue("fab_nsgrup", objFab.fab_nsgrup);
                cmd.Parameters.AddWithValue("fab_gel", objFab.fab_gel);
                cmd.Parameters.AddWithValue("fab_pintor", objFab.fab_pintor);
                if (objFab.fab_dtlam == "")
                {
                    cmd.Parameters.AddWithValue("fab_dtlam", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("fab_dtlam", Convert.ToDateTime(objFab.fab_dtlam));
                }
                cmd.Parameters.AddWithValue("fab_lamhri", objFab.fab_lamhri);
                cmd.Parameters.AddWithValue("fab_lamhrf", objFab.fab_lamhrf);
                cmd.Parameters.AddWithValue("fab_borda", objFab.fab_borda);
                cmd.Parameters.AddWithValue("fab_fundo", objFab.fab_fundo);
                cmd.Parameters.AddWithValue("fab_parede", objFab.fab_parede);
                cmd.Parameters.AddWithValue("fab_totresina", objFab.fab_totresina);
                cmd.Parameters.AddWithValue("fab_totroving", objFab.fab_totroving);
                cmd.Parameters.AddWithValue("fab_resinabar", objFab.fab_resinabar);
                cmd.Parameters.AddWithValue("fab_laminador", objFab.fab_laminador);
                cmd.Parameters.AddWithValue("fab_temp", objFab.fab_temp);
                cmd.Parameters.AddWithValue("fab_clima", objFab.fab_clima);
                cmd.Parameters.AddWithValue("fab_obslam", objFab.fab_obslam);
                if (objFab.fab_dtacab == "")
                {
                    cmd.Parameters.AddWithValue("fab_dtacab", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("fab_dtacab", Convert.ToDateTime(objFab.fab_dtacab));
                }
                cmd.Parameters.AddWithValue("fab_acabhri", objFab.fab_acabhri);
                cmd.Parameters.AddWithValue("fab_acabhrf", objFab.fab_acabhrf);
                cmd.Parameters.AddWithValue("fab_reparo1", objFab.fab_reparo1);
                cmd.Parameters.AddWithValue("fab_reparo2", objFab.fab_reparo2);
                cmd.Parameters.AddWithValue("fab_reparo3", objFab.fab_reparo3);
                cmd.Parameters.AddWithValue("fab_reparo4", objFab.fab_reparo4);
                cmd.Parameters.AddWithValue("fab_reparo5", objFab.fab_reparo5);
                cmd.Parameters.AddWithValue("fab_reparo6", objFab.fab_reparo6);
                cmd.Parameters.AddWithValue("fab_reparo7", objFab.fab_reparo7);
                cmd.Parameters.AddWithValue("fab_reparo8", objFab.fab_reparo8);
                cmd.Parameters.AddWithValue("fab_reparo9", objFab.fab_reparo9);
                cmd.Parameters.AddWithValue("fab_reparo10", objFab.fab_reparo10);
                cmd.Parameters.AddWithValue("fab_clicod", objFab.fab_clicod);
                if (objFab.fab_dtinst == "")
                {
                    cmd.Parameters.AddWithValue("fab_dtinst", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("fab_dtinst", Convert.ToDateTime(objFab.fab_dtinst));
                }
                cmd.Parameters.AddWithValue("fab_instalador", objFab.fab_instalador);
                cmd.Parameters.AddWithValue("fab_obsinst", objFab.fab_obsinst);
                cmd.Parameters.AddWithValue("fab_molde", objFab.fab_molde);
                cmd.Parameters.AddWithValue("fab_totgel", objFab.fab_totgel);
                cmd.Parameters.AddWithValue("fab_laminador2", objFab.fab_laminador2);
                cmd.Parameters.AddWithValue("fab_op", objFab.fab_op);
                cmd.Parameters.AddWithValue("fab_pu", objFab.fab_pu);
                cmd.Parameters.AddWithValue("fab_barquim", objFab.fab_barquim);
                cmd.Parameters.AddWithValue("fab_catalis", objFab.fab_catalis);
                // The number of affected rows is not checked. Execution errors, including date
                // strings that cannot be parsed, reach the catch, which logs them and returns the
                // exception text.
                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//altera Fab

        /// <summary>
        /// Deletes a record and lowers its mould's usage count inside one transaction.
        /// </summary>
        public static string excluiFab(CL_FabPiscinas objFab, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Opened outside the try, so a connection failure propagates to the caller instead of
            // returning text.
            Conn.Open();
            NpgsqlTransaction trans = Conn.BeginTransaction();
            try
            {
                //EXCLUI PISCINA
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM fab_piscina WHERE fab_numserie=@fab_numserie", Conn, trans);
                cmd.Parameters.AddWithValue("fab_numserie", objFab.fab_numserie);
                // Removes the record by serial number. Matching no row does not stop the mould
                // update below.
                cmd.ExecuteScalar();

                //DIMINUI VALOR DO MOLDE
                cmd = new NpgsqlCommand("UPDATE moldes SET m_nrusado=m_nrusado - 1 WHERE m_cod=@molde", Conn, trans);
                // The decrement uses fab_molde from the passed object, not from the deleted row,
                // so the caller must supply the mould the record actually had. It runs even when
                // the DELETE removed nothing.
                cmd.Parameters.AddWithValue("molde", objFab.fab_molde);

                cmd.ExecuteScalar();

                // Commits only after both statements succeed, so the deletion and the counter
                // decrement are stored together.
                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // A failure in either statement rolls both back, so m_nrusado is lowered only when
                // the record is deleted in the same call.
                trans.Rollback();
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//exclui fabPiscinas
    }
}
