/*
 * Stores records in the manifesto_nf table, keyed by m_id. gravaManifesto inserts a record and
 * returns the m_id the row received. gravaProtocolo then writes m_protocol onto the row with a
 * given m_id, so the protocol update needs that id. buscaId gives the highest stored m_id plus
 * one. Each method rebuilds the inherited CONEXAO from con, opens a new connection in the shared
 * static Conn, logs failures through DB_Funcoes.gravaErro and closes the connection in finally.
 */
using System;
using System.Data;
using CLASSE;
using Npgsql;

namespace BANCO
{
    public class DB_ManifestoNf : Conexao
    {

        /// <summary>
        /// Each call replaces this, so it holds the connection of the most recent call.
        /// </summary>
        static public NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Returns the highest m_id plus one, 1 for an empty table, and 0 on error. For example, a
        /// largest m_id of 12 gives 13.
        /// </summary>
        public static int buscaId(string con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand comando = new NpgsqlCommand("SELECT m_id FROM manifesto_nf ORDER BY m_id DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();       // Executa a leitura dos dados no banco.
                if (dr.HasRows)                                                   // Se encontrou o registro
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["m_id"]) + 1;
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

            catch (Exception erro)
            {
                BANCO.DB_Funcoes.gravaErro(erro.ToString());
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
        /// Inserts the record and returns its new m_id. It returns 0 when the insert fails or no id
        /// is read back, so 0 always means failure.
        /// </summary>
        static public int gravaManifesto(CL_ManisfestoNf objManifesto, String con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                // m_id is left out of the column list. RETURNING m_id sends back the value the row
                // received, which is why the command is read with ExecuteReader.
                NpgsqlCommand comando = new NpgsqlCommand("INSERT INTO manifesto_nf(m_nfid, m_nota, m_serie, m_fornec, " +
                                                                                   "m_emissao, m_chavenf, m_motivo, m_justific, m_protocol) " +
                                                                                   "VALUES(@m_nfid, @m_nota, @m_serie, @m_fornec, " +
                                                                                   "@m_emissao, @m_chavenf, @m_motivo, " +
                                                                                   "@m_justific, @m_protocol) RETURNING m_id", Conn);
                comando.Parameters.AddWithValue("m_nfid", objManifesto.m_nfid);
                comando.Parameters.AddWithValue("m_nota", objManifesto.m_nota);
                comando.Parameters.AddWithValue("m_serie", objManifesto.m_serie);
                comando.Parameters.AddWithValue("m_fornec", objManifesto.m_fornec);
                comando.Parameters.AddWithValue("m_emissao", objManifesto.m_emissao);
                comando.Parameters.AddWithValue("m_chavenf", objManifesto.m_chavenf);
                comando.Parameters.AddWithValue("m_motivo", objManifesto.m_motivo);
                comando.Parameters.AddWithValue("m_justific", objManifesto.m_justific);
                comando.Parameters.AddWithValue("m_protocol", objManifesto.m_protocol);

                NpgsqlDataReader dr = comando.ExecuteReader();       // Executa a leitura dos dados no banco.
                if (dr.HasRows) // Se encontrou o registro
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["m_id"]);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception erro)
            {
                BANCO.DB_Funcoes.gravaErro(erro.ToString());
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
        /// Sets m_protocol on the row whose m_id equals objManifesto.m_id and returns "OK" or the
        /// exception text. "OK" is returned even when no row has that m_id, so m_id must be filled
        /// first, for example from gravaManifesto's result.
        /// </summary>
        static public String gravaProtocolo(CL_ManisfestoNf objManifesto, String con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comando = new NpgsqlCommand("UPDATE manifesto_nf SET m_protocol=@m_protocol WHERE m_id=@m_id", Conn);
                comando.Parameters.AddWithValue("m_protocol", objManifesto.m_protocol);
                comando.Parameters.AddWithValue("m_id", objManifesto.m_id);

                comando.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                BANCO.DB_Funcoes.gravaErro(ex.ToString());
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
    }
}
