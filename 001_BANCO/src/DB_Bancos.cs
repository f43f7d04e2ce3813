/*
 * Reads and writes rows of the PostgreSQL bancos table through static methods that all follow one
 * path: rebuild the inherited CONEXAO string from the con argument with DB_Funcoes.DesmontaConexao
 * and montaDAO, put a new NpgsqlConnection into the shared static Conn, run one parameterised
 * command, then close Conn in finally. Failures go to DB_Funcoes.gravaErro and are not rethrown.
 * Instead, lookups return null (0 for buscaCod) and writes return the exception text, while a
 * successful write returns "OK". CL_Bancos objects are built directly from the current reader row.
 * buscaCod yields one above the highest bco_cod, and cadastraBanco inserts bco_cod exactly as the
 * caller sets it.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BANCO
{
    /// <summary>
    /// Inherits the static CONEXAO value and montaDAO from Conexao, so every method here overwrites
    /// that shared value before connecting.
    /// </summary>
    public class DB_Bancos : Conexao
    {
        /// <summary>
        /// Each method overwrites this property with a fresh connection at its start, so it only
        /// reflects the most recent call. The finally blocks close it only while it is still Open.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Lists banks with bco_cod above zero in bco_cod order, narrowed by tipo and bco_numero.
        /// Returns an empty list when nothing matches and null when the query fails, so callers
        /// must tell the two apart.
        /// </summary>
        public static List<CL_Bancos> listar(string con, string tipo, int bco_numero)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The fixed bco_cod > 0 condition lets every optional filter below start with AND, and
            // it leaves out rows with code zero or below.
            string script = "SELECT * FROM bancos WHERE bco_cod > 0";

            // tipo "C" keeps rows with a non-blank bco_ctacre, "D" keeps rows with a non-blank
            // bco_ctadeb, and "TEF" keeps rows with bco_pgto 'T'. Any other value adds no filter.
            // In PostgreSQL, TRIM of NULL is NULL, so rows with a NULL account drop out too.
            if (tipo == "C") script = script + " AND TRIM(bco_ctacre) <> ''";
            else if (tipo == "D") script = script + " AND TRIM(bco_ctadeb) <> ''";
            else if (tipo == "TEF") script = script + " AND bco_pgto='T'";

            // Zero or a negative number adds no filter. Example: tipo "D" with bco_numero 5 builds
            // "SELECT * FROM bancos WHERE bco_cod > 0 AND TRIM(bco_ctadeb) <> '' AND
            // bco_numero=@bco_numero ORDER BY bco_cod".
            if (bco_numero > 0) script = script + " AND bco_numero=@bco_numero";

            script = script + " ORDER BY bco_cod";

            List<CL_Bancos> list = new List<CL_Bancos>();

            NpgsqlCommand cmd = new NpgsqlCommand(script, Conn);
            // The parameter is bound on every call, but the statement only refers to it when
            // bco_numero > 0.
            cmd.Parameters.AddWithValue("bco_numero", bco_numero);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                        list.Add(new CL_Bancos(dr));

                    dr.Close();
                    // Returning from inside try still runs the finally block, which closes the
                    // connection after the list is built.
                    return list;
                }
                else return list;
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
        /// Deletes the row whose bco_cod equals objBanco.bco_cod and reads no other field of
        /// objBanco. A code with no matching row deletes nothing and still returns "OK".
        /// </summary>
        public static string excluiBanco(CL_Bancos objBanco, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM bancos WHERE bco_cod=@bco_cod", Conn);
                cmd.Parameters.AddWithValue("bco_cod", objBanco.bco_cod);

                // ExecuteScalar runs the DELETE. The statement yields no rows, so the returned
                // value is null and is ignored.
                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The whole exception text, stack trace included, becomes the return value, so any
                // result other than "OK" signals failure.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Overwrites every listed column of the row matched by objBanco.bco_cod with the object's
        /// current values, including fields the caller never set. bco_cod appears only in the
        /// WHERE, so this method cannot change a bank's code. With no matching row nothing is
        /// updated and "OK" is still returned.
        /// </summary>
        public static string alteraBanco(CL_Bancos objBanco, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE bancos SET " +
                                "bco_nome=@bco_nome, bco_numero=@bco_numero, bco_agenc=@bco_agenc, bco_nagen=@bco_nagen, bco_conta=@bco_conta, " +
                                "bco_ende=@bco_ende, bco_bairro=@bco_bairro, bco_cxpost=@bco_cxpost, bco_cida=@bco_cida, bco_fone=@bco_fone, " +
                                "bco_ctadeb=@bco_ctadeb, bco_ctacre=@bco_ctacre, bco_hisdeb=@bco_hisdeb, bco_hiscre=@bco_hiscre, bco_ctades=@bco_ctades, " +
                                "bco_inscri=@bco_inscri, bco_conven=@bco_conven, bco_posto=@bco_posto, bco_cedent=@bco_cedent, bco_nrcede=@bco_nrcede, " +
                                "bco_boleto=@bco_boleto, bco_remesa=@bco_remesa, bco_coop=@bco_coop, bco_dprot=@bco_dprot, bco_multa=@bco_multa, " +
                                "bco_operc=@bco_operc, bco_mora=@bco_mora, bco_tpjuros=@bco_tpjuros, bco_carne=@bco_carne, bco_conv2=@bco_conv2, " +
                                "bco_nrced2=@bco_nrced2, bco_tipo=@bco_tipo, bco_pgto=@bco_pgto, bco_cnpj=@bco_cnpj " +
                                "WHERE bco_cod=@bco_cod", Conn);

                // Parameters are matched by name, so their order need not follow the SQL, but each
                // @name in the statement needs a matching entry here. AddWithValue infers each
                // parameter's database type from the .NET type of the property.
                cmd.Parameters.AddWithValue("bco_cod", objBanco.bco_cod);
                cmd.Parameters.AddWithValue("bco_nome", objBanco.bco_nome);
                cmd.Parameters.AddWithValue("bco_numero", objBanco.bco_numero);
                cmd.Parameters.AddWithValue("bco_agenc", objBanco.bco_agenc);
                cmd.Parameters.AddWithValue("bco_nagen", objBanco.bco_nagen);
                cmd.Parameters.AddWithValue("bco_conta", objBanco.bco_conta);
                cmd.Parameters.AddWithValue("bco_ende", objBanco.bco_ende);
                cmd.Parameters.AddWithValue("bco_bairro", objBanco.bco_bairro);
                cmd.Parameters.AddWithValue("bco_cxpost", objBanco.bco_cxpost);
                cmd.Parameters.AddWithValue("bco_cida", objBanco.bco_cida);
                cmd.Parameters.AddWithValue("bco_fone", objBanco.bco_fone);
                cmd.Parameters.AddWithValue("bco_ctadeb", objBanco.bco_ctadeb);
                cmd.Parameters.AddWithValue("bco_ctacre", objBanco.bco_ctacre);
                cmd.Parameters.AddWithValue("bco_hisdeb", objBanco.bco_hisdeb);
                cmd.Parameters.AddWithValue("bco_hiscre", objBanco.bco_hiscre);
                cmd.Parameters.AddWithValue("bco_ctades", objBanco.bco_ctades);
                cmd.Parameters.AddWithValue("bco_inscri", objBanco.bco_inscri);
                cmd.Parameters.AddWithValue("bco_conven", objBanco.bco_conven);
                cmd.Parameters.AddWithValue("bco_posto", objBanco.bco_posto);
                cmd.Parameters.AddWithValue("bco_cedent", objBanco.bco_cedent);
                cmd.Parameters.AddWithValue("bco_nrcede", objBanco.bco_nrcede);
                cmd.Parameters.AddWithValue("bco_boleto", objBanco.bco_boleto);
                cmd.Parameters.AddWithValue("bco_remesa", objBanco.bco_remesa);
                cmd.Parameters.AddWithValue("bco_coop", objBanco.bco_coop);
                cmd.Parameters.AddWithValue("bco_dprot", objBanco.bco_dprot);
                cmd.Parameters.AddWithValue("bco_multa", objBanco.bco_multa);
                cmd.Parameters.AddWithValue("bco_operc", objBanco.bco_operc);
                cmd.Parameters.AddWithValue("bco_mora", objBanco.bco_mora);
                cmd.Parameters.AddWithValue("bco_tpjuros", objBanco.bco_tpjuros);
                cmd.Parameters.AddWithValue("bco_carne", objBanco.bco_carne);
                cmd.Parameters.AddWithValue("bco_conv2", objBanco.bco_conv2);
                cmd.Parameters.AddWithValue("bco_nrced2", objBanco.bco_nrced2);
                cmd.Parameters.AddWithValue("bco_tipo", objBanco.bco_tipo);
                cmd.Parameters.AddWithValue("bco_pgto", objBanco.bco_pgto);
                cmd.Parameters.AddWithValue("bco_cnpj", objBanco.bco_cnpj);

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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Inserts objBanco as a new row using the bco_cod already set on the object, so the caller
        /// has to choose a code first; buscaCod offers one above the current highest. The column
        /// list and the VALUES list must stay in the same order, unlike the parameter additions
        /// below.
        /// </summary>
        public static string cadastraBanco(CL_Bancos objBanco, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO bancos " +
                        "(bco_cod, bco_nome, bco_numero, bco_agenc, bco_nagen, bco_conta, bco_ende, bco_bairro, bco_cxpost, bco_cida, bco_fone, " +
                        "bco_ctadeb, bco_ctacre, bco_hisdeb, bco_hiscre, bco_ctades, bco_inscri, bco_conven, bco_posto, bco_cedent, bco_nrcede, " +
                        "bco_boleto, bco_remesa, bco_coop, bco_dprot, bco_multa, bco_operc, bco_mora, bco_tpjuros, bco_carne, bco_conv2, " +
                        "bco_nrced2, bco_tipo, bco_pgto, bco_cnpj)" +
                    "VALUES (@bco_cod, @bco_nome, @bco_numero, @bco_agenc, @bco_nagen, @bco_conta, @bco_ende, @bco_bairro, @bco_cxpost, @bco_cida, @bco_fone, @bco_ctadeb," +
                        "@bco_ctacre, @bco_hisdeb, @bco_hiscre, @bco_ctades, @bco_inscri, @bco_conven, @bco_posto, @bco_cedent, @bco_nrcede, @bco_boleto, @bco_remesa, @bco_coop," +
                        "@bco_dprot, @bco_multa, @bco_operc, @bco_mora, @bco_tpjuros, @bco_carne, @bco_conv2, @bco_nrced2, @bco_tipo, @bco_pgto, @bco_cnpj)", Conn);

                cmd.Parameters.AddWithValue("bco_cod", objBanco.bco_cod);
                cmd.Parameters.AddWithValue("bco_nome", objBanco.bco_nome);
                cmd.Parameters.AddWithValue("bco_numero", objBanco.bco_numero);
                cmd.Parameters.AddWithValue("bco_agenc", objBanco.bco_agenc);
                cmd.Parameters.AddWithValue("bco_nagen", objBanco.bco_nagen);
                cmd.Parameters.AddWithValue("bco_conta", objBanco.bco_conta);
                cmd.Parameters.AddWithValue("bco_ende", objBanco.bco_ende);
                cmd.Parameters.AddWithValue("bco_bairro", objBanco.bco_bairro);
                cmd.Parameters.AddWithValue("bco_cxpost", objBanco.bco_cxpost);
                cmd.Parameters.AddWithValue("bco_cida", objBanco.bco_cida);
                cmd.Parameters.AddWithValue("bco_fone", objBanco.bco_fone);
                cmd.Parameters.AddWithValue("bco_ctadeb", objBanco.bco_ctadeb);
                cmd.Parameters.AddWithValue("bco_ctacre", objBanco.bco_ctacre);
                cmd.Parameters.AddWithValue("bco_hisdeb", objBanco.bco_hisdeb);
                cmd.Parameters.AddWithValue("bco_hiscre", objBanco.bco_hiscre);
                cmd.Parameters.AddWithValue("bco_ctades", objBanco.bco_ctades);
                cmd.Parameters.AddWithValue("bco_inscri", objBanco.bco_inscri);
                cmd.Parameters.AddWithValue("bco_conven", objBanco.bco_conven);
                cmd.Parameters.AddWithValue("bco_posto", objBanco.bco_posto);
                cmd.Parameters.AddWithValue("bco_cedent", objBanco.bco_cedent);
                cmd.Parameters.AddWithValue("bco_nrcede", objBanco.bco_nrcede);
                cmd.Parameters.AddWithValue("bco_boleto", objBanco.bco_boleto);
                cmd.Parameters.AddWithValue("bco_remesa", objBanco.bco_remesa);
                cmd.Parameters.AddWithValue("bco_coop", objBanco.bco_coop);
                cmd.Parameters.AddWithValue("bco_dprot", objBanco.bco_dprot);
                cmd.Parameters.AddWithValue("bco_multa", objBanco.bco_multa);
                cmd.Parameters.AddWithValue("bco_operc", objBanco.bco_operc);
                cmd.Parameters.AddWithValue("bco_mora", objBanco.bco_mora);
                cmd.Parameters.AddWithValue("bco_tpjuros", objBanco.bco_tpjuros);
                cmd.Parameters.AddWithValue("bco_carne", objBanco.bco_carne);
                cmd.Parameters.AddWithValue("bco_conv2", objBanco.bco_conv2);
                cmd.Parameters.AddWithValue("bco_nrced2", objBanco.bco_nrced2);
                cmd.Parameters.AddWithValue("bco_tipo", objBanco.bco_tipo);
                cmd.Parameters.AddWithValue("bco_pgto", objBanco.bco_pgto);
                cmd.Parameters.AddWithValue("bco_cnpj", objBanco.bco_cnpj);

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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        public static CL_Bancos buscaBanco(int bco_cod, string tipo, string emiteBoleto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string script = "SELECT * FROM bancos WHERE";

            if (tipo == "CODIGO") script = script + " bco_cod=@bco_cod";
            else if (tipo == "CODBANCO") script = script + " bco_numero=@bco_cod";

            if (emiteBoleto == "S") script = script + " AND bco_boleto='S'";

            NpgsqlCommand cmd = new NpgsqlCommand(script, Conn);
            cmd.Parameters.AddWithValue("bco_cod", bco_cod);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    // Only the first row is read. If several rows match, for instance two banks
                    // sharing a bco_numero, the rest are ignored, and the query has no ORDER BY to
                    // fix which one comes first.
                    if (dr.Read())
                    {
                        return new CL_Bancos(dr);
                    }
                    else return null;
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Returns one more than the highest bco_cod. For example, a highest code of 7 gives 8, an
        /// empty table gives 1, and 0 means the query failed.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Sorting in descending order and taking one row yields the current highest code
            // without reading the whole table.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT bco_cod FROM bancos ORDER BY bco_cod DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                        return Convert.ToInt32(dr["bco_cod"]) + 1;
                    else return 0;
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
