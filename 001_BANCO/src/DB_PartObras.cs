/*
 * Stores and retrieves rows of part_obras, each tied to a participant through o_particip. It uses
 * the same per-call pattern as the other data classes in this namespace: rebuild Conexao.CONEXAO
 * from the con argument, open a new NpgsqlConnection in the static Conn, run one parameterised
 * command, log any exception through DB_Funcoes.gravaErro and close in finally. Both read methods
 * left-join particip on o_particip = p_cod, so each returned CL_PartObras also carries the
 * participant's name in o_nome. Writes report "OK" or the exception text, and reads report null on
 * failure.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using CLASSE;


namespace BANCO
{
    public class DB_PartObras : Conexao
    {
        /// <summary>
        /// Static and replaced on each call, so every method of this class shares one property for
        /// its current connection.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Uses the same next-code rule on o_id: a top o_id of 15 gives 16 and no rows gives 1. A
        /// result of 0 marks a logged failure or a Read that returned false.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand vComando = new NpgsqlCommand("SELECT o_id FROM part_obras ORDER BY o_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader vdr = vComando.ExecuteReader();
                if (vdr.HasRows == true)
                {
                    if (vdr.Read())
                    {
                        return Convert.ToInt32(vdr["o_id"]) + 1;
                    }
                    return 0;
                }
                else return 1;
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
        } // fim função buscaCod
		
		/// <summary>
		/// Lists works, optionally for one participant. A p_clicod above zero adds the o_particip
		/// filter, while zero or a negative value lists every row with o_id of zero or more. The
		/// query has no ORDER BY, so rows come back in whatever order PostgreSQL returns them.
		/// </summary>
		public static List<CL_PartObras> listar(int p_clicod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            String query = "SELECT * FROM part_obras "
                + "LEFT JOIN particip ON o_particip=p_cod "
                + "WHERE o_id>=0";
            // For p_clicod = 7, the SQL ends with "WHERE o_id>=0 AND o_particip=@o_particip" and 7
            // is bound below; for 0, the clause is not appended.
            if (p_clicod > 0)
                query += " AND o_particip=@o_particip";
            NpgsqlCommand vComando = new NpgsqlCommand(query, Conn);
            // The value is bound whether or not the filter text was appended above.
            vComando.Parameters.AddWithValue("o_particip", p_clicod);

            NpgsqlDataReader vdr;
            List<CL_PartObras> vLista = new List<CL_PartObras>();
            try
            {
                Conn.Open();
                vdr = vComando.ExecuteReader();
                if (vdr.HasRows == true)
                {
                    while (vdr.Read())
                    {
                        // The object initializer runs after the CL_PartObras constructor, so
                        // o_nome is set from the joined p_nome, trimmed. When the LEFT JOIN finds
                        // no participant, p_nome is DBNull, whose ToString is an empty string, so
                        // o_nome becomes "".
                        vLista.Add(new CL_PartObras(vdr){o_nome =vdr["p_nome"].ToString().Trim()});
                    }
                    vdr.Close();
                    return vLista;
                }
                else return vLista;
            }
            catch (Exception ex)
            {
                // Returns null after logging, whereas an empty result is an empty list, so callers
                // must handle both.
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
        }//fim do listar

        /// <summary>
        /// Deletes the work identified by objPartObras.o_id. The affected-row count is not read, so
        /// an id matching nothing still reports "OK".
        /// </summary>
        public static String excluiPartObras(CL_PartObras objPartObras, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand vComando = new NpgsqlCommand("DELETE FROM part_obras "
                    + "WHERE o_id=@o_id", Conn);
                vComando.Parameters.AddWithValue("o_id", objPartObras.o_id);
                vComando.ExecuteScalar();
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
        }//fim do excluiPartObras

        /// <summary>
        /// Rewrites all twelve editable columns of the row matched by o_id, so every field of
        /// objPartObras must hold its intended value, not only the changed ones. o_id serves only
        /// as the key and is never changed.
        /// </summary>
        public static String alteraPartObras(CL_PartObras objPartObras, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand vComando = new NpgsqlCommand("UPDATE part_obras "
                     + "SET o_particip=@o_particip"
                     + ", o_cep=@o_cep"
                     + ", o_endereco=@o_endereco"
                     + ", o_descricao=@o_descricao"
                     + ", o_cidade=@o_cidade"
                     + ", o_numero=@o_numero"
                     + ", o_bairro=@o_bairro"
                     + ", o_telefone=@o_telefone"
                     + ", o_responsavel=@o_responsavel"
                     + ", o_celular=@o_celular"
                     + ", o_obs=@o_obs"
                     + ", o_uf=@o_uf"
                     + " WHERE o_id=@o_id", Conn);
                // The placeholders are named, so the order of these AddWithValue calls does not
                // have to match their order in the SQL text.
                vComando.Parameters.AddWithValue("o_id", objPartObras.o_id);
                vComando.Parameters.AddWithValue("o_particip", objPartObras.o_particip);
                vComando.Parameters.AddWithValue("o_cep", objPartObras.o_cep);
                vComando.Parameters.AddWithValue("o_endereco", objPartObras.o_endereco);
                vComando.Parameters.AddWithValue("o_descricao", objPartObras.o_descricao);
                vComando.Parameters.AddWithValue("o_cidade", objPartObras.o_cidade);
                vComando.Parameters.AddWithValue("o_numero", objPartObras.o_numero);
                vComando.Parameters.AddWithValue("o_bairro", objPartObras.o_bairro);
                vComando.Parameters.AddWithValue("o_telefone", objPartObras.o_telefone);
                vComando.Parameters.AddWithValue("o_responsavel", objPartObras.o_responsavel);
                vComando.Parameters.AddWithValue("o_celular", objPartObras.o_celular);
                vComando.Parameters.AddWithValue("o_obs", objPartObras.o_obs);
                vComando.Parameters.AddWithValue("o_uf", objPartObras.o_uf);

                vComando.ExecuteScalar();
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
        }//fim alteraPartObras

        /// <summary>
        /// Inserts the same twelve columns that alteraPartObras writes. o_id is not in the list, so
        /// the stored id comes from the table definition, and buscaCod can only predict it.
        /// </summary>
        public static String gravaPartObras(CL_PartObras objPartObras, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            
            try
            {
                Conn.Open();
                NpgsqlCommand vComando = new NpgsqlCommand("INSERT INTO part_obras "
                    + "(o_particip, o_cep, o_endereco, o_descricao, o_cidade, o_numero, o_bairro, "
                    + "o_telefone, o_responsavel, o_celular, o_obs, o_uf) "
                    + "VALUES "
                    + "(@o_particip, @o_cep, @o_endereco, @o_descricao, @o_cidade, @o_numero, @o_bairro, "
                    + "@o_telefone, @o_responsavel, @o_celular, @o_obs, @o_uf)",
                    Conn);

                vComando.Parameters.AddWithValue("o_particip", objPartObras.o_particip);
                vComando.Parameters.AddWithValue("o_cep", objPartObras.o_cep);
                vComando.Parameters.AddWithValue("o_endereco", objPartObras.o_endereco);
                vComando.Parameters.AddWithValue("o_descricao", objPartObras.o_descricao);
                vComando.Parameters.AddWithValue("o_cidade", objPartObras.o_cidade);
                vComando.Parameters.AddWithValue("o_numero", objPartObras.o_numero);
                vComando.Parameters.AddWithValue("o_bairro", objPartObras.o_bairro);
                vComando.Parameters.AddWithValue("o_telefone", objPartObras.o_telefone);
                vComando.Parameters.AddWithValue("o_responsavel", objPartObras.o_responsavel);
                vComando.Parameters.AddWithValue("o_celular", objPartObras.o_celular);
                vComando.Parameters.AddWithValue("o_obs", objPartObras.o_obs);
                vComando.Parameters.AddWithValue("o_uf", objPartObras.o_uf);
                vComando.ExecuteScalar();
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
        }//fim do gravaPartObras

        /// <summary>
        /// Fetches one work by o_id, with the participant name joined as in listar. Null means
        /// either no matching row or a logged failure.
        /// </summary>
        public static CL_PartObras buscaObra(int codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand vComando = new NpgsqlCommand("SELECT * FROM part_obras "
                + "LEFT JOIN particip ON o_particip=p_cod "
                + "WHERE o_id=@o_id",
                Conn);
            vComando.Parameters.AddWithValue("o_id", codigo);
            try
            {
                Conn.Open();
                NpgsqlDataReader vdr = vComando.ExecuteReader();
                if (vdr.HasRows == true)
                {
                    if (vdr.Read())
                    {
                        // Applies the same trimmed p_nome assignment as listar, giving "" when no
                        // participant row matches.
                        return new CL_PartObras(vdr){o_nome = vdr["p_nome"].ToString().Trim()};
                    }
                    return null;
                }
                else return null;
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
        }//fim buscaObra	
	}//fim da classe
}//fim do objeto
