/*
 * Records card movements and builds a card statement with a running balance. gravaCartaoMov writes
 * one row to cartao_mov, always as type 2, which the balance sums treat as a debit. listar first
 * sums every movement before the start date into an opening balance and emits it as a synthetic
 * first row. It then walks the movements inside the period in date order, adding type 1 values and
 * subtracting all others. Both methods rebuild the connection string from con, store a new
 * connection in the static Conn, close it in finally and log failures with DB_Funcoes.gravaErro.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_CartaoMov : Conexao
    {
        /// <summary>
        /// Static, so each call replaces it with a new connection and closes it in its finally
        /// block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Inserts one movement with the object's card, value, item code, quantity, unit price,
        /// payment form, date and user. Returns "OK" on success, or the exception text, which is
        /// also logged, on failure.
        /// </summary>
        public static string gravaCartaoMov(CL_CartaoMov objCartaoMov, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                var cmd = new NpgsqlCommand("INSERT INTO cartao_mov"
                        + "(m_cartao, m_tipo, m_valor, m_estcod, m_qtde, m_unit, m_forma, m_data, m_dalbetor)"
                        + "VALUES (@m_cartao, @m_tipo, @m_valor, @m_estcod, @m_qtde, @m_unit, @m_forma, @m_data, @m_dalbetor)", Conn);
                cmd.Parameters.AddWithValue("m_cartao", objCartaoMov.m_cartao);
                // m_tipo is fixed to 2 whatever the object holds, so every movement written here
                // lowers the card balance in the sums used by listar and DB_CartaoComanda.
                cmd.Parameters.AddWithValue("m_tipo", 2);
                cmd.Parameters.AddWithValue("m_valor", objCartaoMov.m_valor);
                cmd.Parameters.AddWithValue("m_estcod", objCartaoMov.m_estcod);
                cmd.Parameters.AddWithValue("m_qtde", objCartaoMov.m_qtde);
                cmd.Parameters.AddWithValue("m_unit", objCartaoMov.m_unit);
                cmd.Parameters.AddWithValue("m_forma", objCartaoMov.m_forma);
                cmd.Parameters.AddWithValue("m_data", objCartaoMov.m_data);
                cmd.Parameters.AddWithValue("m_dalbetor", objCartaoMov.m_dalbetor);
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
                    Conn.Close();
            }
        }
        /// <summary>
        /// Returns the statement of one card from dataI to dataF inclusive, or of all cards when
        /// cartao is 0 or negative. With emitir "S", both the opening balance and the listed rows
        /// include only movements whose m_nota is 0 or null. Returns null when either query throws.
        /// </summary>
        public static List<CL_CartaoMov> listar(int cartao, DateTime dataI, DateTime dataF, string emitir, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL;
            // The opening balance takes only rows strictly before dataI, so a movement stamped
            // exactly at dataI is counted once, in the period rows, and not also in the opening
            // balance.
            SQL = "SELECT SUM(CASE WHEN m_tipo = 1 THEN m_valor END) as entrada," +
                "SUM(CASE WHEN m_tipo = 2 THEN m_valor END) as saida FROM cartao_mov WHERE m_data<@dataI";

            if (cartao > 0)
            {
                SQL = SQL + " AND m_cartao=@cartao";
            }
            if(emitir == "S")
            {
                SQL = SQL + " AND (m_nota=0 OR m_nota IS NULL)";
            }
            var cmd = new NpgsqlCommand(SQL, Conn);
            cmd.Parameters.AddWithValue("cartao", cartao);
            cmd.Parameters.AddWithValue("dataI", dataI);
            try
            {
                Conn.Open();
                var dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        var entrada = dr["entrada"] is System.DBNull ? 0 : Convert.ToDouble(dr["entrada"]);
                        var saida = dr["saida"] is System.DBNull ? 0 : Convert.ToDouble(dr["saida"]);
                        var saldo = Math.Round(entrada - saida, 2);
                        // The first reader is closed before the second command runs on the same
                        // connection, because Npgsql allows only one open reader per connection.
                        dr.Close();
                        var lstGeral = new List<CL_CartaoMov> { };
                        // The synthetic row is dated one second before dataI so it falls ahead of
                        // every period row. Its value, unit price and balance all equal the
                        // opening balance.
                        var objC = new CL_CartaoMov   // inicializa com uma linha com o saldo anterior
                        {
                            m_cartao = cartao,
                            m_data = dataI.AddSeconds(-1),
                            m_estcod = "RECEB",
                            m_estnome = "SALDO ANTERIOR",
                            m_valor = saldo,
                            m_qtde = 1,
                            m_unit = saldo,
                            m_saldo = saldo,
                            m_nomeforma = ""
                        };
                        lstGeral.Add(objC);
                        // monta a consulta para percorrer a tabela
                        SQL = "SELECT * FROM cartao_mov LEFT JOIN est ON m_estcod=est_cod LEFT JOIN forma_pgto ON m_forma=f_codigo LEFT JOIN dalbetor ON m_dalbetor=u_codigo WHERE m_id>=0 AND m_data>=@dataI AND m_data<=@dataF";
                        if (cartao > 0)
                        {
                            SQL = SQL + " AND m_cartao=@cartao";
                        }
                        if (emitir == "S")
                        {
                            SQL = SQL + " AND (m_nota=0 OR m_nota IS NULL)";
                        }
                        SQL = SQL + " ORDER BY m_data";
                        cmd = new NpgsqlCommand(SQL, Conn);
                        cmd.Parameters.AddWithValue("dataI", dataI);
                        cmd.Parameters.AddWithValue("dataF", dataF);
                        cmd.Parameters.AddWithValue("cartao", cartao);
                        dr = cmd.ExecuteReader();
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                var valor = dr["m_valor"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_valor"]);
                                var tipo = dr["m_tipo"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_tipo"]);
                                // Type 1 adds to the balance. Every other type, including a null
                                // type read as 0, subtracts and is shown as a negative value.
                                // Example: from an opening balance of 50.00, a type 1 row of 20.00
                                // gives 70.00, then a type 2 row of 30.00 gives 40.00 and that row
                                // shows -30.00.
                                if (tipo == 1)
                                    saldo = Math.Round(saldo + valor, 2);
                                else
                                {
                                    saldo = Math.Round(saldo - valor, 2);
                                    valor = valor * -1;
                                }
                                // m_cartao takes the requested card number, not the column value,
                                // so with cartao 0 every row shows 0. Names from the LEFT JOINs
                                // become empty strings when no match is found.
                                var objCL = new CL_CartaoMov
                                {
                                    m_cartao = cartao,
                                    m_data = dr["m_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_data"]),
                                    m_estcod = dr["m_estcod"].ToString().Trim(),
                                    m_estnome = dr["est_nome"].ToString().Trim(),
                                    m_forma = dr["m_forma"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_forma"]),
                                    m_nomeforma = dr["f_descri"].ToString().Trim(),
                                    m_id = dr["m_id"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_id"]),
                                    m_qtde = dr["m_qtde"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_qtde"]),
                                    m_tipo = tipo,
                                    m_unit = dr["m_unit"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_unit"]),
                                    m_dalbetor = dr["m_dalbetor"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_dalbetor"]),
                                    m_usuario = dr["u_nome"].ToString().Trim(),
                                    m_valor = valor,
                                    m_saldo = saldo
 
                                };
                                lstGeral.Add(objCL);
                            }
                            dr.Close();
                            return lstGeral;
                        }
                        else
                        {
                            return lstGeral;
                        }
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
                    Conn.Close();
            }
        }
    }
}
