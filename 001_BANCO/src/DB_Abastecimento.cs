/*
 * Stores and lists rows of the abastecimentos table in PostgreSQL. Each method passes con to
 * DB_Funcoes.DesmontaConexao, then builds CONEXAO with montaDAO from the static fields inherited
 * from Conexao, and opens a new connection in the static Conn that finally closes. Exceptions
 * raised inside the try blocks go to DB_Funcoes.gravaErro and reach the caller as returned text or
 * a null list.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_Abastecimento : Conexao
    {
        /// <summary>
        /// A new connection replaces it on every call, and finally closes whichever one it holds at
        /// that point.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns "OK - " and the id from RETURNING, for example "OK - 57" when the new row gets
        /// id 57, or the exception text on failure, so callers must test for the "OK" prefix.
        /// </summary>
        public static string gravaAbastecimento(CL_Abastecimento objAbastecimento, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            // montaDAO builds the string from the static fields, so it has to run after
            // DesmontaConexao.
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comand = new NpgsqlCommand("INSERT INTO abastecimentos (a_bico, a_data, a_dataconc, a_endereco, a_idabast, a_litros, a_valor, a_total," +
                "a_encerrai, a_encerraf, a_estcod, a_nota, a_serie, a_datanf)" +
                                       " VALUES (@a_bico, @a_data, @a_dataconc, @a_endereco, @a_idabast, @a_litros, @a_valor, @a_total," +
                                       "@a_encerrai, @a_encerraf, @a_estcod, @a_nota, @a_serie, @a_datanf) RETURNING a_id", Conn);
                comand.Parameters.AddWithValue("a_bico", objAbastecimento.a_bico);
                comand.Parameters.AddWithValue("a_data", objAbastecimento.a_data);
                comand.Parameters.AddWithValue("a_dataconc", objAbastecimento.a_dataconc);
                comand.Parameters.AddWithValue("a_endereco", objAbastecimento.a_endereco);
                comand.Parameters.AddWithValue("a_idabast", objAbastecimento.a_idabast);
                comand.Parameters.AddWithValue("a_litros", objAbastecimento.a_litros);
                comand.Parameters.AddWithValue("a_valor", objAbastecimento.a_valor);
                comand.Parameters.AddWithValue("a_total", objAbastecimento.a_total);
                comand.Parameters.AddWithValue("a_encerrai", objAbastecimento.a_encerrai);
                comand.Parameters.AddWithValue("a_encerraf", objAbastecimento.a_encerraf);
                comand.Parameters.AddWithValue("a_estcod", objAbastecimento.a_estcod);
                comand.Parameters.AddWithValue("a_nota", objAbastecimento.a_nota);
                comand.Parameters.AddWithValue("a_serie", objAbastecimento.a_serie);
                comand.Parameters.AddWithValue("a_datanf", objAbastecimento.a_datanf);

                // RETURNING makes the INSERT yield one row, so a reader is used to get the new id.
                NpgsqlDataReader dr = comand.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // A null id is reported as "OK - 0".
                        int a_id = dr["a_id"] is System.DBNull ? 0 : Convert.ToInt32(dr["a_id"]);
                        return "OK - " + a_id;
                    }
                    else
                        return "Não foi possível ler o ID do abastecimento";
                }
                else
                    return "Não foi possível ler o ID do abastecimento";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                // If Open threw, the state is not Open and nothing is closed.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Default dates, a bico of 0 and an empty est_cod leave their filters out. A tipo of "N"
        /// keeps only rows with a_nota 0, and any other tipo adds nothing. Returns an empty list
        /// when nothing matches and null after an error.
        /// </summary>
        public static List<CL_Abastecimento> listarAbastecimentos(DateTime dataI, DateTime dataF, string tipo, string est_cod, int bico, string con)
        {
            List<CL_Abastecimento> listAbast = new List<CL_Abastecimento>();
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            // The always-true a_id>0 lets every filter below begin with AND, and the LEFT JOIN
            // keeps records that have no est row.
            string txt = "SELECT * FROM abastecimentos LEFT JOIN est ON est_cod=a_estcod WHERE a_id>0";
            // An unset date is recognised by its short text form, which relies on the current
            // culture printing DateTime.MinValue as 01/01/0001.
            if (dataI.ToShortDateString() != "01/01/0001")
            {
                txt = txt + " AND a_data>=@dataI";
            }
            if (dataF.ToShortDateString() != "01/01/0001")
            {
                txt = txt + " AND a_data<=@dataF";
            }
            if (tipo == "N")
            {
                txt = txt + " AND a_nota=0";
            }
            if (bico != 0)
            {
                txt = txt + " AND a_bico=@bico";
            }
            if (est_cod != "")
            {
                txt = txt + " AND a_estcod=@est_cod";
            }
            txt = txt + " ORDER BY a_id";

            NpgsqlCommand command = new NpgsqlCommand(txt, Conn);
            command.Parameters.AddWithValue("dataI", dataI);
            command.Parameters.AddWithValue("dataF", dataF);
            command.Parameters.AddWithValue("bico", bico);
            command.Parameters.AddWithValue("est_cod", est_cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // a_estnome is set after the constructor reads the row; with no est row it
                        // is empty, since DBNull converts to an empty string.
                        listAbast.Add(new CL_Abastecimento(dr) { a_estnome = dr["est_nome"].ToString().Trim() });
                    }
                    dr.Close();
                    return listAbast;
                }
                else
                    return listAbast;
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
    }
}
