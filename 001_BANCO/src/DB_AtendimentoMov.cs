/*
 * Reads and writes the item lines of pet attendances, stored in the pet_atendimento_mov table, in
 * a PostgreSQL database through Npgsql. Every method follows the same steps: it passes the
 * caller's connection string to DB_Funcoes.DesmontaConexao, rebuilds Conexao.CONEXAO with
 * Conexao.montaDAO, assigns a new connection to the shared static Conn, runs its SQL, and closes
 * Conn in a finally block. Failures are logged through DB_Funcoes.gravaErro. Write methods then
 * return the exception text instead of "OK", and read methods return null, while a query with no
 * rows yields an empty list. A DateTime that prints as "01/01/0001" (the default value) stands for
 * "no date": it is written as NULL, and the hand-mapped readers turn NULL dates back into it.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using System.Data;
using Npgsql;

namespace BANCO
{
    /// <summary>
    /// Inherits Conexao, but reaches the connection string through the static Conexao.CONEXAO
    /// rather than any instance state, so every method here is static.
    /// </summary>
    public class DB_AtendimentoMov:Conexao
    {
        /// <summary>
        /// Holds the connection of the most recent call. Each method assigns it before opening and
        /// checks its State in finally, so the close acts on whatever connection the field holds at
        /// that moment.
        /// </summary>
        public static NpgsqlConnection Conn
        {
            get;
            set;
        }

        /// <summary>
        /// Inserts one attendance line and, when the line carries a lot number, a matching
        /// ctrl_lote row, both in one transaction. objEst supplies the product name, objAnimal
        /// supplies the owner used as the lot's supplier, and objLote supplies the fabrication and
        /// expiry dates; these three objects are read only in the lot branch. Returns "OK" or the
        /// exception text.
        /// </summary>
        public static string gravaAtendimento(CL_PetAtendimentoMov objPetAtendimentoMov, CL_Est objEst, CL_Animal objAnimal, CL_Lote objLote,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            // Both inserts run on this transaction, so if the lot insert fails, the Rollback in
            // catch also undoes the already executed line insert.
            NpgsqlTransaction t = Conn.BeginTransaction();

            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO pet_atendimento_mov (m_idatendimento,m_data,m_vendedor,m_estcod,m_vcto,m_qtdade,m_unit,m_vlrtot,m_historico,m_lote,m_peso,m_adicional,m_nomeadic) VALUES (@m_idatendimento,@m_data,@m_vendedor,@m_estcod,@m_vcto,@m_qtdade,@m_unit,@m_vlrtot,@m_historico,@m_lote,@m_peso,@m_adicional,@m_nomeadic) returning m_id", Conn, t);
                cmd.Parameters.AddWithValue("m_idatendimento",objPetAtendimentoMov.m_idatendimento);

                // A never-assigned m_data prints as "01/01/0001" and is stored as NULL rather than
                // as year 1.
                if (objPetAtendimentoMov.m_data.ToShortDateString() == "01/01/0001")
                    cmd.Parameters.AddWithValue("m_data", DBNull.Value);
                else
                cmd.Parameters.AddWithValue("m_data",objPetAtendimentoMov.m_data);
               
                cmd.Parameters.AddWithValue("m_vendedor",objPetAtendimentoMov.m_vendedor);
                cmd.Parameters.AddWithValue("m_estcod",objPetAtendimentoMov.m_estcod);

                if (objPetAtendimentoMov.m_vcto.ToShortDateString() == "01/01/0001")
                    cmd.Parameters.AddWithValue("m_vcto", DBNull.Value);
                else
                cmd.Parameters.AddWithValue("m_vcto",objPetAtendimentoMov.m_vcto);
                
                cmd.Parameters.AddWithValue("m_qtdade",objPetAtendimentoMov.m_qtdade);
                cmd.Parameters.AddWithValue("m_unit",objPetAtendimentoMov.m_unit);
                cmd.Parameters.AddWithValue("m_vlrtot",objPetAtendimentoMov.m_vlrtot);
                cmd.Parameters.AddWithValue("m_historico",objPetAtendimentoMov.m_historico);
                cmd.Parameters.AddWithValue("m_lote",objPetAtendimentoMov.m_lote);
                cmd.Parameters.AddWithValue("m_peso",objPetAtendimentoMov.m_peso);
                cmd.Parameters.AddWithValue("m_adicional",objPetAtendimentoMov.m_adicional);
                cmd.Parameters.AddWithValue("m_nomeadic",objPetAtendimentoMov.m_nomeadic);

                    // The m_id produced by "returning m_id" is not read here, so the caller does
                    // not receive the new line's id.
                    cmd.ExecuteScalar();

                // A blank or whitespace-only lot number skips the ctrl_lote insert entirely; only
                // a nonblank value writes a lot row.
                if (objPetAtendimentoMov.m_lote.Trim() != "")
                {
                    cmd = new NpgsqlCommand("INSERT INTO ctrl_lote (l_data,l_estcod,l_nome,l_tipo,l_qtdade,l_fornec,l_vlrunit,l_vlrtot " +
                                            ",l_nrlote,l_fabric,l_validade,l_docum, l_ctrreg) VALUES (@l_data,@l_estcod,@l_nome,@l_tipo,@l_qtdade,@l_fornec,@l_vlrunit,@l_vlrtot,@l_nrlote,@l_fabric,@l_validade" +
                                            ",@l_docum, @l_ctrreg)", Conn, t);
                    cmd.Parameters.AddWithValue("l_data", objPetAtendimentoMov.m_data);
                    cmd.Parameters.AddWithValue("l_estcod",objPetAtendimentoMov.m_estcod);
                    cmd.Parameters.AddWithValue("l_nome",objEst.est_nome);
                    // Every lot row written by this method gets the fixed type 2.
                    cmd.Parameters.AddWithValue("l_tipo",2);
                    cmd.Parameters.AddWithValue("l_qtdade",objPetAtendimentoMov.m_qtdade);
                    cmd.Parameters.AddWithValue("l_fornec", objAnimal.a_propriet);
                    cmd.Parameters.AddWithValue("l_vlrunit",objPetAtendimentoMov.m_unit);
                    cmd.Parameters.AddWithValue("l_vlrtot",objPetAtendimentoMov.m_vlrtot);
                    cmd.Parameters.AddWithValue("l_nrlote",objPetAtendimentoMov.m_lote);
                    // l_docum ties the lot row to the attendance id, the same id stored in
                    // m_idatendimento.
                    cmd.Parameters.AddWithValue("l_docum",objPetAtendimentoMov.m_idatendimento);
                    // Combines lot and attendance id with a dash; for example, lot "A12" on
                    // attendance 57 gives "A12-57".
                    cmd.Parameters.AddWithValue("l_ctrreg", objPetAtendimentoMov.m_lote + "-" + objPetAtendimentoMov.m_idatendimento);

                    // The lot dates follow the same rule as m_data: a default value is sent as
                    // NULL.
                    if (objLote.l_fabric.ToShortDateString() == "01/01/0001")
                        cmd.Parameters.AddWithValue("l_fabric", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("l_fabric",objLote.l_fabric);

                    if (objLote.l_validade.ToShortDateString() == "01/01/0001")
                        cmd.Parameters.AddWithValue("l_validade", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("l_validade",objLote.l_validade);

                    cmd.ExecuteScalar();
                }
               
                // Commit is reached only after the line insert and, when present, the lot insert
                // both succeed.
                t.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Logging happens before Rollback, so the error is recorded even if the rollback
                // itself throws.
                t.Rollback();
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Returns every line of every attendance of pet idAnimal, ordered by m_id. The query joins
        /// the product, fiscal class, group and unit tables and selects all columns, and each row
        /// is built by the CL_PetAtendimentoMov constructor that takes the reader. With tipo "P",
        /// only lines with a positive m_peso are kept; any other tipo applies no extra filter.
        /// </summary>
        public static List<CL_PetAtendimentoMov> buscaMovAtendimentoAnimal(int idAnimal,string tipo,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            List<CL_PetAtendimentoMov> lst = new List<CL_PetAtendimentoMov>();
            string sql = "SELECT * FROM pet_atendimento_mov LEFT JOIN pet_atendimento ON m_idatendimento=a_id LEFT JOIN est on est_cod=m_estcod " +
                                      "LEFT JOIN clasite ON est_cfisc=cf_codigo LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup LEFT JOIN unmedida ON est_unid=u_unid WHERE a_idpet=@id";

            if (tipo == "P")
            {
                // m_peso > 0 excludes both zero and NULL weights, since a NULL comparison is not
                // true.
                sql += " AND m_peso > 0";
            }

            sql += " ORDER BY m_id";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("id",idAnimal);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // When there are no rows, a new empty list is returned, which is the same result
                // as the still-empty lst.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lst.Add(new CL_PetAtendimentoMov(dr));
                    }
                    return lst;
                }
                return new List<CL_PetAtendimentoMov>();
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // A null result means the query failed, while an empty list means no rows, so
                // callers must handle the two cases separately.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Lists pet codigo's attendances with their lines, ordered by attendance date. The query
        /// starts from pet_atendimento with left joins, so an attendance without lines still yields
        /// one row whose m_ columns are NULL and are mapped to 0, an empty string or the default
        /// date. A default Datai means no lower date bound; otherwise only attendances with a_data
        /// &gt;= Datai are returned.
        /// </summary>
        public static List<CL_PetAtendimentoMov> buscaMovAnimal(int codigo, DateTime Datai,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            List<CL_PetAtendimentoMov> lstNormal = new List<CL_PetAtendimentoMov>();
            string sql = "SELECT m_id, m_idatendimento,m_Data,m_estcod,m_qtdade,m_unit,m_vlrtot,m_historico,a_idpet,a_codigo,a_nome,a_propriet, a_tipo, p_nome,est_nome,p_celul,p_fone,m_vcto " +
                            "FROM pet_atendimento LEFT JOIN animais ON a_codigo = a_idpet LEFT JOIN pet_atendimento_mov ON a_id = m_idatendimento " +
                            "LEFT JOIN particip ON p_cod = a_propriet LEFT JOIN est ON est_cod=m_estcod WHERE a_idpet = @codigo ";
            if (Datai.ToShortDateString() != "01/01/0001")
                sql += " AND a_data >= @Datai ";

            sql += "ORDER BY a_data";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("codigo", codigo);
            // Datai is bound even when the date filter is not appended, which leaves it as an
            // unused parameter.
            cmd.Parameters.AddWithValue("Datai", Datai);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        CL_PetAtendimentoMov lst = new CL_PetAtendimentoMov();

                        // A NULL m_id comes from an attendance with no lines and becomes 0.
                        lst.m_id = dr["m_id"] is DBNull ? 0 : Convert.ToInt32(dr["m_id"]);
                        lst.m_tipo = dr["a_tipo"].ToString().Trim();
                        lst.m_data = dr["m_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_data"]);
                        lst.m_estcod = dr["m_estcod"].ToString().Trim();
                        lst.m_idatendimento = dr["m_idatendimento"] is DBNull ? 0 : Convert.ToInt32(dr["m_idatendimento"]);
                        // The product code "VAR" is shown as "CONSULTA" instead of the joined
                        // product name.
                        if (lst.m_estcod.Trim() != "VAR")
                            lst.est_nome = dr["est_nome"].ToString().Trim();
                        else
                            lst.est_nome = "CONSULTA";
                        lst.m_historico = dr["m_historico"].ToString().Trim();
                        lst.m_animal = dr["a_nome"].ToString().Trim();
                        lst.m_idanimal = dr["a_idpet"] is DBNull ? 0 : Convert.ToInt32(dr["a_idpet"]);
                        lst.m_nomeprop = dr["p_nome"].ToString().Trim();
                        lst.m_qtdade = dr["m_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["m_qtdade"]);
                        lst.m_unit = dr["m_unit"] is DBNull ? 0 : Convert.ToDouble(dr["m_unit"]);
                        lst.m_vlrtot = dr["m_vlrtot"] is DBNull ? 0 : Convert.ToDouble(dr["m_vlrtot"]);
                        // The owner's mobile number is preferred, and the landline is used only
                        // when the mobile is blank after trimming.
                        if (dr["p_celul"].ToString().Trim() != "")
                            lst.m_foneprop = dr["p_celul"].ToString().Trim();
                        else
                            lst.m_foneprop = dr["p_fone"].ToString().Trim();
                        lst.m_vcto = dr["m_vcto"] is DBNull ? Convert.ToDateTime("01/01/0001"): Convert.ToDateTime(dr["m_vcto"]);

                        lstNormal.Add(lst);
                    }
                    return lstNormal;
                }
                return new List<CL_PetAtendimentoMov>();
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
        /// Returns attendance lines whose due date m_vcto falls between datai and dataf, with the
        /// latest due date first, and with the category name stored in m_tipo. A codanimal of 0
        /// covers all pets; any other value restricts the lines to that pet.
        /// </summary>
        public static List<CL_PetAtendimentoMov> buscaVctoVacinas(DateTime datai, DateTime dataf, int codanimal,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            List<CL_PetAtendimentoMov> lstNormal = new List<CL_PetAtendimentoMov>();
            // DISTINCT ON keeps the first row in the inner ORDER BY for each distinct pet, product
            // and date triple. Because m_data is part of that key, the result is one row per
            // triple. For example, two lines of the same product for pet 5 on the same day
            // collapse into one.
            string sql = "SELECT * FROM(SELECT DISTINCT ON(a_idpet, m_estcod, m_data) " +
                                       "m_data, a_idpet, a_nome, m_estcod, a_propriet, p_nome, p_celul, p_fone, est_reccpa, est_nome, m_historico, m_vcto,c_nome " +
                                       "FROM pet_atendimento_mov LEFT JOIN est ON m_estcod = est_cod LEFT JOIN pet_atendimento ON m_idatendimento = a_id " +
                                       "LEFT JOIN animais ON a_idpet = a_codigo LEFT JOIN categoria on est_categoria = c_id LEFT JOIN particip ON a_propriet = p_cod ";
            if (codanimal != 0)
            {
                sql += "WHERE a_idpet=@codanimal "; 
            }
            sql += "ORDER BY a_idpet, m_estcod, m_data DESC ";
            sql += ") AS ultimos ";
            sql += "WHERE m_vcto ";
            // BETWEEN includes both bounds, and rows with a NULL m_vcto never match, so lines
            // without a due date are left out.
            sql += "BETWEEN @datai AND @dataf ";
            sql += "ORDER BY m_vcto DESC";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("datai", datai);
            cmd.Parameters.AddWithValue("dataf", dataf);
            // codanimal is bound even when it is 0 and the WHERE clause was not added.
            cmd.Parameters.AddWithValue("codanimal", codanimal);

            try
            {
                Conn.Open();
            	NpgsqlDataReader dr = cmd.ExecuteReader();

	            if (dr.HasRows)
            	{
	                while (dr.Read())
            	    {
                        CL_PetAtendimentoMov lst = new CL_PetAtendimentoMov();

                        lst.m_data = dr["m_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_data"]);
                        lst.m_estcod = dr["m_estcod"].ToString();
                        // Only the "VAR" check trims the code. Unlike buscaMovAnimal, the other
                        // string values are stored untrimmed.
                        if (lst.m_estcod.Trim() != "VAR")
                            lst.est_nome = dr["est_nome"].ToString();
                        else
                            lst.est_nome = "CONSULTA";
                        lst.m_historico = dr["m_historico"].ToString();
                        lst.m_animal = dr["a_nome"].ToString();
                        lst.m_idanimal = dr["a_idpet"] is DBNull ? 0 : Convert.ToInt32(dr["a_idpet"]);
                        lst.m_nomeprop = dr["p_nome"].ToString();
                        if (dr["p_celul"].ToString() != "")
                            lst.m_foneprop = dr["p_celul"].ToString();
                        else
                            lst.m_foneprop = dr["p_fone"].ToString();
                        lst.m_vcto = dr["m_vcto"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_vcto"]);
                        lst.m_tipo = dr["c_nome"].ToString();

                        lstNormal.Add(lst);
        	        }
                    dr.Close();
	                return lstNormal;
            	}
	            return new List<CL_PetAtendimentoMov>();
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
        /// Deletes one attendance line by m_id, with no transaction. Any ctrl_lote row that
        /// gravaAtendimento wrote for that line is left in place. Returns "OK" even when no row
        /// matched, because the affected count is not checked.
        /// </summary>
        public static string excluiMovimento(int mid, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM pet_atendimento_mov WHERE m_id=@mid", Conn);
                cmd.Parameters.AddWithValue("mid",mid);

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
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Returns the lines of attendance id, ordered by m_id and mapped by hand the same way as
        /// in buscaVctoVacinas. Quantity and unit price are also filled in here.
        /// </summary>
        public static List<CL_PetAtendimentoMov> buscaMovAtendimento(int id, string tipoItem, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            List<CL_PetAtendimentoMov> lstNormal = new List<CL_PetAtendimentoMov>();
            string sql = "SELECT m_data, a_idpet, a_nome, m_estcod, a.a_propriet, p_nome, p_celul, p_fone, est_reccpa, est_nome, m_historico, m_vcto,a.a_codigo, " +
                         "m_qtdade, m_unit FROM pet_atendimento_mov LEFT JOIN est on est_cod=m_estcod LEFT JOIN pet_atendimento on a_id=m_idatendimento " +
                         "LEFT JOIN animais AS a ON a_codigo=a_idpet LEFT JOIN particip ON p_cod=a.a_propriet LEFT JOIN clasite ON est_cfisc=cf_codigo " +
                         "LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup LEFT JOIN unmedida ON est_unid=u_unid " +
                         "WHERE m_idatendimento=@id ";

            // tipoItem "1" keeps lines whose product has a NULL or empty est_codser, "5" keeps
            // lines whose product has a non-empty one, and any other value keeps all lines.
            if (tipoItem == "1")
                sql += " AND (est_codser IS NULL OR est_codser = '')";
            else if (tipoItem == "5")
                sql += " AND est_codser IS NOT NULL AND est_codser <> ''";

            sql += " ORDER BY m_id";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("id", id);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        CL_PetAtendimentoMov lst = new CL_PetAtendimentoMov();

                        lst.m_data = dr["m_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_data"]);
                        lst.m_estcod = dr["m_estcod"].ToString();
                        if (lst.m_estcod.Trim() != "VAR")
                            lst.est_nome = dr["est_nome"].ToString();
                        else
                            lst.est_nome = "CONSULTA";
                        lst.m_historico = dr["m_historico"].ToString();
                        lst.m_animal = dr["a_nome"].ToString();
                        lst.m_idanimal = dr["a_idpet"] is DBNull ? 0 : Convert.ToInt32(dr["a_idpet"]);
                        lst.m_nomeprop = dr["p_nome"].ToString();
                        // Quantity and unit price are converted directly, without the DBNull check
                        // that the date and id columns get.
                        lst.m_qtdade = Convert.ToDouble(dr["m_qtdade"]);
                        lst.m_unit = Convert.ToDouble(dr["m_unit"]);
                        if (dr["p_celul"].ToString() != "")
                            lst.m_foneprop = dr["p_celul"].ToString();
                        else
                            lst.m_foneprop = dr["p_fone"].ToString();
                        lst.m_vcto = dr["m_vcto"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_vcto"]);

                        lstNormal.Add(lst);
                    }
                    dr.Close();
                    return lstNormal;
                }
                return new List<CL_PetAtendimentoMov>();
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
    }
}
