/*
 * Reads note data from PostgreSQL: every header in mvnf joined to its participant, a single header
 * by nf_id, and the mv item rows of one note. Each method rebuilds the connection string from con,
 * stores a new connection in the static Conn and opens it. Each row is mapped through a CL_
 * constructor that takes the reader, and the connection is closed in finally. Failures are logged
 * with DB_Funcoes.gravaErro and returned as null, so a caller tells an error (null) apart from no
 * rows (an empty list).
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;
using System.Data;

namespace BANCO
{
    public class DB_Mvnf : Conexao
    {
        /// <summary>
        /// Shared by every method of this class; each call replaces it with a fresh connection, so
        /// it only ever holds the connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Pesquisa geral de notas emitidas selecionando conveniados
        /// </summary>
        /// <returns>
        /// 1 linha = Nota fiscal
        /// </returns>
        public static List<CL_Movnf> listar(string con)
        {
            // The inherited CONEXAO is rebuilt from con before the connection object is created;
            // every method here repeats the same sequence of DesmontaConexao, montaDAO and new
            // connection.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The LEFT JOIN keeps notes whose nf_clicod has no particip row; their participant
            // columns arrive as NULL and must be accepted by the CL_Movnf constructor.
            string SQL = "SELECT * FROM mvnf LEFT JOIN particip ON nf_clicod=p_cod order by nf_id";

            NpgsqlCommand Cmd = new NpgsqlCommand(SQL, Conn);
            NpgsqlDataReader Reader;

            List<CL_Movnf> objMovnf = new List<CL_Movnf>();

            try
            {
                Conn.Open();
                Reader = Cmd.ExecuteReader();
                if (Reader.HasRows == true)
                {
                    while (Reader.Read())
                    {
                        objMovnf.Add(new CL_Movnf(Reader));
                    }
                    Reader.Close();
                    return objMovnf;
                }
                else
                {
                    return objMovnf;
                }

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null on failure, against an empty list when nothing matched, is the only way a
                // caller can see that the query failed.
                return null;
            }
            finally
            {
                // Checked because the exception may come from Conn.Open itself, in which case
                // there is nothing to close.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }


        /// <summary>
        /// Pesquisa a nota fiscal de acordo com a nota informada
        /// </summary>
        /// <param name="nota"></param>
        /// <returns>
        /// 1 linha = Produtos de acordo com a nota fiscal selecionada
        /// </returns>
        public static List<CL_Movest> buscaProduto(int nota, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Rows are linked to the note only through mov_nfid; a note without items yields an
            // empty list, not null.
            string SQL = "SELECT * FROM mv WHERE mov_nfid=@nota";

            NpgsqlCommand Cmd = new NpgsqlCommand(SQL, Conn);
            Cmd.Parameters.AddWithValue("nota", nota);
            NpgsqlDataReader Reader;

            List<CL_Movest> objMovnf = new List<CL_Movest>();

            try
            {
                Conn.Open();
                Reader = Cmd.ExecuteReader();
                if (Reader.HasRows == true)
                {
                    while (Reader.Read())
                    {
                        objMovnf.Add(new CL_Movest(Reader));
                    }
                    Reader.Close();
                    return objMovnf;
                }
                else
                {
                    return objMovnf;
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
        /// Busca nota fiscal de acordo com nota informada
        /// </summary>
        /// <param name="nota"></param>
        /// <returns>
        /// 1 linha = Nota fiscal selecionada
        /// </returns>
        public static CL_Movnf buscaNf(int nota, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Only the first row read is mapped, so if several rows share the nf_id the rest are
            // ignored.
            string SQL = "SELECT * FROM mvnf LEFT JOIN particip ON nf_clicod=p_cod WHERE nf_id=@nota";

            NpgsqlCommand Cmd = new NpgsqlCommand(SQL, Conn);
            Cmd.Parameters.AddWithValue("nota", nota);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = Cmd.ExecuteReader();

                if (Reader.HasRows == true)
                {
                    if (Reader.Read())
                    {
                        return new CL_Movnf(Reader);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // A missing note and a query error both end in null, so the result alone does
                    // not tell them apart.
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }



    }
}
