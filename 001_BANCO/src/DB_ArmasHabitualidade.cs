/*
 * Records, lists, closes and deletes rows of armas_habitualidade, each linking a client code to a
 * weapon registro, with a type, a quantity, a start date and an optional end date. A NULL end date
 * marks a record as still open. encerraArmasHab fills that end date, and listar with tipo "A"
 * returns only open records. Every method rebuilds CONEXAO from con, puts a new connection in the
 * shared static Conn, and closes it in finally. Errors are logged through DB_Funcoes.gravaErro.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;
using System.Data;
using CLASSE;

namespace BANCO
{
    public class DB_ArmasHabitualidade : Conexao
    {
        /// <summary>
        /// This is replaced by each method before use and closed in that method's finally block. It
        /// is static and shared by all callers.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Inserts one record from objArmasHab and returns "OK" or the exception text.
        /// </summary>
        public static string gravaArmasHab(CL_ArmasHabitualidade objArmasHab, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            const string sql = "INSERT INTO armas_habitualidade (ah_clicod, ah_arma, ah_qtde, ah_tipo, ah_datain, ah_datafn, ah_biometria) " +
                               "VALUES (@ah_clicod, @ah_arma, @ah_qtde, @ah_tipo, @ah_datain, @ah_datafn, @ah_biometria)";

            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);

            comm.Parameters.AddWithValue("ah_clicod", objArmasHab.ah_clicod);
            comm.Parameters.AddWithValue("ah_arma", objArmasHab.ah_arma);
            comm.Parameters.AddWithValue("ah_qtde", objArmasHab.ah_qtde);
            comm.Parameters.AddWithValue("ah_tipo", objArmasHab.ah_tipo);
            comm.Parameters.AddWithValue("ah_datain", objArmasHab.ah_datain);
            // A default DateTime (MinValue) whose short-date text in the current culture is
            // "01/01/0001" is stored as NULL, which leaves the record open. Any other date is
            // stored as the end date.
            if(objArmasHab.ah_datafn.ToShortDateString() == "01/01/0001")
            {
                comm.Parameters.AddWithValue("ah_datafn", DBNull.Value);
            }
            else
            {
                comm.Parameters.AddWithValue("ah_datafn", objArmasHab.ah_datafn);
            }
            comm.Parameters.AddWithValue("ah_biometria", objArmasHab.ah_biometria);

            try
            {
                Conn.Open();
                comm.ExecuteScalar();
                return "OK";
            }
            catch(Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if(Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
        
        /// <summary>
        /// Reports records whose start and end dates both fall within dataI through dataF,
        /// optionally for one client and one type. Results are empty on no match and null on an
        /// exception.
        /// </summary>
        public static List<CL_ArmasHabitualidade> relatorio(DateTime dataI, DateTime dataF, int clicod, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            // particip is joined on ah_clicod, the record's own client. Open records, whose
            // ah_datafn is NULL, fail the end-date comparison and never appear in this report.
            string sql = "SELECT * FROM armas_habitualidade "+
                         "LEFT JOIN armas ON ah_arma = a_registro "+
                         "LEFT JOIN particip ON ah_clicod = p_cod "+
                         "WHERE ah_datain>=@ah_datain and ah_datafn<=@ah_datafn";

            // Passing 0 or a negative clicod covers all clients. The clicod parameter is bound
            // either way.
            if(clicod > 0)
            {
                sql += " AND ah_clicod = @clicod";
            }
            // "S", "T" and "C" each keep one type, and "TC" keeps both C and T. Any other value,
            // including an empty string, applies no type filter.
            if(tipo == "S")
            {
                sql += " AND ah_tipo='S'";
            }
            else if(tipo == "T")
            {
                sql += " AND ah_tipo='T'";
            }
            else if(tipo == "C")
            {
                sql += " AND ah_tipo='C'";
            }
            else if (tipo == "TC")
            {
                sql += " AND (ah_tipo='C' OR ah_tipo='T')";
            }
            // Rows are sorted by the weapon's client code from the armas join, then by start date.
            sql += " ORDER BY a_clicod, ah_datain";

            List<CL_ArmasHabitualidade> lst = new List<CL_ArmasHabitualidade>();

            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("ah_datain", dataI);
            comm.Parameters.AddWithValue("ah_datafn", dataF);
            comm.Parameters.AddWithValue("clicod", clicod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lst.Add(new CL_ArmasHabitualidade(dr));
                    }
                    dr.Close();
                    return lst;
                }
                else
                {
                    return lst;
                }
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
        /// Deletes the single record identified by ah_id. The method returns "OK" even when no row
        /// matched.
        /// </summary>
        public static string excluiArmasHab(CL_ArmasHabitualidade objArmasHab, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            const string sql = "DELETE FROM armas_habitualidade WHERE ah_id=@ah_id";
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("ah_id", objArmasHab.ah_id);

            try
            {
                Conn.Open();
                comm.ExecuteScalar();
                return "OK";
            }
            catch(Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if(Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists records for one client, or for all clients when p_clicod is 0. With tipo "A" it
        /// returns only open records.
        /// </summary>
        public static List<CL_ArmasHabitualidade> listar(int p_clicod, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            // ah_id>=0 acts as an always-present condition, so the optional filters can each start
            // with AND. particip is joined here on the weapon's a_clicod, not on ah_clicod.
            string sql = "SELECT * FROM armas_habitualidade LEFT JOIN armas ON ah_arma = a_registro LEFT JOIN particip ON a_clicod = p_cod WHERE ah_id>=0";

            // "A" keeps only records without an end date. Any other tipo returns open and closed
            // records alike.
            if(tipo == "A")
            {
                sql += " AND ah_datafn IS NULL";
            }
            if(p_clicod != 0)
            {
                sql += " AND ah_clicod=@ah_clicod";
            }

            List<CL_ArmasHabitualidade> lst = new List<CL_ArmasHabitualidade>();

            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("ah_clicod", p_clicod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lst.Add(new CL_ArmasHabitualidade(dr));
                    }
                    dr.Close();
                    return lst;
                }
                else
                {
                    return lst;
                }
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
        /// Closes every open record of objArmasHab.ah_clicod by setting its end date.
        /// </summary>
        public static string encerraArmasHab(CL_ArmasHabitualidade objArmasHab, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            // The update matches by client, not by ah_id. If a client has three open records, all
            // three get the same ah_datafn, and records that are already closed are left
            // unchanged.
            const string sql = "UPDATE armas_habitualidade SET ah_datafn=@ah_datafn WHERE ah_clicod=@ah_clicod AND ah_datafn IS NULL";
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("ah_clicod", objArmasHab.ah_clicod);
            comm.Parameters.AddWithValue("ah_datafn", objArmasHab.ah_datafn);

            try
            {
                Conn.Open();
                comm.ExecuteScalar();
                return "OK";
            }
            catch(Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if(Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
