using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BANCO
{
    /// <summary>
    /// Data access for kart races: the bateria table (one row per driver and kart in a heat of a
    /// race, b_corrida) and the movcorrida table (one row per lap reading: the kart crossed the
    /// line at mov_data, in a race started at mov_inicio).
    /// </summary>
    public class DB_Bateria : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        private const string SELECT = "SELECT *, (SELECT r.p_nome FROM particip r WHERE r.p_cod=b_responsavel LIMIT 1) AS nomeresp FROM bateria LEFT JOIN particip ON b_particip=p_cod";

        /// <summary>
        /// Lap readings of one race with each lap's time (from the kart's previous reading, or
        /// from the start for the first lap) and the elapsed time, plus the driver's name from
        /// the race's heats.
        /// </summary>
        private const string VOLTAS = "SELECT m.mov_id, m.mov_corrida, m.mov_kart, m.mov_data, m.mov_volta, m.mov_inicio, " +
            "m.mov_data - COALESCE(LAG(m.mov_data) OVER (PARTITION BY m.mov_corrida, m.mov_kart ORDER BY m.mov_data), m.mov_inicio) AS tempo, " +
            "m.mov_data - m.mov_inicio AS total, " +
            "(SELECT p_nome FROM bateria JOIN particip ON b_particip=p_cod WHERE b_corrida=m.mov_corrida AND b_kart=m.mov_kart ORDER BY b_id DESC LIMIT 1) AS nome " +
            "FROM movcorrida m";

        /// <summary>
        /// Seeds a new entry: next b_id, next race number and heat 1. Null on failure.
        /// </summary>
        public static CL_Bateria buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(MAX(b_id), 0) + 1 AS b_id, COALESCE(MAX(b_corrida), 0) + 1 AS b_corrida FROM bateria", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (!dr.Read()) return null;
                CL_Bateria objBateria = new CL_Bateria();
                objBateria.b_id = Convert.ToInt32(dr["b_id"]);
                objBateria.b_corrida = Convert.ToInt32(dr["b_corrida"]);
                objBateria.b_bateria = 1;
                return objBateria;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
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
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO bateria (b_id, b_corrida, b_bateria, b_data, b_horai, b_horaf, b_kart, b_particip, b_responsavel) " +
                    "VALUES ((SELECT COALESCE(MAX(b_id), 0) + 1 FROM bateria), @b_corrida, @b_bateria, @b_data, @b_horai, @b_horaf, @b_kart, @b_particip, @b_responsavel) RETURNING b_id", Conn);
                parametros(cmd, objBateria);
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        public static string alteraBateria(CL_Bateria objBateria, string con)
        {
            return executa("UPDATE bateria SET b_corrida=@b_corrida, b_bateria=@b_bateria, b_data=@b_data, b_horai=@b_horai, b_horaf=@b_horaf, b_kart=@b_kart, " +
                "b_particip=@b_particip, b_responsavel=@b_responsavel WHERE b_id=@b_id", objBateria, con);
        }

        public static string excluiBateria(CL_Bateria objBateria, string con)
        {
            return executa("DELETE FROM bateria WHERE b_id=@b_id", objBateria, con);
        }

        /// <summary>
        /// Heats rows with their drivers. data (dd/mm/yyyy) filters the day, nome a piece of the
        /// driver's name and corrida (above 0) the race. Empty list when none match, null on
        /// failure.
        /// </summary>
        public static List<CL_Bateria> listar(string data, string nome, int corrida, string con)
        {
            string sql = SELECT + " WHERE b_id > 0";
            if (!string.IsNullOrEmpty(data)) sql += " AND b_data=@data";
            if (!string.IsNullOrEmpty(nome)) sql += " AND p_nome LIKE @nome";
            if (corrida > 0) sql += " AND b_corrida=@corrida";
            sql += " ORDER BY b_corrida, b_bateria, b_id";
            return lista(sql, data, nome, corrida, con);
        }

        /// <summary>
        /// One row per race (its first heat row), optionally only races of the day data
        /// (dd/mm/yyyy). Empty list when none, null on failure.
        /// </summary>
        public static List<CL_Bateria> listarCorridas(string data, string con)
        {
            string sql = "SELECT * FROM (" + SELECT + " WHERE b_id > 0";
            if (!string.IsNullOrEmpty(data)) sql += " AND b_data=@data";
            sql += ") x WHERE b_id = (SELECT MIN(y.b_id) FROM bateria y WHERE y.b_corrida=x.b_corrida) ORDER BY b_corrida";
            return lista(sql, data, "", 0, con);
        }

        /// <summary>
        /// The heat row with this b_id, or null when missing or on failure.
        /// </summary>
        public static CL_Bateria buscaBateria(int id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand(SELECT + " WHERE b_id=@b_id", Conn);
            cmd.Parameters.AddWithValue("b_id", id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read()) return leBateria(dr);
                return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Race laps. tipo "C" gives the classification, one row per kart: laps done (mov_volta),
        /// best lap, total time and the gap to the leader (more laps first, then less time). "MV"
        /// gives each driver's best lap among readings between dataI and dataF (01/01/0001 leaves
        /// an end open). Any other tipo gives every lap in lap order. kart above 0 keeps only that
        /// kart; b_corrida above 0 only that race. Null on failure.
        /// </summary>
        public static List<CL_MovCorrida> listarMovCorrida(int b_corrida, int kart, string tipo, DateTime dataI, DateTime dataF, string con)
        {
            string sql = VOLTAS + " WHERE m.mov_id > 0";
            if (b_corrida > 0) sql += " AND m.mov_corrida=@corrida";
            if (kart > 0) sql += " AND m.mov_kart=@kart";
            if (dataI != DateTime.MinValue) sql += " AND m.mov_data>=@dataI";
            if (dataF != DateTime.MinValue) sql += " AND m.mov_data<@dataF";
            List<CL_MovCorrida> voltas = leVoltas(sql + " ORDER BY m.mov_volta, total", b_corrida, kart, dataI, dataF == DateTime.MinValue ? dataF : dataF.Date.AddDays(1), con);
            if (voltas == null) return null;

            if (tipo == "C")
            {
                List<CL_MovCorrida> classif = voltas.GroupBy(v => v.mov_kart).Select(g => new CL_MovCorrida
                {
                    mov_corrida = g.First().mov_corrida,
                    mov_kart = g.Key,
                    mov_nome = g.First().mov_nome,
                    mov_data = g.Max(v => v.mov_data),
                    mov_inicio = g.First().mov_inicio,
                    mov_volta = g.Max(v => v.mov_volta),
                    mov_melhorvolta = g.Min(v => v.mov_melhorvolta),
                    mov_total = g.Max(v => v.mov_total)
                }).OrderByDescending(v => v.mov_volta).ThenBy(v => v.mov_total).ToList();
                if (classif.Count > 0)
                {
                    TimeSpan lider = classif[0].mov_total;
                    foreach (CL_MovCorrida v in classif)
                    {
                        v.mov_diferenca = v.mov_total - lider;
                        textos(v);
                    }
                }
                return classif;
            }
            if (tipo == "MV")
            {
                return voltas.GroupBy(v => v.mov_nome).Select(g => g.OrderBy(v => v.mov_melhorvolta).First())
                    .OrderBy(v => v.mov_melhorvolta).ToList();
            }
            return voltas;
        }

        /// <summary>
        /// Every lap of the race, grouped by driver (kart) in lap order. Null on failure.
        /// </summary>
        public static List<CL_MovCorrida> listarMovCorridaPiloto(int b_corrida, string con)
        {
            return leVoltas(VOLTAS + " WHERE m.mov_corrida=@corrida ORDER BY nome, m.mov_kart, m.mov_volta", b_corrida, 0, DateTime.MinValue, DateTime.MinValue, con);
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
            string sql = "SELECT b_particip, MAX(p_nome) AS p_nome, COUNT(DISTINCT b_corrida) AS qtde, MAX(b_data) AS data FROM bateria LEFT JOIN particip ON b_particip=p_cod WHERE b_particip > 0";
            if (dataI != DateTime.MinValue) sql += " AND b_data>=@dataI";
            if (dataF != DateTime.MinValue) sql += " AND b_data<=@dataF";
            if (piloto > 0) sql += " AND b_particip=@piloto";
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
                    lista.Add(new CL_MovCorrida
                    {
                        mov_id = Convert.ToInt32(dr["b_particip"]),
                        mov_nome = dr["p_nome"].ToString().Trim(),
                        mov_volta = Convert.ToInt32(dr["qtde"]),
                        mov_data = dr["data"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["data"])
                    });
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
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
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO movcorrida (mov_id, mov_corrida, mov_kart, mov_data, mov_volta, mov_inicio) VALUES (" +
                    "(SELECT COALESCE(MAX(mov_id), 0) + 1 FROM movcorrida), @mov_corrida, @mov_kart, @mov_data, " +
                    "CASE WHEN @mov_volta > 0 THEN @mov_volta ELSE (SELECT COALESCE(MAX(mov_volta), 0) + 1 FROM movcorrida WHERE mov_corrida=@mov_corrida AND mov_kart=@mov_kart) END, " +
                    "@mov_inicio) RETURNING mov_id", Conn);
                cmd.Parameters.AddWithValue("mov_corrida", objMovCorrida.mov_corrida);
                cmd.Parameters.AddWithValue("mov_kart", objMovCorrida.mov_kart);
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Reads lap rows of a VOLTAS query; each lap's own time goes in mov_melhorvolta.
        /// </summary>
        private static List<CL_MovCorrida> leVoltas(string sql, int corrida, int kart, DateTime dataI, DateTime dataF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("corrida", corrida);
            cmd.Parameters.AddWithValue("kart", kart);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            List<CL_MovCorrida> lista = new List<CL_MovCorrida>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    CL_MovCorrida v = new CL_MovCorrida
                    {
                        mov_id = Convert.ToInt32(dr["mov_id"]),
                        mov_corrida = Convert.ToInt32(dr["mov_corrida"]),
                        mov_kart = Convert.ToInt32(dr["mov_kart"]),
                        mov_data = Convert.ToDateTime(dr["mov_data"]),
                        mov_inicio = dr["mov_inicio"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["mov_inicio"]),
                        mov_volta = Convert.ToInt32(dr["mov_volta"]),
                        mov_melhorvolta = dr["tempo"] is DBNull ? TimeSpan.Zero : (TimeSpan)dr["tempo"],
                        mov_total = dr["total"] is DBNull ? TimeSpan.Zero : (TimeSpan)dr["total"],
                        mov_nome = dr["nome"].ToString().Trim()
                    };
                    textos(v);
                    lista.Add(v);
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Fixed-width texts of the times (hh:mm:ss.fff), so they also sort as text.
        /// </summary>
        private static void textos(CL_MovCorrida v)
        {
            v.mov_totalstr = v.mov_total.ToString(@"hh\:mm\:ss\.fff");
            v.mov_melhorvoltastr = v.mov_melhorvolta.ToString(@"hh\:mm\:ss\.fff");
        }

        private static List<CL_Bateria> lista(string sql, string data, string nome, int corrida, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            List<CL_Bateria> lista = new List<CL_Bateria>();
            try
            {
                if (!string.IsNullOrEmpty(data)) cmd.Parameters.AddWithValue("data", Convert.ToDateTime(data).Date);
                cmd.Parameters.AddWithValue("nome", "%" + nome + "%");
                cmd.Parameters.AddWithValue("corrida", corrida);
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read()) lista.Add(leBateria(dr));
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// The row as CL_Bateria, with the responsible person's name from the nomeresp column.
        /// </summary>
        private static CL_Bateria leBateria(NpgsqlDataReader dr)
        {
            CL_Bateria objBateria = new CL_Bateria(dr);
            objBateria.b_nomeresp = dr["nomeresp"].ToString().Trim();
            return objBateria;
        }

        private static void parametros(NpgsqlCommand cmd, CL_Bateria objBateria)
        {
            cmd.Parameters.AddWithValue("b_id", objBateria.b_id);
            cmd.Parameters.AddWithValue("b_corrida", objBateria.b_corrida);
            cmd.Parameters.AddWithValue("b_bateria", objBateria.b_bateria);
            cmd.Parameters.AddWithValue("b_data", objBateria.b_data.Date);
            cmd.Parameters.AddWithValue("b_horai", objBateria.b_horai ?? "");
            cmd.Parameters.AddWithValue("b_horaf", objBateria.b_horaf ?? "");
            cmd.Parameters.AddWithValue("b_kart", objBateria.b_kart);
            cmd.Parameters.AddWithValue("b_particip", objBateria.b_particip);
            cmd.Parameters.AddWithValue("b_responsavel", objBateria.b_responsavel);
        }

        private static string executa(string sql, CL_Bateria objBateria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                parametros(cmd, objBateria);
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
