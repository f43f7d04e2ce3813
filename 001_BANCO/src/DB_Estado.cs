/*
 * Looks up one row of the estado table by est_cod or by est_ibge. It uses the same connection
 * steps as the sibling classes: DesmontaConexao, montaDAO into CONEXAO, then a new static Conn
 * opened for the query and closed in finally.
 */
using System;
using System.Data;
using Npgsql;
using CLASSE;
using System.Windows.Forms;

namespace BANCO
{
    public class DB_Estado : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Any filtro other than "1" searches est_ibge, and estado is bound as text in both cases.
        /// Returns the first row read, or null when nothing matches or the query fails; failures
        /// are logged with gravaErro.
        /// </summary>
        public static CL_Estado buscaEstado(string estado, string filtro, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string cmd = "SELECT * FROM estado WHERE";

            if (filtro == "1")  // 1 - sigla
                cmd += " est_cod=@estado";
            else
                cmd += " est_ibge=@estado";

            NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);
            comando.Parameters.AddWithValue("estado", estado);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                        return new CL_Estado(dr);
                    else
                        return null;
                }
                else
                    return null;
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
