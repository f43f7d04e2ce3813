/*
 * Reads and writes esttec rows, each holding the tec_* fields of CL_Esttec for one product
 * identified by tec_cod, tec_ngrupo and tec_nsgrup. Lookup and delete find rows by that three-part
 * key, while the update finds its row by tec_id and can change the key columns themselves. Inside
 * its try, each method passes con to DB_Funcoes.DesmontaConexao, rebuilds CONEXAO with montaDAO,
 * puts a new connection in the shared static Conn, opens it only once the command is built, and
 * closes it in finally. Failures are logged through gravaErro: buscaEsttec then returns null, and
 * the writers return the exception text instead of "OK".
 */
using System;
using System.Data;
using Npgsql;
using CLASSE;
using System.Windows.Forms;


namespace BANCO
{
    public class DB_Esttec : Conexao
    {
        /// <summary>
        /// Replaced by every call, so it refers only to the connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Finds a row by the three key parts, matching est_cod as text and the two group numbers
        /// as integers. If several rows share the key, only the first one read is returned, and
        /// with no ORDER BY which row comes first is not fixed. Returns null when nothing matches
        /// or the query fails.
        /// </summary>
        public static CL_Esttec buscaEsttec(String est_cod, int est_ngrupo, int est_nsgrup, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = Conexao.montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                NpgsqlCommand comando = new NpgsqlCommand("SELECT * FROM esttec WHERE tec_cod=@est_cod AND tec_ngrupo=@est_ngrupo AND tec_nsgrup=@est_nsgrup", Conn);
                comando.Parameters.AddWithValue("est_cod", est_cod);
                comando.Parameters.AddWithValue("est_ngrupo", est_ngrupo);
                comando.Parameters.AddWithValue("est_nsgrup", est_nsgrup);
                
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                        return new CL_Esttec(dr);
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Inserts all thirty tec_* fields of objEsttec. tec_id is not in the column list, so the
        /// database supplies it from the column default. Nothing checks for an existing row with
        /// the same three-part key, so calling this twice with one key adds a second row unless the
        /// table itself rejects it.
        /// </summary>
        public static string cadEsttec(CL_Esttec objEsttec, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = Conexao.montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                NpgsqlCommand comando = new NpgsqlCommand("INSERT INTO esttec " +
                                                          "(tec_cod,tec_ngrupo,tec_nsgrup,tec_nome,tec_nrec,tec_artig,tec_nota,tec_cultur,tec_diag,tec_dosag,tec_carenc,tec_epoca,tec_equip,tec_fitoto,tec_toxici,tec_obs1,tec_obs2,tec_obs3,tec_ativo,tec_epoca2,tec_ncomer,tec_niativ,tec_formu,tec_concen,tec_undcom,tec_unsiga,tec_musiga,tec_mapa,tec_undmul,tec_diviso) " +
                                                          "VALUES " +
                                                          "(@tec_cod, @tec_ngrupo, @tec_nsgrup, @tec_nome, @tec_nrec, @tec_artig, @tec_nota, @tec_cultur, @tec_diag, @tec_dosag, @tec_carenc, @tec_epoca, @tec_equip, @tec_fitoto, @tec_toxici, @tec_obs1, @tec_obs2, @tec_obs3, @tec_ativo, @tec_epoca2, @tec_ncomer, @tec_niativ, @tec_formu, @tec_concen, @tec_undcom, @tec_unsiga, @tec_musiga, @tec_mapa, @tec_undmul, @tec_diviso)", Conn);

                // Parameters are matched to the SQL by name, so their order here need not follow
                // the column list. Every @name in the statement needs an entry here, or executing
                // the command fails.
                comando.Parameters.AddWithValue("tec_cod", objEsttec.tec_cod);
                comando.Parameters.AddWithValue("tec_ngrupo", objEsttec.tec_ngrupo);
                comando.Parameters.AddWithValue("tec_nsgrup", objEsttec.tec_nsgrup);
                comando.Parameters.AddWithValue("tec_nome", objEsttec.tec_nome);
                comando.Parameters.AddWithValue("tec_nrec", objEsttec.tec_nrec);
                comando.Parameters.AddWithValue("tec_artig", objEsttec.tec_artig);
                comando.Parameters.AddWithValue("tec_nota", objEsttec.tec_nota);
                comando.Parameters.AddWithValue("tec_cultur", objEsttec.tec_cultur);
                comando.Parameters.AddWithValue("tec_diag", objEsttec.tec_diag);
                comando.Parameters.AddWithValue("tec_dosag", objEsttec.tec_dosag);
                comando.Parameters.AddWithValue("tec_carenc", objEsttec.tec_carenc);
                comando.Parameters.AddWithValue("tec_epoca", objEsttec.tec_epoca);
                comando.Parameters.AddWithValue("tec_equip", objEsttec.tec_equip);
                comando.Parameters.AddWithValue("tec_fitoto", objEsttec.tec_fitoto);
                comando.Parameters.AddWithValue("tec_toxici", objEsttec.tec_toxici);
                comando.Parameters.AddWithValue("tec_obs1", objEsttec.tec_obs1);
                comando.Parameters.AddWithValue("tec_obs2", objEsttec.tec_obs2);
                comando.Parameters.AddWithValue("tec_obs3", objEsttec.tec_obs3);
                comando.Parameters.AddWithValue("tec_ativo", objEsttec.tec_ativo);
                comando.Parameters.AddWithValue("tec_epoca2", objEsttec.tec_epoca2);
                comando.Parameters.AddWithValue("tec_ncomer", objEsttec.tec_ncomer);
                comando.Parameters.AddWithValue("tec_niativ", objEsttec.tec_niativ);
                comando.Parameters.AddWithValue("tec_formu", objEsttec.tec_formu);
                comando.Parameters.AddWithValue("tec_concen", objEsttec.tec_concen);
                comando.Parameters.AddWithValue("tec_undcom", objEsttec.tec_undcom);
                comando.Parameters.AddWithValue("tec_unsiga", objEsttec.tec_unsiga);
                comando.Parameters.AddWithValue("tec_musiga", objEsttec.tec_musiga);
                comando.Parameters.AddWithValue("tec_mapa", objEsttec.tec_mapa);
                comando.Parameters.AddWithValue("tec_undmul", objEsttec.tec_undmul);
                comando.Parameters.AddWithValue("tec_diviso", objEsttec.tec_diviso);
                
                // The connection is opened only after the command and its parameters are ready, so
                // it stays open just for the execute.
                Conn.Open();
                comando.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Overwrites every tec_* column, including the three key columns, of the row whose tec_id
        /// equals objEsttec.tec_id. objEsttec must therefore carry the tec_id obtained from a
        /// previous read. A field left at its default in objEsttec replaces the stored value rather
        /// than being skipped. An unmatched tec_id changes nothing and still returns "OK".
        /// </summary>
        public static string alteraEsttec(CL_Esttec objEsttec, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = Conexao.montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                NpgsqlCommand comando = new NpgsqlCommand("UPDATE esttec SET tec_cod=@tec_cod, tec_ngrupo=@tec_ngrupo, tec_nsgrup=@tec_nsgrup, tec_nome=@tec_nome, tec_nrec=@tec_nrec, tec_artig=@tec_artig, tec_nota=@tec_nota, tec_cultur=@tec_cultur, tec_diag=@tec_diag, tec_dosag=@tec_dosag, tec_carenc=@tec_carenc, tec_epoca=@tec_epoca, tec_equip=@tec_equip, tec_fitoto=@tec_fitoto, tec_toxici=@tec_toxici, tec_obs1=@tec_obs1, tec_obs2=@tec_obs2, tec_obs3=@tec_obs3, tec_ativo=@tec_ativo, tec_epoca2=@tec_epoca2, tec_ncomer=@tec_ncomer, tec_niativ=@tec_niativ, tec_formu=@tec_formu, tec_concen=@tec_concen, tec_undcom=@tec_undcom, tec_unsiga=@tec_unsiga, tec_musiga=@tec_musiga, tec_mapa=@tec_mapa, tec_undmul=@tec_undmul, tec_diviso=@tec_diviso " +
                                                          "WHERE tec_id=@tec_id", Conn);

                // tec_id only selects the row and is not in the SET list, so it never changes.
                comando.Parameters.AddWithValue("tec_id", objEsttec.tec_id);
                comando.Parameters.AddWithValue("tec_cod", objEsttec.tec_cod);
                comando.Parameters.AddWithValue("tec_ngrupo", objEsttec.tec_ngrupo);
                comando.Parameters.AddWithValue("tec_nsgrup", objEsttec.tec_nsgrup);
                comando.Parameters.AddWithValue("tec_nome", objEsttec.tec_nome);
                comando.Parameters.AddWithValue("tec_nrec", objEsttec.tec_nrec);
                comando.Parameters.AddWithValue("tec_artig", objEsttec.tec_artig);
                comando.Parameters.AddWithValue("tec_nota", objEsttec.tec_nota);
                comando.Parameters.AddWithValue("tec_cultur", objEsttec.tec_cultur);
                comando.Parameters.AddWithValue("tec_diag", objEsttec.tec_diag);
                comando.Parameters.AddWithValue("tec_dosag", objEsttec.tec_dosag);
                comando.Parameters.AddWithValue("tec_carenc", objEsttec.tec_carenc);
                comando.Parameters.AddWithValue("tec_epoca", objEsttec.tec_epoca);
                comando.Parameters.AddWithValue("tec_equip", objEsttec.tec_equip);
                comando.Parameters.AddWithValue("tec_fitoto", objEsttec.tec_fitoto);
                comando.Parameters.AddWithValue("tec_toxici", objEsttec.tec_toxici);
                comando.Parameters.AddWithValue("tec_obs1", objEsttec.tec_obs1);
                comando.Parameters.AddWithValue("tec_obs2", objEsttec.tec_obs2);
                comando.Parameters.AddWithValue("tec_obs3", objEsttec.tec_obs3);
                comando.Parameters.AddWithValue("tec_ativo", objEsttec.tec_ativo);
                comando.Parameters.AddWithValue("tec_epoca2", objEsttec.tec_epoca2);
                comando.Parameters.AddWithValue("tec_ncomer", objEsttec.tec_ncomer);
                comando.Parameters.AddWithValue("tec_niativ", objEsttec.tec_niativ);
                comando.Parameters.AddWithValue("tec_formu", objEsttec.tec_formu);
                comando.Parameters.AddWithValue("tec_concen", objEsttec.tec_concen);
                comando.Parameters.AddWithValue("tec_undcom", objEsttec.tec_undcom);
                comando.Parameters.AddWithValue("tec_unsiga", objEsttec.tec_unsiga);
                comando.Parameters.AddWithValue("tec_musiga", objEsttec.tec_musiga);
                comando.Parameters.AddWithValue("tec_mapa", objEsttec.tec_mapa);
                comando.Parameters.AddWithValue("tec_undmul", objEsttec.tec_undmul);
                comando.Parameters.AddWithValue("tec_diviso", objEsttec.tec_diviso);
                
                Conn.Open();
                comando.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Deletes by the three-part key, not by tec_id, so every row sharing tec_cod, tec_ngrupo
        /// and tec_nsgrup is removed. The other fields of objEsttec are ignored. Returns "OK" even
        /// when no row matched.
        /// </summary>
        public static string excluiEsttec(CL_Esttec objEsttec, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = Conexao.montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                NpgsqlCommand comando = new NpgsqlCommand("DELETE FROM esttec WHERE tec_cod=@est_cod AND tec_ngrupo=@est_ngrupo AND tec_nsgrup=@est_nsgrup", Conn);
                // The parameters keep the est_* names used in the SQL but take their values from
                // the tec_* fields.
                comando.Parameters.AddWithValue("est_cod", objEsttec.tec_cod);
                comando.Parameters.AddWithValue("est_ngrupo", objEsttec.tec_ngrupo);
                comando.Parameters.AddWithValue("est_nsgrup", objEsttec.tec_nsgrup);

                Conn.Open();
                comando.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if(Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
    }
}
