using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using System.Windows.Forms;
using CLASSE;
using BANCO;

namespace BANCO
{
    /// <summary>
    /// Each method reconnects using the con argument and closes again before returning; no
    /// connection outlives a call.
    /// </summary>
    public class DB_OperServico : Conexao
    {
        /// <summary>
        /// Shared static connection, replaced on every call, so concurrent calls on this class are
        /// not isolated.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_OperServico> listar(String con)
        {
            // desmonta conexão para poder remontar com os dados da conexão, pois pode mudar
                DB_Funcoes.DesmontaConexao(con);
            // Monta a conexão com os valores da Entidade
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Passa a nova conexão para o Npgsql
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Ordering by o_id keeps the list in a stable order for the callers.
            String sql2 = "SELECT * FROM oper_servico ORDER BY o_id";

            List<CL_OperServico> listaOperServico = new List<CL_OperServico>();

            CL_OperServico obj = null;

            NpgsqlCommand cmd2 = new NpgsqlCommand(sql2, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd2.ExecuteReader(CommandBehavior.Default);

                // With no rows the loop is skipped and an empty list is returned, so an empty list
                // means no records while null means an error occurred.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        obj = new CL_OperServico(dr);
                        listaOperServico.Add(obj);
                    }
                }
                dr.Close();
                return listaOperServico;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // Null here, unlike the empty list above, signals that the query failed and the
                // error was logged.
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

        // Retorno em função do Código
        public static CL_OperServico buscaOperServ(int o_id, String con)
        {
            // desmonta conexão para poder remontar com os dados da conexão, pois pode mudar
                DB_Funcoes.DesmontaConexao(con);
            // Monta a conexão com os valores da Entidade
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Passa a nova conexão para o Npgsql
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // o_id is used as the lookup key; only the first matching row is mapped, any others
            // are ignored.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM oper_servico WHERE o_id=@o_id", Conn);
            cmd.Parameters.AddWithValue("o_id", o_id);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // Returning from inside the try still runs the finally, which closes the
                        // connection and with it the open reader.
                        return new CL_OperServico(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // Null covers both "not found" and "query failed"; the caller cannot tell them
                    // apart from the return value.
                    return null;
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
    }
}
