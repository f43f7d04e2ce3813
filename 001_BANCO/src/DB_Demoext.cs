/*
 * Reads and writes rows of the demoext table through Npgsql, with one static method per operation.
 * Every method first passes its connection argument to DB_Funcoes.DesmontaConexao. It then
 * rebuilds the shared Conexao.CONEXAO string with montaDAO and opens a fresh connection in the
 * static Conn property, which its finally block closes. Failures are logged with
 * DB_Funcoes.gravaErro and reported through the return value rather than thrown: writes return
 * "OK" or the exception text, and reads return null. Rows become CL_Demoext objects through that
 * class's data-reader constructor.
 */
using CLASSE;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;


namespace BANCO{
    public class DB_Demoext: Conexao
    {
        /// <summary>
        /// Shared by every method of this class and replaced at the start of each call, so it holds
        /// the connection of the latest call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
		
		public static CL_Demoext buscaDemoext(string codigo, String con)//buscar informações
		{
            // The order matters here: DesmontaConexao runs on the argument before montaDAO
            // rewrites Conexao.CONEXAO, and only after that is the connection built from the
            // resulting string.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
			Conn = new NpgsqlConnection(Conexao.CONEXAO);
            String strConection = @"SELECT * FROM demoext WHERE d_cod=@d_cod";
            {

                NpgsqlCommand cmm = new NpgsqlCommand(strConection, Conn);
                // The code is bound as a parameter, so its text never becomes part of the SQL.
                cmm.Parameters.AddWithValue("d_cod", codigo);
                try
                {
                    Conn.Open();

                    NpgsqlDataReader dr = cmm.ExecuteReader();
					// Only the first matching row is turned into an object. Null means either that
					// no row has this code or that an error was logged, and the caller gets the
					// same value in both cases.
					if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            return new CL_Demoext(dr);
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
                catch (Exception excecao)
                {
                    DB_Funcoes.gravaErro(excecao.ToString());
                    return null;
                }
                finally
                {
                    // Close runs only if Open succeeded; a failed Open goes to the catch and
                    // leaves nothing open.
                    if (Conn.State == System.Data.ConnectionState.Open)
                    {
                        Conn.Close();
                    }
                }
            }
        }
		
		public static String excluiDemoext(CL_Demoext objDemoext, String con)//excluir
		{
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
			Conn = new NpgsqlConnection(Conexao.CONEXAO);
			try
			{
				Conn.Open();

				String strConection="";
				// Grade 3 entries also have rows in dctaext whose dc_cod equals the entry's d_cod.
				// The batch deletes those rows first and then the demoext row, while any other
				// grade deletes only the demoext row.
				if(objDemoext.d_grau==3)
				{
					strConection="DELETE FROM dctaext WHERE dc_cod=@dc_cod; ";
					strConection+="DELETE FROM demoext WHERE d_cod=@d_cod";
				}
				else
				{
					strConection="DELETE FROM demoext WHERE d_cod=@d_cod";
				}
				NpgsqlCommand cmm = new NpgsqlCommand(strConection, Conn);
                cmm.Parameters.AddWithValue("d_cod", objDemoext.d_cod);
                // Both parameters carry the same code, and dc_cod is bound even when the batch has
                // no dctaext statement.
                cmm.Parameters.AddWithValue("dc_cod", objDemoext.d_cod);
				// ExecuteScalar runs every statement of the batch and its result is discarded. A
				// delete that matches no row raises no exception, so it still returns "OK".
				cmm.ExecuteScalar();

				return "OK";
			}
			catch (Exception excecao)
            {
                DB_Funcoes.gravaErro(excecao.ToString());
                return excecao.ToString();
			}
			finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
			}
		}
		
		public static String alteraDemoext(CL_Demoext objDemoext, String con)//alterar
		{
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
			Conn = new NpgsqlConnection(Conexao.CONEXAO);
			try
			{
				Conn.Open();

				// Only the name and sign change. d_grau, which decides the extra dctaext delete in
				// excluiDemoext, cannot be changed through this method.
				String strConection="UPDATE demoext SET d_nome=@d_nome, d_sinal=@d_sinal WHERE d_cod=@d_cod";
				NpgsqlCommand cmm = new NpgsqlCommand(strConection, Conn);
                cmm.Parameters.AddWithValue("d_cod", objDemoext.d_cod);
                cmm.Parameters.AddWithValue("d_nome", objDemoext.d_nome);
                cmm.Parameters.AddWithValue("d_sinal", objDemoext.d_sinal);
				cmm.ExecuteScalar();

				return "OK";
			}
			catch (Exception excecao)
            {
                DB_Funcoes.gravaErro(excecao.ToString());
                return excecao.ToString();				
			}
			finally
			{
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
			}
		}

        public static String cadastraDemoext(CL_Demoext objDemoext, String con)//adicionar
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                // d_cod comes from the caller and is not generated here. Any database error raised
                // by the insert comes back as the exception text instead of "OK".
                String strConection = "INSERT INTO demoext (d_cod, d_nome, d_sinal, d_grau ) VALUES (@d_cod, @d_nome, @d_sinal, @d_grau )";
                NpgsqlCommand cmm = new NpgsqlCommand(strConection, Conn);
                cmm.Parameters.AddWithValue("d_cod", objDemoext.d_cod);
                cmm.Parameters.AddWithValue("d_nome", objDemoext.d_nome);
                cmm.Parameters.AddWithValue("d_sinal", objDemoext.d_sinal);
                cmm.Parameters.AddWithValue("d_grau", objDemoext.d_grau);
                cmm.ExecuteScalar();

                return "OK";
            }
            catch (Exception excecao)
            {
                DB_Funcoes.gravaErro(excecao.ToString());
                return excecao.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        public static List<CL_Demoext> listar(string con)
		{
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
			Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Sorting by d_cod makes the list follow code order as the database compares that
            // column.
            String strPesquisa = @"SELECT * FROM demoext ORDER BY d_cod";
            List<CL_Demoext> lstDemoext = new List<CL_Demoext>();
            NpgsqlCommand cmm = new NpgsqlCommand(strPesquisa, Conn);
            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmm.ExecuteReader();
                // No rows gives an empty list, while an error gives null, so callers can tell
                // "nothing stored" apart from "could not read".
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lstDemoext.Add(new CL_Demoext(dr));
                    }

                    dr.Close();
                    return lstDemoext;
                }
                else
                {
                    return lstDemoext;
                }
            }
            catch (Exception excecao)
            {
                DB_Funcoes.gravaErro(excecao.ToString());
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
    }//fim DB_Demoext
}
