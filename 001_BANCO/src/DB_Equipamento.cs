/*
 * Reads and writes equipment rows in PostgreSQL through Npgsql, and every public method opens its
 * own short-lived connection. The finders and listar append a WHERE to the SELECT constant and
 * hand it to lista, which binds the same three parameters every time and maps each joined row,
 * brand and model included, into CL_Equipamento. cadEquip, alteraEquip and excluiEquip pass their
 * statement to executa, which binds the equipment's fields. Failures are logged through
 * DB_Funcoes.gravaErro and reported as 0, null or the exception text, never thrown.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for the equipamento table (customers' equipment that service orders refer
    /// to). The brand and model are stored as codes (e_codmarca, e_codmodelo) of coml_marca and
    /// coml_modelo; reading joins both, so CL_Equipamento gets their names and records.
    /// </summary>
    public class DB_Equipamento : Conexao
    {
        /// <summary>
        /// Every call replaces this with a new connection, so between calls it holds the latest
        /// call's connection, already closed by that call's finally block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Both joins are LEFT, so equipment whose brand or model code matches no row still comes
        /// back, with those columns null. Callers append their own WHERE and ORDER BY, so this text
        /// must contain neither.
        /// </summary>
        private const string SELECT = "SELECT * FROM equipamento LEFT JOIN coml_marca ON e_codmarca=ma_codigo LEFT JOIN coml_modelo ON e_codmodelo=mo_codigo";

        /// <summary>
        /// Highest e_cod plus one; 1 for an empty table and 0 on failure.
        /// </summary>
        public static int buscaCod(string con)
        {
            // con is unpacked and montaDAO rebuilds the inherited CONEXAO before the new
            // connection is made; executa and lista repeat the same three steps.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Example: with codes 1, 2 and 41 stored, MAX gives 41 and the result is 42.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(MAX(e_cod), 0) + 1 FROM equipamento", Conn);
            try
            {
                Conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                // The state check lets the finally run even when Open itself threw and the
                // connection never opened.
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// lista binds the unused empty pesq and zero modelo as well; null comes back both when no
        /// row matches and when lista failed.
        /// </summary>
        public static CL_Equipamento buscaEquip(int e_cod, string con)
        {
            List<CL_Equipamento> l = lista(SELECT + " WHERE e_cod=@e_cod", e_cod, "", 0, con);
            return l != null && l.Count > 0 ? l[0] : null;
        }

        /// <summary>
        /// The equipment with this serial number, or null.
        /// </summary>
        public static CL_Equipamento buscaEquipamento(string nserie, string con)
        {
            // The match on the trimmed serial is exact and case-sensitive. When several equipment
            // share a serial, ORDER BY e_cod makes the lowest code win.
            List<CL_Equipamento> l = lista(SELECT + " WHERE e_nserie=@pesq ORDER BY e_cod", 0, (nserie ?? "").Trim(), 0, con);
            return l != null && l.Count > 0 ? l[0] : null;
        }

        /// <summary>
        /// Equipment whose field chosen by tipo ("SERIE", "PATRIMONIO", "PLACA", anything else the
        /// description) contains pesquisa, of the model objComlModelo when it is given. By
        /// description; null on failure.
        /// </summary>
        public static List<CL_Equipamento> listar(CL_ComlModelo objComlModelo, string tipo, string pesquisa, string con)
        {
            // Only these four fixed column names can reach the SQL text; any other tipo, null
            // included, searches e_descri.
            string campo = tipo == "SERIE" ? "e_nserie" : tipo == "PATRIMONIO" ? "e_patrimon" : tipo == "PLACA" ? "e_placa" : "e_descri";
            int modelo = objComlModelo != null ? objComlModelo.mo_codigo : 0;
            // e_cod >= 0 gives the optional filters a WHERE to follow with AND, and it also drops
            // rows with a negative code.
            string sql = SELECT + " WHERE e_cod >= 0";
            // Both sides are upper-cased, so tipo "PLACA" with pesquisa "abc1" tests
            // UPPER(e_placa) LIKE '%ABC1%'. An empty pesquisa adds no filter, though "%%" is still
            // bound.
            if (!string.IsNullOrEmpty(pesquisa)) sql += " AND UPPER(" + campo + ") LIKE @pesq";
            if (modelo > 0) sql += " AND e_codmodelo=@modelo";
            sql += " ORDER BY e_descri, e_cod";
            return lista(sql, 0, "%" + (pesquisa ?? "").ToUpper() + "%", modelo, con);
        }

        public static string cadEquip(CL_Equipamento objEquipamento, string con)
        {
            return executa("INSERT INTO equipamento (e_cod, e_nserie, e_patrimon, e_descri, e_placa, e_codmarca, e_codmodelo) " +
                "VALUES (@e_cod, @e_nserie, @e_patrimon, @e_descri, @e_placa, @e_codmarca, @e_codmodelo)", objEquipamento, con);
        }

        public static string alteraEquip(CL_Equipamento objEquipamento, string con)
        {
            // Every column except e_cod is overwritten from the object, so null text is saved as
            // "" and a missing brand or model as code 0.
            return executa("UPDATE equipamento SET e_nserie=@e_nserie, e_patrimon=@e_patrimon, e_descri=@e_descri, e_placa=@e_placa, " +
                "e_codmarca=@e_codmarca, e_codmodelo=@e_codmodelo WHERE e_cod=@e_cod", objEquipamento, con);
        }

        public static string excluiEquip(CL_Equipamento objEquipamento, string con)
        {
            return executa("DELETE FROM equipamento WHERE e_cod=@e_cod", objEquipamento, con);
        }

        private static List<CL_Equipamento> lista(string sql, int e_cod, string pesq, int modelo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("e_cod", e_cod);
            cmd.Parameters.AddWithValue("pesq", pesq);
            cmd.Parameters.AddWithValue("modelo", modelo);
            List<CL_Equipamento> lista = new List<CL_Equipamento>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    CL_Equipamento objEquip = new CL_Equipamento();
                    objEquip.e_cod = dr["e_cod"] is DBNull ? 0 : Convert.ToInt32(dr["e_cod"]);
                    // Only e_cod is checked for DBNull. The text columns rely on DBNull.ToString()
                    // being empty, so a null serial, patrimony, description or plate reads as "".
                    objEquip.e_nserie = dr["e_nserie"].ToString().Trim();
                    objEquip.e_nPatrimon = dr["e_patrimon"].ToString().Trim();
                    objEquip.e_descri = dr["e_descri"].ToString().Trim();
                    objEquip.e_placa = dr["e_placa"].ToString().Trim();
                    // Both constructors read the coml_marca and coml_modelo columns of this same
                    // joined row.
                    objEquip.marca = new CL_ComlMarca(dr);
                    objEquip.modelo = new CL_ComlModelo(dr);
                    objEquip.modelo.mo_marcaNome = objEquip.marca.ma_nome;
                    objEquip.e_marca = objEquip.marca.ma_nome;
                    objEquip.e_modelo = objEquip.modelo.mo_nome;
                    lista.Add(objEquip);
                }
                dr.Close();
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
        /// Runs one statement with the equipment's fields (brand and model as the codes of their
        /// records); "OK" or the exception text.
        /// </summary>
        private static string executa(string sql, CL_Equipamento objEquipamento, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // All seven parameters are bound for every statement; the DELETE names only e_cod.
                cmd.Parameters.AddWithValue("e_cod", objEquipamento.e_cod);
                cmd.Parameters.AddWithValue("e_nserie", objEquipamento.e_nserie ?? "");
                cmd.Parameters.AddWithValue("e_patrimon", objEquipamento.e_nPatrimon ?? "");
                cmd.Parameters.AddWithValue("e_descri", objEquipamento.e_descri ?? "");
                cmd.Parameters.AddWithValue("e_placa", objEquipamento.e_placa ?? "");
                // With no brand or model object the stored code is 0, which lista reads back
                // through the LEFT JOIN.
                cmd.Parameters.AddWithValue("e_codmarca", objEquipamento.marca != null ? objEquipamento.marca.ma_codigo : 0);
                cmd.Parameters.AddWithValue("e_codmodelo", objEquipamento.modelo != null ? objEquipamento.modelo.mo_codigo : 0);
                Conn.Open();
                cmd.ExecuteNonQuery();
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
