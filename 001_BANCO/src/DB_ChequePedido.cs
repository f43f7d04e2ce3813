/*
 * Reads and writes rows of the cheques_pedido table in PostgreSQL. Each row carries a cheque code,
 * a pedido code and a value. Both methods first turn the given con text into a connection string
 * through DB_Funcoes.DesmontaConexao and montaDAO. They then store a new connection in the static
 * Conn and close it in finally. Errors are logged with DB_Funcoes.gravaErro: reading returns null
 * on failure, and writing returns the exception text instead of "OK".
 */
using System;
using System.Collections.Generic;
using System.Data;
using CLASSE;
using Npgsql;

namespace BANCO
{
    public class DB_ChequePedido : Conexao
    {
        /// <summary>
        /// Reassigned on every call, so it holds whichever connection the latest call created.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        // =====================================================
        // DB_ChequePedido.buscaChequesPedidos
        // =====================================================
        public static List<CL_ChequePedido> buscaChequesPedidos(int ch_cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            // DesmontaConexao runs before montaDAO reads the inherited CONEXAO field.
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand comm = new NpgsqlCommand("SELECT * FROM cheques_pedido WHERE cp_cheque=@ch_cod ORDER BY cp_id", Conn);
            comm.Parameters.AddWithValue("ch_cod", ch_cod);

            NpgsqlDataReader dr;
            List<CL_ChequePedido> chequepedidos = new List<CL_ChequePedido>();
            try
            {
                Conn.Open();
                dr = comm.ExecuteReader();

                // With no matching rows the list comes back empty, so an empty list means no
                // matches and null means an exception was caught.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        chequepedidos.Add(new CL_ChequePedido(dr));
                    }
                    dr.Close();
                    return chequepedidos;
                }
                else
                {
                    return chequepedidos;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        // =====================================================
        // DB_ChequePedido.gravaChequesPedido
        // =====================================================
        public static string gravaChequesPedido(List<CL_ChequePedido> chequepedidos, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Opened outside the try, so a failure to connect is thrown to the caller instead of
            // being logged.
            Conn.Open();

            // Every insert shares this transaction, so the whole list is stored or none of it is;
            // an empty list commits nothing and still returns "OK".
            NpgsqlTransaction xtran = Conn.BeginTransaction();

            try
            {
                string cmds = "INSERT INTO cheques_pedido (cp_cheque, cp_pedido, cp_valor) VALUES (@cp_cheque, @cp_pedido, @cp_valor)";

                foreach (var chequepedido in chequepedidos)
                {
                    NpgsqlCommand prm = new NpgsqlCommand(cmds, Conn, xtran);

                    prm.Parameters.AddWithValue("cp_cheque", chequepedido.cp_cheque);
                    prm.Parameters.AddWithValue("cp_pedido", chequepedido.cp_pedido);
                    prm.Parameters.AddWithValue("cp_valor", chequepedido.cp_valor);

                    prm.ExecuteScalar();
                }

                xtran.Commit();
                return "OK";
            }
            catch (Exception e)
            {
                // Undoes rows inserted earlier in the loop: if the third of five inserts fails,
                // the first two are removed as well.
                xtran.Rollback();
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
