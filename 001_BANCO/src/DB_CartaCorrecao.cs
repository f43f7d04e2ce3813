/*
 * Records correction letters for a note identified by number and series in the cartacorrecao
 * table, and reads them back. buscaCodigo numbers the letters per note and series, gravaCarta
 * inserts one, and listar returns letters within an optional date range and client, joined to
 * movnf for the client name. Each call rebuilds the inherited CONEXAO through
 * DB_Funcoes.DesmontaConexao and montaDAO and opens a fresh connection held in the static Conn,
 * which finally closes. Errors are sent to DB_Funcoes.gravaErro.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_CartaCorrecao : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }


        /// <summary>
        /// Numbers letters separately for each nf_nota and nf_serie pair. If note 150 in series "1"
        /// already has letters 1 and 2, it returns 3, and a note with no letters gets 1. A return
        /// of 0 means the lookup failed.
        /// </summary>
        public static Int32 buscaCodigo(Int64 nf_nota, string nf_serie, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var comandos = "SELECT c_numero FROM cartacorrecao WHERE c_nfe=@nf_nota AND c_serie=@nf_serie ORDER BY c_numero DESC LIMIT 1";
            var cmd = new NpgsqlCommand(comandos, Conn);
            cmd.Parameters.AddWithValue("nf_nota", nf_nota);
            cmd.Parameters.AddWithValue("nf_serie", nf_serie);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["c_numero"]) + 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {

                    return 1;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Inserts the letter with the c_numero already set on objCCe, so that value must be filled
        /// in before the call, for example from buscaCodigo. It answers "OK" or the exception text.
        /// </summary>
        public static string gravaCarta(CL_CartaCorrecao objCCe, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var comandos = "INSERT INTO cartacorrecao (c_nfe, c_serie, c_numero, c_data, c_chavenfe, c_chavecta, c_desc) " +
                "VALUES(@c_nfe, @c_serie, @c_numero, @c_data, @c_chavenfe, @c_chavecta, @c_desc)";

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(comandos, Conn);
                cmd.Parameters.AddWithValue("c_nfe", objCCe.c_nfe);
                cmd.Parameters.AddWithValue("c_serie", objCCe.c_serie);
                cmd.Parameters.AddWithValue("c_numero", objCCe.c_numero);
                cmd.Parameters.AddWithValue("c_data", objCCe.c_data);
                cmd.Parameters.AddWithValue("c_chavenfe", objCCe.c_chavenfe);
                cmd.Parameters.AddWithValue("c_chavecta", objCCe.c_chavecta);
                cmd.Parameters.AddWithValue("c_desc", objCCe.c_desc);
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
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Returns letters ordered by note and then by date. No rows gives an empty list, and an
        /// error gives null.
        /// </summary>
        public static List<CL_CartaCorrecao> listar(int clicod, DateTime dataI, DateTime dataF, string con)
        {
            var objcorrecoes = new List<CL_CartaCorrecao>();
            try
            {
                // Connection setup sits inside the try here, so failures while building it are
                // also logged and end in null.
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                // c_id>=0 provides a WHERE clause that every optional filter below can extend with
                // AND.
                string sql = "SELECT * FROM cartacorrecao LEFT JOIN movnf ON c_serie=nf_serie AND c_nfe=nf_nota WHERE c_id>=0";
                // An unset DateTime is detected through its short date text. When that text reads
                // 01/01/0001, the bound is left out; otherwise c_data is limited to dates on or
                // after dataI.
                if (dataI.ToShortDateString() != "01/01/0001") { sql += " AND c_data>=@dataI"; }
                if (dataF.ToShortDateString() != "01/01/0001") { sql += " AND c_data<=@dataF"; }
                // nf_clicod belongs to movnf, so this filter also drops letters that have no
                // matching movnf row, because their nf_clicod is null.
                if (clicod > 0) { sql += " AND nf_clicod=@clicod"; }
                sql += " ORDER BY c_nfe, c_data ASC";

                var cmd = new NpgsqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("clicod", clicod);
                cmd.Parameters.AddWithValue("dataI", dataI);
                cmd.Parameters.AddWithValue("dataF", dataF);
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // nf_clnome comes from the LEFT JOIN. For a letter without a matching note
                        // it is DBNull, whose ToString gives an empty string, so c_nome ends up
                        // empty.
                        objcorrecoes.Add(new CL_CartaCorrecao(dr)
                        {
                            c_nome = dr["nf_clnome"].ToString().Trim()
                        });
                    }
                    dr.Close();
                    return objcorrecoes;
                }
                else
                {
                    return objcorrecoes;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
    }
}
