/*
 * Reads and writes lease records in the locacao_imovel table of a PostgreSQL database through
 * Npgsql, joining tenant data from particip. Every method follows the same steps: it passes con to
 * DB_Funcoes.DesmontaConexao, runs CONEXAO through montaDAO, replaces the shared static Conn with
 * a new connection, runs one command and closes Conn in finally. Errors are logged with
 * DB_Funcoes.gravaErro and reported through the return value instead of being thrown, so callers
 * must check for null, empty strings or text other than "OK". Because Conn is static, each call
 * overwrites the connection left by the previous one.
 */
using System;
using Npgsql;
using System.Collections.Generic;
using CLASSE;
using System.Windows.Forms;
using System.Data;


namespace BANCO
{
    public class DB_LocacaoImovel : Conexao
    {
        public DB_LocacaoImovel()
        {
        }

        /// <summary>
        /// Shared by every method here. Each call assigns a new connection to it and closes that
        /// connection if it is still open, so the value left behind is the last connection used.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Inserts one lease and returns "OK - " followed by the generated l_id, for example "OK -
        /// 57" when the row gets id 57. A missing result gives text starting with "ERRO - ", and
        /// any exception returns the full exception text. Callers should therefore test for the
        /// "OK" prefix rather than for "ERRO".
        /// </summary>
        public static string gravaLocacao(CL_LocacaoImovel objLocacao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO locacao_imovel (l_tipo, l_categoria, l_descgaran, l_diascorre, l_entrada, l_saida, l_prazo, l_garantia, l_idapart, l_idimovel, l_aluguel, l_mora, l_repfirma, l_infolocador, l_infotest, l_locatario, l_vlrprop, l_propatual, l_aluguelatual, l_vcto, l_txadmin) VALUES (@l_tipo, @l_categoria, @l_descgaran, @l_diascorre, @l_entrada, @l_saida, @l_prazo, @l_garantia, @l_idapart, @l_idimovel, @l_aluguel, @l_mora, @l_repfirma, @l_infolocador, @l_infotest, @l_locatario, @l_vlrprop, @l_propatual, @l_aluguelatual, @l_vcto, @l_txadmin) returning l_id", Conn);
                cmd.Parameters.AddWithValue("l_tipo", objLocacao.l_tipo);
                cmd.Parameters.AddWithValue("l_categoria", objLocacao.l_categoria);
                cmd.Parameters.AddWithValue("l_descgaran", objLocacao.l_descgaran);
                cmd.Parameters.AddWithValue("l_diascorre", objLocacao.l_diascorre);
                cmd.Parameters.AddWithValue("l_entrada", objLocacao.l_entrada);
                cmd.Parameters.AddWithValue("l_saida", objLocacao.l_saida);
                cmd.Parameters.AddWithValue("l_prazo", objLocacao.l_prazo);
                cmd.Parameters.AddWithValue("l_garantia", objLocacao.l_garantia);
                // A zero id is sent as NULL rather than 0. Any other value is sent as its string
                // form, so 12 becomes "12". The next line treats l_idimovel the same way.
                cmd.Parameters.AddWithValue("l_idapart", objLocacao.l_idapart == 0 ? null : objLocacao.l_idapart.ToString());
                cmd.Parameters.AddWithValue("l_idimovel", objLocacao.l_idimovel == 0 ? null : objLocacao.l_idimovel.ToString());
                cmd.Parameters.AddWithValue("l_aluguel", objLocacao.l_aluguel);
                cmd.Parameters.AddWithValue("l_mora", objLocacao.l_mora);
                cmd.Parameters.AddWithValue("l_repfirma", objLocacao.l_repfirma);
                cmd.Parameters.AddWithValue("l_infolocador", objLocacao.l_infolocador);
                cmd.Parameters.AddWithValue("l_infotest", objLocacao.l_infotest);
                cmd.Parameters.AddWithValue("l_locatario", objLocacao.l_locatario);
                cmd.Parameters.AddWithValue("l_vlrprop", objLocacao.l_vlrprop);
                cmd.Parameters.AddWithValue("l_propatual", objLocacao.l_propatual);
                cmd.Parameters.AddWithValue("l_aluguelatual", objLocacao.l_aluguelatual);
                cmd.Parameters.AddWithValue("l_vcto", objLocacao.l_vcto);
                cmd.Parameters.AddWithValue("l_txadmin", objLocacao.l_txadmin);
                // The returning clause sends the new l_id back as a one-row result, which is why a
                // reader is used here.
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        int contrato = Convert.ToInt32(dr["l_id"]);
                        return "OK - " + contrato.ToString();
                    }
                    else
                    {
                        return "ERRO - Não foi possível ler o ID registrado";
                    }
                }
                else
                {
                    return "ERRO - Não retornou nenhum resultado";
                }

            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // Unlike the other failure paths, this returns the raw exception text without an
                // "ERRO" prefix.
                return e.ToString();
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
        /// Returns the leases active between dataI and dataF, each built from the lease row joined
        /// with its tenant. An empty list means nothing matched, and null means the query failed.
        /// </summary>
        public static List<CL_LocacaoImovel> dimob(DateTime dataI, DateTime dataF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // AND binds tighter than OR. A row matches when it is still open (l_encerra null) and
            // started on or before dataF, or when it closed between dataI and dataF inclusive. For
            // example, with a January-to-December period, both an open lease started in February
            // and a lease closed in March match.
            string sql = "SELECT * FROM locacao_imovel JOIN particip ON l_locatario=p_cod WHERE l_encerra IS NULL AND l_entrada<=@dataF OR (l_encerra>=@dataI AND l_encerra<=@dataF) ORDER BY l_id";
            List<CL_LocacaoImovel> lista = new List<CL_LocacaoImovel>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Only the date part is sent, so a time of day on either argument does not narrow the
            // range.
            cmd.Parameters.AddWithValue("dataI", dataI.Date);
            cmd.Parameters.AddWithValue("dataF", dataF.Date);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lista.Add(new CL_LocacaoImovel(dr));
                    }

                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
        /// Runs whatever statement the caller passes in sql and ignores any result. It returns "OK"
        /// on success or the exception text on failure.
        /// </summary>
        public static string encerraLocacao(string sql, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            try
            {
                Conn.Open();
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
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
        /// Returns the trimmed p_nome of the tenant on lease number contrato. An empty string means
        /// no such lease, and null means the query failed, so callers can tell the two cases apart.
        /// </summary>
        public static string bucaNomeInquilino(long contrato, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT p_nome FROM particip JOIN locacao_imovel ON p_cod=l_locatario where l_id=@contrato", Conn);
            cmd.Parameters.AddWithValue("contrato", contrato);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return dr["p_nome"].ToString().Trim();
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
        /// Lists open leases (l_encerra null, l_id above zero) sorted by tenant name, filling in
        /// tenant name, formatted address and owner code. A value of 0 for l_locatario or vcto
        /// turns that filter off. tipo "CASA" selects the house join and any other value selects
        /// the apartment join. ordem "N" adds a filter on l_ultatuliz.
        /// </summary>
        public static List<CL_LocacaoImovel> listar(int l_locatario, int vcto, string ordem, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string sql = "SELECT * FROM locacao_imovel JOIN particip ON l_locatario=p_cod";
            if (tipo == "CASA")
            {
                sql += " JOIN imovel ON l_idimovel=i_id";
            }
            else
            {
                // Apartments reach their imovel row through the shared a_empreend/i_empreend value
                // rather than through an id, and the address fields come from that imovel row.
                sql += " JOIN apartamento ON l_idapart=a_id JOIN imovel ON a_empreend = i_empreend";
            }

            sql += " WHERE l_id > 0 AND l_encerra IS NULL";
            // First day of the current month. With ordem "N", only leases whose l_ultatuliz is
            // earlier than this date, or never set, are kept. For example, when run on the 20th, a
            // lease updated on the 5th of the same month is dropped and one updated last month
            // stays.
            DateTime data = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            if (ordem == "N")
            {
                sql += " AND (l_ultatuliz < @data OR l_ultatuliz IS NULL)";
            }
            if (l_locatario != 0)
            {
                sql += " AND l_locatario = @l_locatario";
            }

            if (vcto != 0)
            {
                sql += " AND l_vcto = @vcto";
            }

            sql += " ORDER BY p_nome";
            List<CL_LocacaoImovel> lista = new List<CL_LocacaoImovel>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // All three parameters are always added. Any parameter whose placeholder was not
            // appended to sql is simply unused.
            cmd.Parameters.AddWithValue("data", data);
            cmd.Parameters.AddWithValue("l_locatario", l_locatario);
            cmd.Parameters.AddWithValue("vcto", vcto);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // For "CASA" the address is "i_ende, i_nr"; otherwise " - a_referencia" is
                        // appended to it. l_codprop reads i_clicod or a_clicod to match, and turns
                        // a NULL into 0.
                        lista.Add(new CL_LocacaoImovel(dr) { l_nomeloca = dr["p_nome"].ToString().Trim(), l_endereco = tipo == "CASA" ? dr["i_ende"].ToString().Trim() + ", " + dr["i_nr"].ToString().Trim() : dr["i_ende"].ToString().Trim() + ", " + dr["i_nr"].ToString().Trim() + " - " + dr["a_referencia"].ToString().Trim(), l_codprop = tipo == "CASA" ? Convert.ToInt32(dr["i_clicod"] == DBNull.Value ? 0 : dr["i_clicod"]) : Convert.ToInt32(dr["a_clicod"] == DBNull.Value ? 0 : dr["a_clicod"]) });
                    }

                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
        /// condicao is appended verbatim after WHERE, so it must be a complete SQL condition over
        /// locacao_imovel and particip columns. Only the first row read is returned, and both no
        /// row and an error give null.
        /// </summary>
        public static CL_LocacaoImovel buscaLocacao(string condicao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM locacao_imovel JOIN particip ON l_locatario=p_cod WHERE " + condicao, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_LocacaoImovel(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
    }
}
