using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BANCO
{
    /// <summary>
    /// Data access for the sinistro table (insurance claims on a proposal). When atualizaPerda is
    /// "S", the claim's number and loss are also written into the proposal's areas
    /// (mov_proposta.mp_numsinistro / mp_perda), in the same transaction.
    /// </summary>
    public class DB_Sinistro : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Highest si_codigo plus one; 1 for an empty table and 0 on failure.
        /// </summary>
        public static int buscaCodigo(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(MAX(si_codigo), 0) + 1 FROM sinistro", Conn);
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        public static CL_Sinistro buscaSinistro(int codigo, string con)
        {
            List<CL_Sinistro> l = lista("SELECT * FROM sinistro WHERE si_codigo=@codigo", codigo, "", con);
            return l != null && l.Count > 0 ? l[0] : null;
        }

        /// <summary>
        /// Claims not yet closed (si_situac other than "E"), oldest first. Null on failure.
        /// </summary>
        public static List<CL_Sinistro> listaPendencias(string con)
        {
            return lista("SELECT * FROM sinistro WHERE COALESCE(si_situac, '')<>'E' ORDER BY si_data, si_codigo", 0, "", con);
        }

        /// <summary>
        /// Claims by pesquisa in the field filtro names: "CODIGO" the code, "PROPOSTA" the
        /// proposal, anything else a piece of the claim number. Ordered by coluna (si_codigo when
        /// it is not a plain column name) in ordemList ("DESC" or ascending). Null on failure.
        /// </summary>
        public static List<CL_Sinistro> listar(string pesquisa, string filtro, string coluna, string ordemList, string con)
        {
            int numero;
            int.TryParse((pesquisa ?? "").Replace(".", "").Trim(), out numero);
            string sql = "SELECT * FROM sinistro WHERE si_codigo >= 0";
            if (filtro == "CODIGO" && (pesquisa ?? "").Trim() != "") sql += " AND si_codigo=@codigo";
            else if (filtro == "PROPOSTA" && (pesquisa ?? "").Trim() != "") sql += " AND si_proposta=@codigo";
            else if ((pesquisa ?? "").Trim() != "") sql += " AND si_numero LIKE @pesq";
            if (coluna == null || !Regex.IsMatch(coluna, "^[A-Za-z0-9_]+$")) coluna = "si_codigo";
            sql += " ORDER BY " + coluna + ((ordemList ?? "").Trim().ToUpper() == "DESC" ? " DESC" : " ASC");
            return lista(sql, numero, "%" + (pesquisa ?? "").Trim() + "%", con);
        }

        /// <summary>
        /// Inserts the claim (the next free code when si_codigo is 0) and, with atualizaPerda "S",
        /// writes its number and loss into the proposal's areas, in one transaction. Returns "OK"
        /// followed by the code, or the exception text.
        /// </summary>
        public static string cadastraSinistro(CL_Sinistro objSinistro, string atualizaPerda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlTransaction tran = null;
            try
            {
                Conn.Open();
                tran = Conn.BeginTransaction();
                if (objSinistro.si_codigo <= 0)
                    objSinistro.si_codigo = Convert.ToInt32(new NpgsqlCommand("SELECT COALESCE(MAX(si_codigo), 0) + 1 FROM sinistro", Conn, tran).ExecuteScalar());
                comando("INSERT INTO sinistro (si_codigo, si_proposta, si_numero, si_data, si_perda, si_situac) VALUES (@si_codigo, @si_proposta, @si_numero, @si_data, @si_perda, @si_situac)",
                    objSinistro, Conn, tran).ExecuteNonQuery();
                if (atualizaPerda == "S")
                    comando("UPDATE mov_proposta SET mp_numsinistro=@si_numero, mp_perda=@si_perda WHERE mp_proposta=@si_proposta", objSinistro, Conn, tran).ExecuteNonQuery();
                tran.Commit();
                return "OK" + objSinistro.si_codigo;
            }
            catch (Exception ex)
            {
                if (tran != null) try { tran.Rollback(); } catch (Exception) { }
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Rewrites the claim and, with atualizaPerda "S", writes its number and loss into the
        /// proposal's areas, in one transaction. "OK" or the exception text.
        /// </summary>
        public static string alteraSinistro(CL_Sinistro objSinistro, string atualizaPerda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlTransaction tran = null;
            try
            {
                Conn.Open();
                tran = Conn.BeginTransaction();
                comando("UPDATE sinistro SET si_proposta=@si_proposta, si_numero=@si_numero, si_data=@si_data, si_perda=@si_perda, si_situac=@si_situac WHERE si_codigo=@si_codigo",
                    objSinistro, Conn, tran).ExecuteNonQuery();
                if (atualizaPerda == "S")
                    comando("UPDATE mov_proposta SET mp_numsinistro=@si_numero, mp_perda=@si_perda WHERE mp_proposta=@si_proposta", objSinistro, Conn, tran).ExecuteNonQuery();
                tran.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (tran != null) try { tran.Rollback(); } catch (Exception) { }
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Deletes the claim; with atualizaPerda "S" the proposal's areas that carry its number
        /// lose the number and the loss. "OK" or the exception text.
        /// </summary>
        public static string excluiSinistro(CL_Sinistro objSinistro, string atualizaPerda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlTransaction tran = null;
            try
            {
                Conn.Open();
                tran = Conn.BeginTransaction();
                if (atualizaPerda == "S")
                    comando("UPDATE mov_proposta SET mp_numsinistro='', mp_perda=0 WHERE mp_proposta=@si_proposta AND mp_numsinistro=@si_numero", objSinistro, Conn, tran).ExecuteNonQuery();
                comando("DELETE FROM sinistro WHERE si_codigo=@si_codigo", objSinistro, Conn, tran).ExecuteNonQuery();
                tran.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (tran != null) try { tran.Rollback(); } catch (Exception) { }
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        private static NpgsqlCommand comando(string sql, CL_Sinistro objSinistro, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn, tran);
            cmd.Parameters.AddWithValue("si_codigo", objSinistro.si_codigo);
            cmd.Parameters.AddWithValue("si_proposta", objSinistro.si_proposta);
            cmd.Parameters.AddWithValue("si_numero", objSinistro.si_numero ?? "");
            cmd.Parameters.AddWithValue("si_data", objSinistro.si_data == DateTime.MinValue ? (object)DBNull.Value : objSinistro.si_data);
            cmd.Parameters.AddWithValue("si_perda", objSinistro.si_perda);
            cmd.Parameters.AddWithValue("si_situac", objSinistro.si_situac ?? "");
            return cmd;
        }

        private static List<CL_Sinistro> lista(string sql, int codigo, string pesq, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("codigo", codigo);
            cmd.Parameters.AddWithValue("pesq", pesq);
            List<CL_Sinistro> lista = new List<CL_Sinistro>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read()) lista.Add(new CL_Sinistro(dr));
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
    }
}
