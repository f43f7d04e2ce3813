/*
 * Reads and writes rows of the PostgreSQL table part_historico through Npgsql, joining user data
 * from dalbetor on reads. Every public static method follows one sequence: hand con to
 * DB_Funcoes.DesmontaConexao, rebuild Conexao.CONEXAO with montaDAO, put a fresh connection into
 * the shared static Conn, run a single command, then close Conn in finally. Failures are logged
 * with DB_Funcoes.gravaErro and turned into return values: null from the two reads, the exception
 * text from the three writes (which return "OK" on success), and 0 from buscaCod. Because Conn and
 * Conexao.CONEXAO are static, each call overwrites the values left by the previous one.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BANCO
{
    /// <summary>
    /// Derives from Conexao, so the unqualified montaDAO calls below resolve to that base class or
    /// its ancestors.
    /// </summary>
    public class DB_PartHistorico : Conexao
    {
        /// <summary>
        /// Replaced with a new connection at the start of every method and closed in that method's
        /// finally block; it holds nothing meaningful between calls.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        //Lista
        public static List<CL_PartHistorico> listaPartHistorico(int clicod, DateTime dataI, DateTime dataF, string Garantia, string con)
        {
            // montaDAO takes Conexao.CONEXAO as it stands after DesmontaConexao has processed con,
            // and the new Conn is built from montaDAO's result, so these three steps must stay in
            // this order.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The LEFT JOIN keeps history rows whose h_usuario matches no u_codigo; the dalbetor
            // columns then come back null for those rows. Together with the next line, the date
            // range includes both dataI and dataF.
            string sql = "SELECT * FROM part_historico LEFT JOIN dalbetor ON u_codigo=h_usuario WHERE h_particip=@clicod";
            sql += " AND h_data>=@dataI AND h_data<=@dataF";
            // An empty Garantia means no filter on h_tipoconsulta; any other value restricts the
            // rows to that exact consultation type.
            if (Garantia != "")
            {
                sql += " and h_tipoconsulta=@garantia";
            }
            sql += " ORDER BY h_data";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("clicod", clicod);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("garantia", Garantia);
            NpgsqlDataReader dr;
            List<CL_PartHistorico> lista = new List<CL_PartHistorico>();
            try
            {
                Conn.Open();
                dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                // With no matching rows the empty list is returned rather than null. Null comes
                // only from the catch block, so callers can tell "nothing found" apart from a
                // failed query.
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        lista.Add(new CL_PartHistorico(dr));
                    }
                    dr.Close();
                    return lista;
                }
                return lista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                // The state check is needed because Open itself may have thrown, leaving the
                // connection closed.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        //Busca Lançamento
        public static CL_PartHistorico buscaLctoPartHistorico(int lcto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Looks up a single entry by its h_lcto key and builds the object from the first row
            // returned.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM part_historico left join dalbetor on u_codigo=h_usuario WHERE h_lcto=@h_lcto", Conn);
            cmd.Parameters.AddWithValue("h_lcto", lcto);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows == true)
                {
                    // Both "no such h_lcto" and a database error yield null, so callers cannot
                    // tell them apart from the result alone.
                    if (dr.Read())
                    {
                        return new CL_PartHistorico(dr);
                    }
                    return null;
                }
                return null;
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

        //Exclui
        public static string excluiPartHistorico(CL_PartHistorico objPartHistorico, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM part_historico WHERE h_lcto=@h_lcto", Conn);
                cmd.Parameters.AddWithValue("h_lcto", objPartHistorico.h_lcto);
                // The affected-row count is not checked, so "OK" is also returned when no row had
                // that h_lcto.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The full exception text goes back to the caller, so success has to be detected
                // by comparing the result with "OK".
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

        //Altera
        public static string alterPartHistorico(CL_PartHistorico objPartHistorico, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                // Matches the row by h_lcto and overwrites every listed column; h_dalbetor is not
                // in the SET list, so an update keeps its stored value.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE part_historico SET h_particip=@h_particip, h_data=@h_data, h_descri=@h_descri, h_tipo=@h_tipo, h_usuario=@h_usuario, h_cnpj=@h_cnpj, h_iest=@h_iest, h_setor=@h_setor, h_modelo=@h_modelo, h_marca=@h_marca, h_prazo=@h_prazo, h_tipoconsulta=@h_tipoconsulta WHERE h_lcto=@h_lcto", Conn);
                cmd.Parameters.AddWithValue("h_lcto", objPartHistorico.h_lcto);
                cmd.Parameters.AddWithValue("h_particip", objPartHistorico.h_particip);
                cmd.Parameters.AddWithValue("h_data", objPartHistorico.h_data);
                cmd.Parameters.AddWithValue("h_descri", objPartHistorico.h_descri);
                cmd.Parameters.AddWithValue("h_tipo", objPartHistorico.h_tipo);
                // The conversion runs inside the try, so a value that cannot be turned into an
                // int, such as a non-numeric string, ends in the catch block and comes back as
                // exception text. A value of "12" is stored as 12.
                cmd.Parameters.AddWithValue("h_usuario", Convert.ToInt32(objPartHistorico.h_usuario));
                cmd.Parameters.AddWithValue("h_cnpj", objPartHistorico.h_cnpj);
                cmd.Parameters.AddWithValue("h_iest", objPartHistorico.h_iest);
                cmd.Parameters.AddWithValue("h_setor", objPartHistorico.h_setor);
                cmd.Parameters.AddWithValue("h_modelo", objPartHistorico.h_modelo);
                cmd.Parameters.AddWithValue("h_marca", objPartHistorico.h_marca);
                cmd.Parameters.AddWithValue("h_prazo", objPartHistorico.h_prazo);
                cmd.Parameters.AddWithValue("h_tipoconsulta", objPartHistorico.h_tipoconsulta);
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

        //Grava
        public static string gravaPartHistorico(CL_PartHistorico objPartHistorico, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                // h_lcto is not among the inserted columns, so the new row gets whatever value the
                // table itself supplies for that column.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO part_historico (h_particip, h_data, h_descri, h_tipo, h_usuario, h_cnpj, h_iest, h_setor, h_dalbetor, h_modelo, h_marca, h_prazo, h_tipoconsulta) VALUES (@h_particip, @h_data, @h_descri, @h_tipo, @h_usuario, @h_cnpj, @h_iest, @h_setor, @h_dalbetor, @h_modelo, @h_marca, @h_prazo, @h_tipoconsulta)", Conn);
                cmd.Parameters.AddWithValue("h_lcto", objPartHistorico.h_lcto);
                cmd.Parameters.AddWithValue("h_particip", objPartHistorico.h_particip);
                cmd.Parameters.AddWithValue("h_data", objPartHistorico.h_data);
                cmd.Parameters.AddWithValue("h_descri", objPartHistorico.h_descri);
                cmd.Parameters.AddWithValue("h_tipo", objPartHistorico.h_tipo);
                // Inserted entries store the object's h_usuario in h_usuario and its h_dalbetor
                // in h_dalbetor.
                cmd.Parameters.AddWithValue("h_usuario", Convert.ToInt32(objPartHistorico.h_usuario));
                cmd.Parameters.AddWithValue("h_dalbetor", objPartHistorico.h_dalbetor);
                cmd.Parameters.AddWithValue("h_cnpj", objPartHistorico.h_cnpj);
                cmd.Parameters.AddWithValue("h_iest", objPartHistorico.h_iest);
                cmd.Parameters.AddWithValue("h_setor", objPartHistorico.h_setor);
                cmd.Parameters.AddWithValue("h_modelo", objPartHistorico.h_modelo);
                cmd.Parameters.AddWithValue("h_marca", objPartHistorico.h_marca);
                cmd.Parameters.AddWithValue("h_prazo", objPartHistorico.h_prazo);
                cmd.Parameters.AddWithValue("h_tipoconsulta", objPartHistorico.h_tipoconsulta);
                // Like the update and delete, this returns "OK" once the command runs without an
                // exception; the inserted key is not read back.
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

        // Busca Codigo
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Takes the highest existing h_lcto to propose the next one.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT h_lcto FROM part_historico ORDER BY h_lcto DESC limit 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows == true)
                {
                    if (dr.Read())
                    {
                        // Adds one to the highest key; if the last entry is 57, the method returns
                        // 58.
                        return Convert.ToInt32(dr["h_lcto"]) + 1;
                    }
                    // Reached only if HasRows was true but Read found no row; it returns 0, the
                    // same value the catch block returns.
                    return 0;
                }
                // An empty table makes the first key 1, so 0 only ever signals a failed lookup.
                return 1;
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
    }
}
