/*
 * Reads and writes kart race heats and lap readings in PostgreSQL, and builds race reports from
 * those readings. Every public method follows the same path: it hands the incoming connection text
 * to DB_Funcoes.DesmontaConexao, rebuilds the shared CONEXAO with montaDAO, puts a fresh
 * connection in the static Conn, runs one statement and closes the connection in finally. A
 * failure is logged with DB_Funcoes.gravaErro and becomes a return value rather than an exception:
 * null for lists and lookups, 0 for ids, and the exception text for writes, which otherwise start
 * with "OK". Readings stored by gravaMovCorrida feed listarMovCorrida and listarMovCorridaPiloto,
 * which work out lap times in SQL and build the classification and best laps in memory.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Data access for kart races: the bateria table (one row per driver and kart in a heat of a
    /// race, b_corrida) and the movcorrida table (one row per lap reading: the kart crossed the
    /// line at mov_data, in a race started at mov_inicio).
    /// </summary>
    public class DB_Bateria : Conexao
    {
        /// <summary>
        /// Shared by every method of the class: each call replaces it with a new connection before
        /// use, and the finally blocks close it only if it is still open.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Seeds a new entry: next b_id, next race number and heat 1. Null on failure.
        /// </summary>
        public static CL_Bateria buscaCod(string con)
        {
            // This order matters: montaDAO is handed the CONEXAO left in place after
            // DesmontaConexao has processed con, and the result is the connection string for this
            // call.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Both values come from one read of the table, so a new race and its first row can be
            // seeded together. Example: MAX(b_id)=56 and MAX(b_corrida)=12 give b_id 57 and
            // b_corrida 13; on an empty table COALESCE turns both into 1.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(MAX(b_id), 0) + 1 AS b_id, COALESCE(MAX(b_corrida), 0) + 1 AS b_corrida FROM bateria", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    CL_Bateria objBateria = new CL_Bateria();
                    objBateria.b_id = Convert.ToInt32(dr["b_id"]);
                    objBateria.b_corrida = Convert.ToInt32(dr["b_corrida"]);
                    // A new race always begins at heat 1; later heats are numbered by the caller.
                    objBateria.b_bateria = 1;
                    return objBateria;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                // The check makes the close harmless when Open itself threw and the connection
                // never opened.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Highest b_id plus one; 1 for an empty table and 0 on failure.
        /// </summary>
        public static int buscaID(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // ExecuteScalar reads the first column of the first row; the aggregate always returns
            // exactly one row, even on an empty table.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(MAX(b_id), 0) + 1 FROM bateria", Conn);

            try
            {
                Conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Inserts the row with the next free b_id and returns "OK" followed by that id, e.g.
        /// "OK57"; the exception text on failure.
        /// </summary>
        public static string cadastraBateria(CL_Bateria objBateria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // b_id is worked out inside the INSERT, so the b_id held by objBateria is not
                // written; RETURNING hands back the value actually stored, which ExecuteScalar
                // reads.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO bateria (b_id, b_corrida, b_bateria, b_data, b_horai, b_horaf, b_kart, b_particip, b_responsavel) " +
                    "VALUES ((SELECT COALESCE(MAX(b_id), 0) + 1 FROM bateria), @b_corrida, @b_bateria, @b_data, @b_horai, @b_horaf, @b_kart, @b_particip, @b_responsavel) RETURNING b_id", Conn);
                cmd.Parameters.AddWithValue("b_id", objBateria.b_id);
                cmd.Parameters.AddWithValue("b_corrida", objBateria.b_corrida);
                cmd.Parameters.AddWithValue("b_bateria", objBateria.b_bateria);
                cmd.Parameters.AddWithValue("b_data", objBateria.b_data.Date);
                // Missing start or end times are stored as empty text rather than NULL.
                cmd.Parameters.AddWithValue("b_horai", objBateria.b_horai ?? "");
                cmd.Parameters.AddWithValue("b_horaf", objBateria.b_horaf ?? "");
                cmd.Parameters.AddWithValue("b_kart", objBateria.b_kart);
                cmd.Parameters.AddWithValue("b_particip", objBateria.b_particip);
                cmd.Parameters.AddWithValue("b_responsavel", objBateria.b_responsavel);

                Conn.Open();
                // The id is appended directly after the prefix, so callers strip the first two
                // characters to read it: "OK57" gives 57.
                return "OK" + Convert.ToInt32(cmd.ExecuteScalar());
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
        }

        public static string alteraBateria(CL_Bateria objBateria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Every column except b_id is overwritten, so the object must carry all fields,
                // not only the changed ones. b_data keeps only its date part.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE bateria SET b_corrida=@b_corrida, b_bateria=@b_bateria, b_data=@b_data, b_horai=@b_horai, b_horaf=@b_horaf, b_kart=@b_kart, " +
                    "b_particip=@b_particip, b_responsavel=@b_responsavel WHERE b_id=@b_id", Conn);
                cmd.Parameters.AddWithValue("b_id", objBateria.b_id);
                cmd.Parameters.AddWithValue("b_corrida", objBateria.b_corrida);
                cmd.Parameters.AddWithValue("b_bateria", objBateria.b_bateria);
                cmd.Parameters.AddWithValue("b_data", objBateria.b_data.Date);
                cmd.Parameters.AddWithValue("b_horai", objBateria.b_horai ?? "");
                cmd.Parameters.AddWithValue("b_horaf", objBateria.b_horaf ?? "");
                cmd.Parameters.AddWithValue("b_kart", objBateria.b_kart);
                cmd.Parameters.AddWithValue("b_particip", objBateria.b_particip);
                cmd.Parameters.AddWithValue("b_responsavel", objBateria.b_responsavel);

                Conn.Open();
                cmd.ExecuteNonQuery();
                // The number of affected rows is not checked, so "OK" also comes back when no row
                // has that b_id.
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
        }

        public static string excluiBateria(CL_Bateria objBateria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Deletes only the heat row; lap readings in movcorrida are keyed by race and kart
                // and stay until excluiMovCorrida removes them.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM bateria WHERE b_id=@b_id", Conn);
                cmd.Parameters.AddWithValue("b_id", objBateria.b_id);

                Conn.Open();
                cmd.ExecuteNonQuery();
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
        }

        /// <summary>
        /// Heats rows with their drivers and the responsible person's name (b_nomeresp). data
        /// (dd/mm/yyyy) filters the day, nome a piece of the driver's name and corrida (above 0)
        /// the race. Empty list when none match, null on failure.
        /// </summary>
        public static List<CL_Bateria> listar(string data, string nome, int corrida, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The correlated subquery reads the responsible person's name separately from the LEFT
            // JOIN, which brings the driver's columns. Because the join is LEFT, a heat whose
            // b_particip has no particip row still appears with empty driver fields. "b_id > 0"
            // lets each filter below be added with a plain " AND ".
            string sql = "SELECT *, (SELECT r.p_nome FROM particip r WHERE r.p_cod=b_responsavel LIMIT 1) AS nomeresp FROM bateria LEFT JOIN particip ON b_particip=p_cod WHERE b_id > 0";

            if (!string.IsNullOrEmpty(data))
            {
                sql += " AND b_data=@data";
            }

            if (!string.IsNullOrEmpty(nome))
            {
                // PostgreSQL LIKE is case-sensitive, so the piece of name must match the stored
                // letter case.
                sql += " AND p_nome LIKE @nome";
            }

            if (corrida > 0)
            {
                sql += " AND b_corrida=@corrida";
            }

            // Rows come out grouped by race, then heat, then insertion order within a heat.
            sql += " ORDER BY b_corrida, b_bateria, b_id";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            List<CL_Bateria> lista = new List<CL_Bateria>();

            try
            {
                // The day is read inside the try, so a text that is not a date is logged and
                // answers null.
                if (!string.IsNullOrEmpty(data))
                {
                    cmd.Parameters.AddWithValue("data", Convert.ToDateTime(data).Date);
                }
                // nome and corrida are bound whether or not their conditions were added. An empty
                // nome gives "%%", which LIKE treats as matching any text.
                cmd.Parameters.AddWithValue("nome", "%" + nome + "%");
                cmd.Parameters.AddWithValue("corrida", corrida);

                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CL_Bateria objBateria = new CL_Bateria(dr);
                    // ToString on a DBNull gives an empty string, so a heat with no matching
                    // responsible person gets "" here.
                    objBateria.b_nomeresp = dr["nomeresp"].ToString().Trim();
                    lista.Add(objBateria);
                }
                dr.Close();

                return lista;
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
        }

        /// <summary>
        /// One row per race (its first heat row), optionally only races of the day data
        /// (dd/mm/yyyy). Empty list when none, null on failure.
        /// </summary>
        public static List<CL_Bateria> listarCorridas(string data, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The inner query x applies the day filter, while the outer condition compares with
            // the smallest b_id of the race over all days. A race is therefore listed only when
            // its first heat row itself passes the day filter.
            string sql = "SELECT * FROM (SELECT *, (SELECT r.p_nome FROM particip r WHERE r.p_cod=b_responsavel LIMIT 1) AS nomeresp FROM bateria LEFT JOIN particip ON b_particip=p_cod WHERE b_id > 0";

            if (!string.IsNullOrEmpty(data))
            {
                sql += " AND b_data=@data";
            }

            // Example: race 13 with rows b_id 57, 58 and 60 is reported once, through row 57, so
            // the listed heat is the one created with the race.
            sql += ") x WHERE b_id = (SELECT MIN(y.b_id) FROM bateria y WHERE y.b_corrida=x.b_corrida) ORDER BY b_corrida";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            List<CL_Bateria> lista = new List<CL_Bateria>();

            try
            {
                if (!string.IsNullOrEmpty(data))
                {
                    cmd.Parameters.AddWithValue("data", Convert.ToDateTime(data).Date);
                }
                // Bound as in listar, though this SQL uses only @data.
                cmd.Parameters.AddWithValue("nome", "%%");
                cmd.Parameters.AddWithValue("corrida", 0);

                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CL_Bateria objBateria = new CL_Bateria(dr);
                    objBateria.b_nomeresp = dr["nomeresp"].ToString().Trim();
                    lista.Add(objBateria);
                }
                dr.Close();

                return lista;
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
        }

        /// <summary>
        /// The heat row with this b_id, or null when missing or on failure.
        /// </summary>
        public static CL_Bateria buscaBateria(int id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT *, (SELECT r.p_nome FROM particip r WHERE r.p_cod=b_responsavel LIMIT 1) AS nomeresp FROM bateria LEFT JOIN particip ON b_particip=p_cod WHERE b_id=@b_id", Conn);
            cmd.Parameters.AddWithValue("b_id", id);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    CL_Bateria objBateria = new CL_Bateria(dr);
                    objBateria.b_nomeresp = dr["nomeresp"].ToString().Trim();
                    return objBateria;
                }
                else
                {
                    return null;
                }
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
        }

        /// <summary>
        /// Race laps, each with its own time (from the kart's previous reading, or from the start
        /// for the first lap) in mov_melhorvolta, the elapsed time in mov_total and the driver's
        /// name from the race's heats. tipo "C" gives the classification, one row per kart: laps
        /// done (mov_volta), best lap, total time and the gap to the leader (more laps first,
        /// then less time). "MV" gives each driver's best lap among readings between dataI and
        /// dataF (01/01/0001 leaves an end open). Any other tipo gives every lap in lap order.
        /// kart above 0 keeps only that kart; b_corrida above 0 only that race. Null on failure.
        /// </summary>
        public static List<CL_MovCorrida> listarMovCorrida(int b_corrida, int kart, string tipo, DateTime dataI, DateTime dataF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // tempo is the lap time: LAG takes the same kart's previous reading in the same race,
            // and COALESCE falls back to mov_inicio for the first lap. Example: start
            // 10:00:00.000, readings at 10:01:05.200 and 10:02:08.700 give laps of 00:01:05.200
            // and 00:01:03.500 and totals of 00:01:05.200 and 00:02:08.700. The name subquery
            // takes the latest heat row (highest b_id) for that race and kart.
            string sql = "SELECT m.mov_id, m.mov_corrida, m.mov_kart, m.mov_data, m.mov_volta, m.mov_inicio, " +
                "m.mov_data - COALESCE(LAG(m.mov_data) OVER (PARTITION BY m.mov_corrida, m.mov_kart ORDER BY m.mov_data), m.mov_inicio) AS tempo, " +
                "m.mov_data - m.mov_inicio AS total, " +
                "(SELECT p_nome FROM bateria JOIN particip ON b_particip=p_cod WHERE b_corrida=m.mov_corrida AND b_kart=m.mov_kart ORDER BY b_id DESC LIMIT 1) AS nome " +
                "FROM movcorrida m WHERE m.mov_id > 0";

            if (b_corrida > 0)
            {
                sql += " AND m.mov_corrida=@corrida";
            }

            if (kart > 0)
            {
                sql += " AND m.mov_kart=@kart";
            }

            // The window function is evaluated after WHERE, so when kart or date filters drop
            // earlier readings, the first reading left is timed from mov_inicio rather than from
            // the dropped reading.
            if (dataI != DateTime.MinValue)
            {
                sql += " AND m.mov_data>=@dataI";
            }

            // The end day is taken whole: readings before the start of the next day.
            if (dataF != DateTime.MinValue)
            {
                sql += " AND m.mov_data<@dataF";
            }

            // Readings come out lap by lap and, within a lap, in crossing order. This is the order
            // in which karts and drivers first appear in the "C" and "MV" passes below.
            sql += " ORDER BY m.mov_volta, total";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("corrida", b_corrida);
            cmd.Parameters.AddWithValue("kart", kart);
            cmd.Parameters.AddWithValue("dataI", dataI);
            // When dataF is 01/01/0001 its condition is not in the SQL, so the bound value is
            // never compared. Otherwise the next midnight is bound: dataF 15/03 at 18:30 becomes
            // 16/03 00:00, and every reading from 15/03 passes.
            if (dataF == DateTime.MinValue)
            {
                cmd.Parameters.AddWithValue("dataF", dataF);
            }
            else
            {
                cmd.Parameters.AddWithValue("dataF", dataF.Date.AddDays(1));
            }

            List<CL_MovCorrida> voltas = new List<CL_MovCorrida>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CL_MovCorrida objMov = new CL_MovCorrida();
                    objMov.mov_id = Convert.ToInt32(dr["mov_id"]);
                    objMov.mov_corrida = Convert.ToInt32(dr["mov_corrida"]);
                    objMov.mov_kart = Convert.ToInt32(dr["mov_kart"]);
                    objMov.mov_data = Convert.ToDateTime(dr["mov_data"]);
                    // A reading with no start time gets DateTime.MinValue; its SQL differences are
                    // then NULL and become zero below.
                    objMov.mov_inicio = dr["mov_inicio"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["mov_inicio"]);
                    objMov.mov_volta = Convert.ToInt32(dr["mov_volta"]);
                    // Npgsql returns PostgreSQL interval values as TimeSpan, which is why a direct
                    // cast works here.
                    objMov.mov_melhorvolta = dr["tempo"] is DBNull ? TimeSpan.Zero : (TimeSpan)dr["tempo"];
                    objMov.mov_total = dr["total"] is DBNull ? TimeSpan.Zero : (TimeSpan)dr["total"];
                    objMov.mov_nome = dr["nome"].ToString().Trim();
                    // Fixed-width texts of the times (hh:mm:ss.fff), so they also sort as text.
                    objMov.mov_totalstr = objMov.mov_total.ToString(@"hh\:mm\:ss\.fff");
                    objMov.mov_melhorvoltastr = objMov.mov_melhorvolta.ToString(@"hh\:mm\:ss\.fff");
                    voltas.Add(objMov);
                }
                dr.Close();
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

            // Any other tipo, including null, skips both branches and returns the lap list.
            if (tipo == "C")
            {
                // One row per kart, in the order the karts first appear: its last reading, the
                // most laps, the best lap and the longest elapsed time.
                List<CL_MovCorrida> karts = new List<CL_MovCorrida>();

                foreach (CL_MovCorrida objMov in voltas)
                {
                    CL_MovCorrida objKart = null;

                    foreach (CL_MovCorrida k in karts)
                    {
                        if (k.mov_kart == objMov.mov_kart)
                        {
                            objKart = k;
                            break;
                        }
                    }

                    if (objKart == null)
                    {
                        objKart = new CL_MovCorrida();
                        objKart.mov_corrida = objMov.mov_corrida;
                        objKart.mov_kart = objMov.mov_kart;
                        objKart.mov_nome = objMov.mov_nome;
                        objKart.mov_data = objMov.mov_data;
                        objKart.mov_inicio = objMov.mov_inicio;
                        objKart.mov_volta = objMov.mov_volta;
                        objKart.mov_melhorvolta = objMov.mov_melhorvolta;
                        objKart.mov_total = objMov.mov_total;
                        karts.Add(objKart);
                    }
                    else
                    {
                        // Each statistic keeps its own extreme, so the four values of one kart row
                        // need not come from the same reading.
                        if (objMov.mov_data > objKart.mov_data)
                        {
                            objKart.mov_data = objMov.mov_data;
                        }

                        if (objMov.mov_volta > objKart.mov_volta)
                        {
                            objKart.mov_volta = objMov.mov_volta;
                        }

                        if (objMov.mov_melhorvolta < objKart.mov_melhorvolta)
                        {
                            objKart.mov_melhorvolta = objMov.mov_melhorvolta;
                        }

                        if (objMov.mov_total > objKart.mov_total)
                        {
                            objKart.mov_total = objMov.mov_total;
                        }
                    }
                }

                // More laps first, then less time; karts that tie keep their order.
                List<CL_MovCorrida> classif = new List<CL_MovCorrida>();

                foreach (CL_MovCorrida objKart in karts)
                {
                    // This is an insertion sort: each kart goes in front of the first row it
                    // beats, or at the end when it beats none. Example: kart 5 with 10 laps in
                    // 00:10:00, kart 7 with 10 laps in 00:09:58 and kart 3 with 9 laps give the
                    // order 7, 5, 3.
                    int pos = classif.Count;

                    for (int i = 0; i < classif.Count; i++)
                    {
                        // The comparison is strict in both parts, so equal laps and equal total
                        // never move a kart ahead of one already placed.
                        if (objKart.mov_volta > classif[i].mov_volta || (objKart.mov_volta == classif[i].mov_volta && objKart.mov_total < classif[i].mov_total))
                        {
                            pos = i;
                            break;
                        }
                    }

                    classif.Insert(pos, objKart);
                }

                if (classif.Count > 0)
                {
                    // The leader's total is the base for every gap. A kart with fewer laps can
                    // show a negative gap if its elapsed time is shorter.
                    TimeSpan lider = classif[0].mov_total;

                    foreach (CL_MovCorrida objKart in classif)
                    {
                        // Example: leader at 00:10:00.000 and second kart at 00:10:02.500 give a
                        // gap of 00:00:02.500; the leader's own gap is zero. Only the gap is not
                        // turned into text.
                        objKart.mov_diferenca = objKart.mov_total - lider;
                        objKart.mov_totalstr = objKart.mov_total.ToString(@"hh\:mm\:ss\.fff");
                        objKart.mov_melhorvoltastr = objKart.mov_melhorvolta.ToString(@"hh\:mm\:ss\.fff");
                    }
                }

                return classif;
            }

            if (tipo == "MV")
            {
                // Each driver's first fastest lap, drivers in the order they first appear.
                List<CL_MovCorrida> melhores = new List<CL_MovCorrida>();

                foreach (CL_MovCorrida objMov in voltas)
                {
                    // Drivers are matched by mov_nome, not by kart, so one driver who used two
                    // karts counts once, and readings whose name is empty are grouped together.
                    int achou = -1;

                    for (int i = 0; i < melhores.Count; i++)
                    {
                        // Plain string equality: it is case-sensitive and uses the names already
                        // trimmed when read.
                        if (melhores[i].mov_nome == objMov.mov_nome)
                        {
                            achou = i;
                            break;
                        }
                    }

                    if (achou == -1)
                    {
                        melhores.Add(objMov);
                    }
                    else if (objMov.mov_melhorvolta < melhores[achou].mov_melhorvolta)
                    {
                        // Strict less-than keeps the earlier reading when two laps have the same
                        // time. The stored reading is the original lap row, so its mov_total and
                        // mov_volta belong to that lap.
                        melhores[achou] = objMov;
                    }
                }

                // Fastest first; drivers that tie keep their order.
                List<CL_MovCorrida> ordenada = new List<CL_MovCorrida>();

                foreach (CL_MovCorrida objMov in melhores)
                {
                    int pos = ordenada.Count;

                    for (int i = 0; i < ordenada.Count; i++)
                    {
                        if (objMov.mov_melhorvolta < ordenada[i].mov_melhorvolta)
                        {
                            pos = i;
                            break;
                        }
                    }

                    ordenada.Insert(pos, objMov);
                }

                return ordenada;
            }

            return voltas;
        }

        /// <summary>
        /// Every lap of the race, grouped by driver (kart) in lap order, read as in
        /// listarMovCorrida. Null on failure.
        /// </summary>
        public static List<CL_MovCorrida> listarMovCorridaPiloto(int b_corrida, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Same columns and lap-time rule as listarMovCorrida but with no filters other than
            // the race. Sorting by name, then kart, then lap puts each driver's laps together in
            // order.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT m.mov_id, m.mov_corrida, m.mov_kart, m.mov_data, m.mov_volta, m.mov_inicio, " +
                "m.mov_data - COALESCE(LAG(m.mov_data) OVER (PARTITION BY m.mov_corrida, m.mov_kart ORDER BY m.mov_data), m.mov_inicio) AS tempo, " +
                "m.mov_data - m.mov_inicio AS total, " +
                "(SELECT p_nome FROM bateria JOIN particip ON b_particip=p_cod WHERE b_corrida=m.mov_corrida AND b_kart=m.mov_kart ORDER BY b_id DESC LIMIT 1) AS nome " +
                "FROM movcorrida m WHERE m.mov_corrida=@corrida ORDER BY nome, m.mov_kart, m.mov_volta", Conn);
            cmd.Parameters.AddWithValue("corrida", b_corrida);
            cmd.Parameters.AddWithValue("kart", 0);
            cmd.Parameters.AddWithValue("dataI", DateTime.MinValue);
            cmd.Parameters.AddWithValue("dataF", DateTime.MinValue);

            List<CL_MovCorrida> lista = new List<CL_MovCorrida>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CL_MovCorrida objMov = new CL_MovCorrida();
                    objMov.mov_id = Convert.ToInt32(dr["mov_id"]);
                    objMov.mov_corrida = Convert.ToInt32(dr["mov_corrida"]);
                    objMov.mov_kart = Convert.ToInt32(dr["mov_kart"]);
                    objMov.mov_data = Convert.ToDateTime(dr["mov_data"]);
                    objMov.mov_inicio = dr["mov_inicio"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["mov_inicio"]);
                    objMov.mov_volta = Convert.ToInt32(dr["mov_volta"]);
                    objMov.mov_melhorvolta = dr["tempo"] is DBNull ? TimeSpan.Zero : (TimeSpan)dr["tempo"];
                    objMov.mov_total = dr["total"] is DBNull ? TimeSpan.Zero : (TimeSpan)dr["total"];
                    objMov.mov_nome = dr["nome"].ToString().Trim();
                    objMov.mov_totalstr = objMov.mov_total.ToString(@"hh\:mm\:ss\.fff");
                    objMov.mov_melhorvoltastr = objMov.mov_melhorvolta.ToString(@"hh\:mm\:ss\.fff");
                    lista.Add(objMov);
                }
                dr.Close();

                return lista;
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
        }

        /// <summary>
        /// How many races each driver ran between dataI and dataF (01/01/0001 leaves an end open):
        /// one row per driver (code in mov_id, name in mov_nome, count in mov_volta), most races
        /// first. piloto above 0 keeps only that driver. Null on failure.
        /// </summary>
        public static List<CL_MovCorrida> listarQtdeVezesPiloto(DateTime dataI, DateTime dataF, int piloto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // b_particip > 0 drops rows without a driver code. MAX(p_nome) gives one name per
            // code, and COUNT(DISTINCT b_corrida) counts races, not heats: heats 1 and 2 of race
            // 13 plus heat 1 of race 14 give 2.
            string sql = "SELECT b_particip, MAX(p_nome) AS p_nome, COUNT(DISTINCT b_corrida) AS qtde, MAX(b_data) AS data FROM bateria LEFT JOIN particip ON b_particip=p_cod WHERE b_particip > 0";

            if (dataI != DateTime.MinValue)
            {
                sql += " AND b_data>=@dataI";
            }

            if (dataF != DateTime.MinValue)
            {
                sql += " AND b_data<=@dataF";
            }

            if (piloto > 0)
            {
                sql += " AND b_particip=@piloto";
            }

            // Ties in the count are ordered by name. The date bounds are inclusive on both ends
            // and are compared with b_data, which the writes store as a date only.
            sql += " GROUP BY b_particip ORDER BY qtde DESC, MAX(p_nome)";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("piloto", piloto);

            List<CL_MovCorrida> lista = new List<CL_MovCorrida>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CL_MovCorrida objMov = new CL_MovCorrida();
                    // The report reuses CL_MovCorrida: mov_id carries the driver code and
                    // mov_volta the number of races.
                    objMov.mov_id = Convert.ToInt32(dr["b_particip"]);
                    objMov.mov_nome = dr["p_nome"].ToString().Trim();
                    objMov.mov_volta = Convert.ToInt32(dr["qtde"]);
                    // mov_data holds the driver's most recent heat day within the range.
                    objMov.mov_data = dr["data"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["data"]);
                    lista.Add(objMov);
                }
                dr.Close();

                return lista;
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
        }

        /// <summary>
        /// Removes every lap reading of the race. "OK" or the exception text.
        /// </summary>
        public static string excluiMovCorrida(int corrida, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Only readings are removed; the race's heat rows in bateria stay.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM movcorrida WHERE mov_corrida=@mov_corrida", Conn);
                cmd.Parameters.AddWithValue("mov_corrida", corrida);

                Conn.Open();
                cmd.ExecuteNonQuery();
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
        }

        /// <summary>
        /// Stores one lap reading. A lap number of 0 becomes the kart's next lap in that race.
        /// "OK" followed by the new mov_id, or the exception text.
        /// </summary>
        public static string gravaMovCorrida(CL_MovCorrida objMovCorrida, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Both ids are computed inside the INSERT. With lap 0 the kart's next lap is its
                // highest lap in that race plus one: laps up to 4 give 5, and a kart with no
                // readings gets 1. A lap number above 0 is stored as given.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO movcorrida (mov_id, mov_corrida, mov_kart, mov_data, mov_volta, mov_inicio) VALUES (" +
                    "(SELECT COALESCE(MAX(mov_id), 0) + 1 FROM movcorrida), @mov_corrida, @mov_kart, @mov_data, " +
                    "CASE WHEN @mov_volta > 0 THEN @mov_volta ELSE (SELECT COALESCE(MAX(mov_volta), 0) + 1 FROM movcorrida WHERE mov_corrida=@mov_corrida AND mov_kart=@mov_kart) END, " +
                    "@mov_inicio) RETURNING mov_id", Conn);
                cmd.Parameters.AddWithValue("mov_corrida", objMovCorrida.mov_corrida);
                cmd.Parameters.AddWithValue("mov_kart", objMovCorrida.mov_kart);
                // An unset reading time (DateTime.MinValue) is stamped with the local clock when
                // written. mov_inicio is passed through unchanged, so callers must set the race
                // start on each reading for the lap times above to be measured.
                cmd.Parameters.AddWithValue("mov_data", objMovCorrida.mov_data == DateTime.MinValue ? DateTime.Now : objMovCorrida.mov_data);
                cmd.Parameters.AddWithValue("mov_volta", objMovCorrida.mov_volta);
                cmd.Parameters.AddWithValue("mov_inicio", objMovCorrida.mov_inicio);

                Conn.Open();
                return "OK" + Convert.ToInt32(cmd.ExecuteScalar());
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
        }
    }
}
