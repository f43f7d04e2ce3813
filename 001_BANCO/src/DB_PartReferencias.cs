/*
 * Reads and writes part_referencias rows, each belonging to a client code in r_cliente and classed
 * by r_tipo. Each method sets up its connection per call, logs through DB_Funcoes.gravaErro and
 * closes in finally, as the other data classes here do. Listing filters by client and type,
 * insertion leaves r_id to the database, deletion is by r_id, and a separate method predicts the
 * next r_id.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using CLASSE;


namespace BANCO
{
    public class DB_PartReferencias : Conexao
    {
        /// <summary>
        /// Static, shared by all methods of this class and replaced with a new connection on every
        /// call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Returns the references of one client (codigo matched against r_cliente) and one type
        /// (tiporef matched against r_tipo), sorted by r_nome. No match gives an empty list, and a
        /// logged failure gives null.
        /// </summary>
        public static List<CL_PartReferencias> listar(int codigo, string tiporef, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            
            String query = "SELECT * FROM part_referencias where r_cliente=@codigo and r_tipo=@tipo order by r_nome";
            List<CL_PartReferencias> vLista = new List<CL_PartReferencias>();
            CL_PartReferencias vPartRef = null;
            NpgsqlCommand vComando = new NpgsqlCommand(query, Conn);
            vComando.Parameters.AddWithValue("codigo", codigo);
            vComando.Parameters.AddWithValue("tipo", tiporef);
            try
            {
                Conn.Open();
                NpgsqlDataReader vdr = vComando.ExecuteReader();

                if (vdr.HasRows == true)
                {
                    while (vdr.Read())
                    {
                        // vPartRef is reassigned on each pass, so each list entry is a separate
                        // object built from its own row.
                        vPartRef = new CL_PartReferencias(vdr);
                        vLista.Add(vPartRef);
                    }
                    vdr.Close();
                    return vLista;
                }
                else return vLista;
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
        }//fim listar por participante

        /// <summary>
        /// Deletes the single reference whose r_id equals objPartReferencias.r_id and returns "OK"
        /// or the exception text.
        /// </summary>
        public static String excluiPartReferencias(CL_PartReferencias objPartReferencias, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
                           
            NpgsqlCommand vComando = new NpgsqlCommand("DELETE FROM part_referencias "
                + "WHERE r_id=@r_id",
                Conn);
            vComando.Parameters.AddWithValue("r_id", objPartReferencias.r_id);
            // Conn.Open sits outside the try, so a failure to open is neither logged nor turned
            // into text here. It reaches the caller as an exception, and the finally block does
            // not run for it.
            Conn.Open();
            try
            {
                vComando.ExecuteScalar();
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
        }//fim do excluiPartReferencias

        /// <summary>
        /// r_id is not inserted and is assigned by the database; r_data and r_dalbetor come from the
        /// object as given.
        /// </summary>
        public static string cadPartReferencias(CL_PartReferencias objPartReferencias,  string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                NpgsqlCommand vComando = new NpgsqlCommand("INSERT INTO part_referencias "
                    + "(r_nome, r_fone, r_contato, r_cliente, r_data, r_dalbetor, r_tipo)"
                    + "VALUES "
                    + "(@r_nome, @r_fone, @r_contato, @r_cliente, @r_data, @r_dalbetor, @r_tipo)",
                    Conn);

                vComando.Parameters.AddWithValue("r_nome", objPartReferencias.r_nome);
                vComando.Parameters.AddWithValue("r_fone", objPartReferencias.r_fone);
                vComando.Parameters.AddWithValue("r_contato", objPartReferencias.r_contato);
                // r_cliente and r_tipo must hold the values later passed to listar as codigo and
                // tiporef, or the new row will not appear in that list.
                vComando.Parameters.AddWithValue("r_cliente", objPartReferencias.r_cliente);
                vComando.Parameters.AddWithValue("r_data", objPartReferencias.r_data);
                vComando.Parameters.AddWithValue("r_dalbetor", objPartReferencias.r_dalbetor);
                vComando.Parameters.AddWithValue("r_tipo", objPartReferencias.r_tipo);
                // Here Open is inside the try, unlike in excluiPartReferencias, so a connection
                // failure is logged and returned as text instead of thrown.
                Conn.Open();
                vComando.ExecuteScalar();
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
        }//fim cadPartReferencias

        /// <summary>
        /// Predicts the next r_id: a highest value of 120 gives 121 and no rows gives 1. A result
        /// of 0 marks a logged failure or a Read that returned false.
        /// </summary>
        public static int buscaCodigoPartReferencias(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand vComando = new NpgsqlCommand("SELECT r_id FROM part_referencias ORDER BY r_id DESC limit 1",
                    Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader vdr = vComando.ExecuteReader();
                if (vdr.HasRows == true)
                {
                    if (vdr.Read())
                    {
                        return Convert.ToInt32(vdr["r_id"]) + 1;
                    }
                    else return 0;
                }
                else return 1;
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
        }//fim de buscar proximo codigo das referencias
		
    }//fim da classe
}//fim do objeto
