/*
 * Reads and writes conditions in the condic table through Npgsql, with one short-lived connection
 * per call kept in the shared static Conn. Every read starts from the SELECT constant, so
 * CL_Condic is always built from condic columns joined with their tribut row, or with NULL tribut
 * columns when there is none. listar builds its WHERE from optional filters on top of an
 * always-true base, and buscaCod computes the next code inside the query. Inserts, updates and the
 * delete all go through executa, which binds all 47 condition columns. Failures are logged through
 * DB_Funcoes.gravaErro and returned as null, 0 or the exception text.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for the condic table (sales/purchase conditions). Rows are read joined with
    /// their tax rule (tribut, on c_tribut), which CL_Condic also reads.
    /// </summary>
    public class DB_Condic : Conexao
    {
        /// <summary>
        /// Static and shared: every method replaces it with a new connection and closes it in its
        /// finally block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// The LEFT JOIN keeps conditions whose c_tribut matches no tri_cod, and their tribut
        /// columns come back NULL. Every query in this class starts from this text and then appends
        /// its WHERE.
        /// </summary>
        private const string SELECT = "SELECT * FROM condic LEFT JOIN tribut ON c_tribut=tri_cod";

        /// <summary>
        /// The condition with this code, or null when missing or on failure.
        /// </summary>
        public static CL_Condic buscaCondic(int c_cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Only the WHERE is appended to the shared SELECT, and the code is bound as a
            // parameter.
            NpgsqlCommand cmd = new NpgsqlCommand(SELECT + " WHERE c_cod=@c_cod", Conn);
            cmd.Parameters.AddWithValue("c_cod", c_cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // Only the first row read becomes a CL_Condic; a missing code gives null.
                if (dr.Read()) return new CL_Condic(dr);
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
        /// Conditions by code. tipo 1 keeps sales conditions (c_venda 'S') and 2 the others;
        /// tipoNFe 1 keeps entry CFOPs (starting 1, 2 or 3) and 2 exit CFOPs (5, 6 or 7); a
        /// non-empty cfop keeps conditions with that CFOP (inside or outside the state). Other
        /// values add no filter. Empty list when none match, null on failure.
        /// </summary>
        public static List<CL_Condic> listar(int tipo, int tipoNFe, string cfop, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // c_cod >= 0 is true for every non-negative code, so each optional filter can begin
            // with AND.
            string sql = SELECT + " WHERE c_cod >= 0";
            // COALESCE makes a NULL c_venda count as not 'S', so such a condition shows up under
            // tipo 2 and never under tipo 1.
            if (tipo == 1) sql += " AND c_venda='S'";
            else if (tipo == 2) sql += " AND COALESCE(c_venda, '')<>'S'";
            // The first character of c_cfisc decides direction: "5.102" starts with 5 and passes
            // tipoNFe 2, and "1.102" starts with 1 and passes tipoNFe 1. A NULL c_cfisc passes
            // neither.
            if (tipoNFe == 1) sql += " AND LEFT(c_cfisc, 1) IN ('1', '2', '3')";
            else if (tipoNFe == 2) sql += " AND LEFT(c_cfisc, 1) IN ('5', '6', '7')";
            // Dots are stripped on both sides, so a cfop of "5102" matches a stored "5.102" in
            // either c_cfisc or c_cfiscuf, and "5.102" matches "5102" the same way.
            if (!string.IsNullOrEmpty(cfop)) sql += " AND (REPLACE(c_cfisc, '.', '')=REPLACE(@cfop, '.', '') OR REPLACE(c_cfiscuf, '.', '')=REPLACE(@cfop, '.', ''))";
            sql += " ORDER BY c_cod";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Bound even when the clause was not appended, with null turned into "" so the
            // parameter always has a value.
            cmd.Parameters.AddWithValue("cfop", cfop ?? "");
            List<CL_Condic> lista = new List<CL_Condic>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read()) lista.Add(new CL_Condic(dr));
                dr.Close();
                // No match gives an empty list; null is reserved for a failed query.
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
        /// Highest c_cod plus one; 1 for an empty table and 0 on failure.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // MAX over an empty table is NULL; COALESCE turns it into 0 and 1 is added. An empty
            // table gives 1, and a highest code of 17 gives 18. NULL codes are ignored by MAX.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(MAX(c_cod), 0) + 1 FROM condic", Conn);
            try
            {
                Conn.Open();
                // The whole computation happens in the database; a failed query or conversion is
                // caught below and answered with 0.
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
        /// c_cod is written as given and must already be set, for example from buscaCod. The column
        /// list and the value list must keep the same order: the 23 single fields first, then
        /// c_cond1 to c_cond24.
        /// </summary>
        public static string cadCondic(CL_Condic objCondic, string con)
        {
            return executa("INSERT INTO condic (c_cod, c_nome, c_cfisc, c_cfiscuf, c_venda, c_movest, c_dupl, c_boleto, c_tab, c_tribut, c_taxa, c_ipi, c_ipidupl, c_modxml, c_usacfop, c_notaref, c_tipoopr, c_complem, c_impctb, c_ctadeb, c_ctacre, c_dtafixa, c_bloqpraz, " +
                "c_cond1, c_cond2, c_cond3, c_cond4, c_cond5, c_cond6, c_cond7, c_cond8, c_cond9, c_cond10, c_cond11, c_cond12, c_cond13, c_cond14, c_cond15, c_cond16, c_cond17, c_cond18, c_cond19, c_cond20, c_cond21, c_cond22, c_cond23, c_cond24) VALUES (@c_cod, @c_nome, @c_cfisc, @c_cfiscuf, @c_venda, @c_movest, @c_dupl, @c_boleto, @c_tab, @c_tribut, @c_taxa, @c_ipi, @c_ipidupl, @c_modxml, @c_usacfop, @c_notaref, @c_tipoopr, @c_complem, @c_impctb, @c_ctadeb, @c_ctacre, @c_dtafixa, @c_bloqpraz, " +
                "@c_cond1, @c_cond2, @c_cond3, @c_cond4, @c_cond5, @c_cond6, @c_cond7, @c_cond8, @c_cond9, @c_cond10, @c_cond11, @c_cond12, @c_cond13, @c_cond14, @c_cond15, @c_cond16, @c_cond17, @c_cond18, @c_cond19, @c_cond20, @c_cond21, @c_cond22, @c_cond23, @c_cond24)", objCondic, con);
        }

        /// <summary>
        /// Every column except c_cod is rewritten, so a field left at its default on objCondic
        /// replaces the stored value. c_cod only selects the row.
        /// </summary>
        public static string alterarCondic(CL_Condic objCondic, string con)
        {
            return executa("UPDATE condic SET c_nome=@c_nome, c_cfisc=@c_cfisc, c_cfiscuf=@c_cfiscuf, c_venda=@c_venda, c_movest=@c_movest, c_dupl=@c_dupl, c_boleto=@c_boleto, c_tab=@c_tab, c_tribut=@c_tribut, c_taxa=@c_taxa, c_ipi=@c_ipi, c_ipidupl=@c_ipidupl, c_modxml=@c_modxml, c_usacfop=@c_usacfop, c_notaref=@c_notaref, c_tipoopr=@c_tipoopr, c_complem=@c_complem, c_impctb=@c_impctb, c_ctadeb=@c_ctadeb, c_ctacre=@c_ctacre, c_dtafixa=@c_dtafixa, c_bloqpraz=@c_bloqpraz, " +
                "c_cond1=@c_cond1, c_cond2=@c_cond2, c_cond3=@c_cond3, c_cond4=@c_cond4, c_cond5=@c_cond5, c_cond6=@c_cond6, c_cond7=@c_cond7, c_cond8=@c_cond8, c_cond9=@c_cond9, c_cond10=@c_cond10, c_cond11=@c_cond11, c_cond12=@c_cond12, c_cond13=@c_cond13, c_cond14=@c_cond14, c_cond15=@c_cond15, c_cond16=@c_cond16, c_cond17=@c_cond17, c_cond18=@c_cond18, c_cond19=@c_cond19, c_cond20=@c_cond20, c_cond21=@c_cond21, c_cond22=@c_cond22, c_cond23=@c_cond23, c_cond24=@c_cond24 WHERE c_cod=@c_cod", objCondic, con);
        }

        /// <summary>
        /// A condition used by an order (p_ccondi) or a note (nf_condic) is not deleted; the
        /// message says why.
        /// </summary>
        public static string excluirCondic(CL_Condic objCondic, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Two counts come back in one query. One order plus two notes give 3 and block the
            // deletion; only a total of 0 lets it go on.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT (SELECT COUNT(*) FROM pedido WHERE p_ccondi=@c_cod) + (SELECT COUNT(*) FROM movnf WHERE nf_condic=@c_cod)", Conn);
            cmd.Parameters.AddWithValue("c_cod", objCondic.c_cod);
            try
            {
                Conn.Open();
                // A positive total returns the message before any DELETE; the finally still closes
                // the connection.
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                    return "Não foi possível excluir a condição, existe pedido ou nota utilizando o cadastro";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // A failed check ends here with the exception text, and no deletion is tried.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
            // This line is reached only when the count was 0, after the finally has closed the
            // check's connection. executa opens its own connection for the DELETE.
            return executa("DELETE FROM condic WHERE c_cod=@c_cod", objCondic, con);
        }

        /// <summary>
        /// Runs one statement with the condition's fields as parameters; an unset fixed date
        /// (01/01/0001) is stored as NULL. "OK" or the exception text.
        /// </summary>
        private static string executa(string sql, CL_Condic objCondic, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // Every statement receives all 47 parameters, and each SQL text names only those
                // it uses, so the DELETE needs just c_cod.
                cmd.Parameters.AddWithValue("c_cod", objCondic.c_cod);
                // Null strings are saved as "" rather than NULL in all the text columns.
                cmd.Parameters.AddWithValue("c_nome", objCondic.c_nome ?? "");
                cmd.Parameters.AddWithValue("c_cfisc", objCondic.c_cfisc ?? "");
                cmd.Parameters.AddWithValue("c_cfiscuf", objCondic.c_cfiscuf ?? "");
                cmd.Parameters.AddWithValue("c_venda", objCondic.c_venda ?? "");
                cmd.Parameters.AddWithValue("c_movest", objCondic.c_movest ?? "");
                cmd.Parameters.AddWithValue("c_dupl", objCondic.c_dupl ?? "");
                cmd.Parameters.AddWithValue("c_boleto", objCondic.c_boleto ?? "");
                cmd.Parameters.AddWithValue("c_tab", objCondic.c_tab);
                cmd.Parameters.AddWithValue("c_tribut", objCondic.c_tribut);
                cmd.Parameters.AddWithValue("c_taxa", objCondic.c_taxa);
                cmd.Parameters.AddWithValue("c_ipi", objCondic.c_ipi ?? "");
                cmd.Parameters.AddWithValue("c_ipidupl", objCondic.c_ipidupl ?? "");
                cmd.Parameters.AddWithValue("c_modxml", objCondic.c_modxml ?? "");
                cmd.Parameters.AddWithValue("c_usacfop", objCondic.c_usacfop ?? "");
                cmd.Parameters.AddWithValue("c_notaref", objCondic.c_notaref ?? "");
                cmd.Parameters.AddWithValue("c_tipoopr", objCondic.c_tipoopr ?? "");
                cmd.Parameters.AddWithValue("c_complem", objCondic.c_complem ?? "");
                cmd.Parameters.AddWithValue("c_impctb", objCondic.c_impctb ?? "");
                cmd.Parameters.AddWithValue("c_ctadeb", objCondic.c_ctadeb ?? "");
                cmd.Parameters.AddWithValue("c_ctacre", objCondic.c_ctacre ?? "");
                // DateTime.MinValue is what an unset DateTime holds, so a condition without a
                // fixed date stores NULL. The cast to object gives both branches of the
                // conditional one type.
                cmd.Parameters.AddWithValue("c_dtafixa", objCondic.c_dtafixa == DateTime.MinValue ? (object)DBNull.Value : objCondic.c_dtafixa);
                cmd.Parameters.AddWithValue("c_bloqpraz", objCondic.c_bloqpraz ?? "");
                // The 24 c_cond values are gathered in order so the loop below can name them by
                // position: index 0 must be c_cond1 and index 23 must be c_cond24.
                int[] prazos = { objCondic.c_cond1, objCondic.c_cond2, objCondic.c_cond3, objCondic.c_cond4, objCondic.c_cond5, objCondic.c_cond6,
                                 objCondic.c_cond7, objCondic.c_cond8, objCondic.c_cond9, objCondic.c_cond10, objCondic.c_cond11, objCondic.c_cond12,
                                 objCondic.c_cond13, objCondic.c_cond14, objCondic.c_cond15, objCondic.c_cond16, objCondic.c_cond17, objCondic.c_cond18,
                                 objCondic.c_cond19, objCondic.c_cond20, objCondic.c_cond21, objCondic.c_cond22, objCondic.c_cond23, objCondic.c_cond24 };
                // Names are built from the index, so i = 0 binds "c_cond1" and i = 23 binds
                // "c_cond24", matching the @c_condN placeholders in both the INSERT and the
                // UPDATE.
                for (int i = 0; i < prazos.Length; i++) cmd.Parameters.AddWithValue("c_cond" + (i + 1), prazos[i]);
                Conn.Open();
                cmd.ExecuteNonQuery();
                // The affected-row count is not checked, so an update or delete of a missing code
                // still answers "OK".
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
