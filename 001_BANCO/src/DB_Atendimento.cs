/*
 * Reads and writes rows of the pet_atendimento table in PostgreSQL through Npgsql and maps them to
 * CL_PetAtendimento objects. Every method follows the same path: it rebuilds the shared static
 * Conexao.CONEXAO from the passed string, creates a fresh connection in the static Conn, runs one
 * command, and closes Conn in finally. Because Conn and CONEXAO are static, each call replaces
 * whatever the previous call left there. Failures are logged through DB_Funcoes.gravaErro and
 * turned into a return value rather than rethrown: 0, null, or the exception text.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;

namespace BANCO
{
    public class DB_Atendimento : Conexao
    {
        /// <summary>
        /// Shared by all calls of this class and reassigned at the start of each method, so it only
        /// ever refers to the connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Predicts the next a_id as the highest existing a_id plus one, for example 58 when the
        /// last row has 57. It returns 1 when the table is empty and 0 when the read or the query
        /// fails, so 0 is never a valid next code.
        /// </summary>
        public static int buscaCodigo(string con)
        {
            // The connection string is rebuilt into Conexao.CONEXAO before the connection is
            // created, and the same three steps open every method here.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT a_id FROM pet_atendimento ORDER BY a_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        int ultimoCodigo;
                        ultimoCodigo = Convert.ToInt32(dr["a_id"]) + 1;
                        return ultimoCodigo;
                    }
                    else
                    {
                        // HasRows was true but Read found nothing, which is treated the same as a
                        // failure.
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Lists the appointments of one pet, ordered by a_data, with pet, owner and seller names
        /// filled in from the joined tables. An empty ctipo applies no type filter, "P" matches
        /// types C and P, and any other value must equal a_tipo. Returns an empty list when nothing
        /// matches and null on error.
        /// </summary>
        public List<CL_PetAtendimento> listarAtendimentos(int codigoPet, string ctipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql;

            // The LEFT JOIN on pet_atendimento_mov yields one row per matching movement, so an
            // appointment with several movements appears several times in the list.
            sql = "SELECT an.a_nome,p_nome,u_nome,an.a_codigo,a_id,a_idpet,p_cod,u_codigo,a_tipo,a_data,a_vendedor, a_reconsulta,a_encerra,a_finalizado,a_titulo,a_tipoatend,m_vcto,m_estcod,est_nome "
                  + "FROM pet_atendimento LEFT JOIN pet_atendimento_mov ON m_idatendimento = a_id "
                  + "LEFT JOIN est ON est_cod = m_estcod "
                  + "LEFT JOIN animais as an ON an.a_codigo=a_idpet "
                  + "LEFT JOIN dalbetor ON a_vendedor = u_codigo "
                  + "LEFT JOIN particip ON p_cod = a_propriet Where a_id>=0" + " and a_codigo=@a_codigo ";
            if (ctipo != "")
            {
                if (ctipo == "P")
                {
                    // Type "P" also brings in type "C" rows, so asking for "P" returns both kinds.
                    sql = sql + "and (a_tipo='C' or a_tipo='P') ";
                }
                else
                {
                    sql = sql + "and a_tipo=@a_tipo";
                }

            }
            sql = sql + " ORDER BY a_data";
            List<CL_PetAtendimento> listarAtendimento = new List<CL_PetAtendimento>();

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);


            cmd.Parameters.AddWithValue("a_codigo", codigoPet);
            cmd.Parameters.AddWithValue("a_tipo", ctipo);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The constructor reads the base columns from the current row, and the
                        // lines below add the values that come only from the joined tables.
                        CL_PetAtendimento pet = new CL_PetAtendimento(dr);

                        pet.a_nomepet = dr["a_nome"].ToString().Trim();
                        pet.a_tutor = dr["p_nome"].ToString().Trim();
                        pet.a_nomevend = dr["u_nome"].ToString().Trim();
                        // A missing m_vcto becomes the default date 01/01/0001, which elsewhere in
                        // this class stands for "no date".
                        pet.a_vcto = (dr["m_vcto"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_vcto"]));
                        // Example: pet "Rex" and owner "Ana" give "Rex / Ana".
                        pet.a_pettutor = pet.a_nomepet.Trim() + " / " + pet.a_tutor.Trim();
                        // Only type "C" is labelled "Consulta", and every other code, including
                        // "P", is labelled "Atendimento".
                        if (pet.a_tipo == "C")
                        {
                            pet.a_tiponome = "Consulta";
                        }
                        else
                        {
                            pet.a_tiponome = "Atendimento";
                        }
                        listarAtendimento.Add(pet);


                    }
                    dr.Close();
                    return listarAtendimento;
                }
                else
                {
                    return listarAtendimento;
                }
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
        }

        /// <summary>
        /// Lists appointments by closing state, optionally limited to one owner, and builds the SQL
        /// from the filter arguments before binding parameters. "ENCERRA" keeps closed but
        /// unfinalized rows, "TODAS" applies only the date range, and any other tipo keeps rows
        /// that are still open. Returns an empty list when nothing matches and null on error.
        /// </summary>
        public List<CL_PetAtendimento> listar(DateTime dataI, DateTime dataF, int p_codcli, string tipo, string ordem, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sqlL;

            sqlL = "SELECT * FROM pet_atendimento LEFT JOIN animais on a_codigo=a_idpet LEFT JOIN particip ON p_cod = a_propriet Where a_id>=0";
            if (tipo == "ENCERRA")
            {
                sqlL = sqlL + " AND a_encerra IS NOT NULL AND a_finalizado='N'";
                // A date whose short form reads 01/01/0001, the default DateTime value, means "no
                // bound", so that side of the range is left open. The comparison uses DATE() so
                // the time of closing is ignored.
                if (dataI.ToShortDateString() != "01/01/0001") { sqlL = sqlL + " AND DATE(a_encerra)>=@dataI"; }
                if (dataF.ToShortDateString() != "01/01/0001") { sqlL = sqlL + " AND DATE(a_encerra)<=@dataF"; }
            }
            else if (tipo == "TODAS")
            {
                if (dataI.ToShortDateString() != "01/01/0001") { sqlL = sqlL + " AND DATE(a_encerra)>=@dataI"; }
                if (dataF.ToShortDateString() != "01/01/0001") { sqlL = sqlL + " AND DATE(a_encerra)<=@dataF"; }
            }
            else
            {
                // The date range is not applied to open rows, since they have no a_encerra to
                // compare.
                sqlL = sqlL + " AND a_encerra IS NULL";
            }
            // An owner code of zero or below means all owners.
            if(p_codcli > 0)
            {
                sqlL = sqlL + " AND a_propriet=@p_codcli";
            }

            // "DATA" sorts newest first, and any other value sorts by a_id ascending.
            if (ordem == "DATA")
            {
                sqlL = sqlL + " ORDER BY a_data DESC";
            }
            else
            {
                sqlL = sqlL + " ORDER BY a_id";
            }
                 
            List<CL_PetAtendimento> listartodasatendas = new List<CL_PetAtendimento>();

            NpgsqlCommand cmdp = new NpgsqlCommand(sqlL, Conn);


            cmdp.Parameters.AddWithValue("dataI", dataI);
            cmdp.Parameters.AddWithValue("dataF", dataF);
            cmdp.Parameters.AddWithValue("p_codcli", p_codcli);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmdp.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Unlike listarAtendimentos, no seller name or due date is filled here,
                        // because the query joins only the animal and owner tables.
                        CL_PetAtendimento pet = new CL_PetAtendimento(dr);

                        pet.a_nomepet = dr["a_nome"].ToString().Trim();
                        pet.a_tutor = dr["p_nome"].ToString().Trim();
                        pet.a_pettutor = pet.a_nomepet.Trim() + " / " + pet.a_tutor.Trim();
                        if (pet.a_tipo == "C")
                        {
                            pet.a_tiponome = "Consulta";
                        }
                        else
                        {
                            pet.a_tiponome = "Atendimento";
                        }
                        listartodasatendas.Add(pet);


                    }
                    dr.Close();
                    return listartodasatendas;
                }
                else
                {
                    return listartodasatendas;
                }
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
        }

        /// <summary>
        /// Marks an appointment as closed by stamping a_encerra with the current local time. It
        /// returns "OK" whenever the UPDATE runs without an exception, including when no row has
        /// that a_id, and returns the full exception text on error.
        /// </summary>
        public static String FinalizaAtendimento(int aid, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE pet_atendimento SET a_encerra=@a_encerra "
                                                    + "where a_id=@aid",  Conn);

                cmd.Parameters.AddWithValue("aid", aid);
                cmd.Parameters.AddWithValue("a_encerra", DateTime.Now);
               
                // ExecuteScalar is used only to run the UPDATE, and its result is discarded.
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Loads one appointment by a_id, reading the columns of pet_atendimento alone with no
        /// joined names. It returns null both when the row does not exist and when the query fails,
        /// so a caller cannot tell these two cases apart.
        /// </summary>
        public static CL_PetAtendimento buscaAtendimento(int lcto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);


            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * "
                                                + "FROM pet_atendimento "
                                                + "WHERE a_id=@lcto" , Conn);

            cmd.Parameters.AddWithValue("lcto", lcto);


            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return (new CL_PetAtendimento(dr));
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
        }

        /// <summary>
        /// Inserts a new appointment and reads back the a_id the database assigned through
        /// RETURNING. On success it returns "OK" followed by that id, for example "OK58" for id 58.
        /// On failure it returns either a fixed message or the exception text, none of which starts
        /// with "OK".
        /// </summary>
        public static string gravaAtendimento(CL_PetAtendimento objPetAtendimento, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();
               

                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO pet_atendimento " +
                                            "(a_idpet, a_data, a_vendedor, a_reconsulta, a_tipo, a_encerra, a_finalizado, a_titulo, a_tipoatend) " +
                                            "VALUES " +
                                            "(@a_idpet, @a_data, @a_vendedor, @a_reconsulta, @a_tipo, @a_encerra, @a_finalizado, @a_titulo, @a_tipoatend) "
                                            + "RETURNING a_id", Conn);
                // A zero pet or seller code is stored as NULL rather than as 0.
                if(objPetAtendimento.a_idpet == 0)
                {
                    cmd.Parameters.AddWithValue("a_idpet",  DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("a_idpet", objPetAtendimento.a_idpet);
                }
                // A date whose short form reads 01/01/0001 is taken as unset and stored as NULL.
                // The same rule applies to a_reconsulta and a_encerra.
                if (objPetAtendimento.a_data.ToShortDateString() == "01/01/0001")
                {
                    cmd.Parameters.AddWithValue("a_data", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("a_data", objPetAtendimento.a_data);
                }
                if (objPetAtendimento.a_vendedor == 0)
                {
                    cmd.Parameters.AddWithValue("a_vendedor", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("a_vendedor", objPetAtendimento.a_vendedor);
                }
                if (objPetAtendimento.a_reconsulta.ToShortDateString() == "01/01/0001")
                {
                    cmd.Parameters.AddWithValue("a_reconsulta", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("a_reconsulta", objPetAtendimento.a_reconsulta);
                }
                cmd.Parameters.AddWithValue("a_tipo", objPetAtendimento.a_tipo);
                if (objPetAtendimento.a_encerra.ToShortDateString() == "01/01/0001")
                {
                    cmd.Parameters.AddWithValue("a_encerra", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("a_encerra", objPetAtendimento.a_encerra);
                }
                // New rows always start as not finalized, whatever the object holds.
                cmd.Parameters.AddWithValue("a_finalizado", "N");
                cmd.Parameters.AddWithValue("a_titulo", objPetAtendimento.a_titulo);
                cmd.Parameters.AddWithValue("a_tipoatend", objPetAtendimento.a_tipoatend);
                
                // ExecuteReader is used instead of a non-query because the RETURNING clause sends
                // back the new a_id as a result row.
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        string retorno = "OK";
                        Int32 codigo = Convert.ToInt32(dr["a_id"]);
                        return retorno + codigo.ToString().Trim();
                    }
                    else
                    {
                        return "Erro ao identificar o próximo código";
                    }
                }
                else
                {
                    return "Erro ao identificar o próximo código";
                }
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
        }
    }




}
