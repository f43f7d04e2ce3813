/*
 * Static methods that read and write the PostgreSQL table reparo through Npgsql. Every method
 * first passes con to DB_Funcoes.DesmontaConexao, then replaces Conexao.CONEXAO with the result of
 * montaDAO, opens a new connection stored in the shared static Conn, runs one parameterized
 * command and closes the connection in finally. Failures are logged with DB_Funcoes.gravaErro.
 * Reads then return null or 0, and writes return the exception text instead of "OK".
 */
using CLASSE;
using System;
using System.Collections.Generic;
using Npgsql;
using System.Windows.Forms;
using System.Data;

namespace BANCO
{
	public class DB_Reparo : Conexao
	{

		/// <summary>
		/// Each method call replaces this connection, so it holds only the connection of the most
		/// recent call.
		/// </summary>
		public static NpgsqlConnection Conn { get; set; }

		/// <summary>
		/// Builds a CL_Reparo from the first row whose r_cod matches. Returns null when nothing
		/// matches or an error occurs.
		/// </summary>
		public static CL_Reparo buscaReparo(int r_cod, string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			// montaDAO receives the current Conexao.CONEXAO, and its result overwrites that shared
			// value.
			Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
			Conn = new NpgsqlConnection(Conexao.CONEXAO);
			NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM reparo WHERE r_cod=@r_cod", Conn);
			cmd.Parameters.AddWithValue("r_cod", r_cod);

			try
			{
				Conn.Open();
				NpgsqlDataReader myReader = cmd.ExecuteReader();
				if (myReader.HasRows) 
					if (myReader.Read())
					{
						return new CL_Reparo(myReader);
					}
					else
						return null;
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
				// If Open threw, the state is not Open, so nothing is closed here.
				if (Conn.State == ConnectionState.Open)
				{
					Conn.Close();
				}
			}
		}

		/// <summary>
		/// Suggests the next code as the highest r_cod plus one, for example 41 gives 42. An empty
		/// table gives 1, and an error gives 0.
		/// </summary>
		public static int buscaCodigo(string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
			Conn = new NpgsqlConnection(Conexao.CONEXAO);
			NpgsqlCommand cmd = new NpgsqlCommand("SELECT r_cod FROM reparo ORDER BY r_cod DESC LIMIT 1", Conn);

			try
			{
				Conn.Open();
				NpgsqlDataReader myReader = cmd.ExecuteReader();
				if (myReader.HasRows)
					if (myReader.Read())
						return Convert.ToInt32(myReader["r_cod"]) + 1;
					else
						return 0;
				else
					return 1;
			}
			catch (Exception ex)
			{
				DB_Funcoes.gravaErro(ex.ToString());
				return 0;
			}

			finally
			{
				if (Conn.State == ConnectionState.Open)
				{
					Conn.Close();
				}
			}
		}

		/// <summary>
		/// An empty filter lists every row ordered by r_cod. No rows give an empty list, while an
		/// error gives null.
		/// </summary>
		public static List<CL_Reparo> listar(string reparo, string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
			Conn = new NpgsqlConnection(Conexao.CONEXAO);
			string Query = "SELECT * FROM reparo";
			if (reparo != "")
				Query = Query + " WHERE r_nome LIKE @reparo";
			Query = Query + " ORDER BY r_cod";
			List<CL_Reparo> objlista1 = new List<CL_Reparo>();
			NpgsqlCommand cmd = new NpgsqlCommand(Query, Conn);
			if (reparo != "")
				cmd.Parameters.AddWithValue("reparo", "%" + reparo + "%");
			try
			{
				Conn.Open();
				NpgsqlDataReader myReader = cmd.ExecuteReader();
				if (myReader.HasRows)
				{
					while (myReader.Read())
					{
						objlista1.Add(new CL_Reparo(myReader));
					}
					myReader.Close();
					return objlista1;
				}
				else
					return objlista1;
			}
			catch (Exception ex)
			{
				DB_Funcoes.gravaErro(ex.ToString());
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

		/// <summary>
		/// Inserts only r_nome, because r_cod is not part of the statement. Returns "OK", or the
		/// full exception text after logging it.
		/// </summary>
		public static string gravaReparo(CL_Reparo objReparo, string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
			Conn = new NpgsqlConnection(Conexao.CONEXAO);

			try
			{
				Conn.Open();
				NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO reparo (r_nome) VALUES (@r_nome)", Conn);
				cmd.Parameters.AddWithValue("r_nome", objReparo.r_nome);
				// ExecuteScalar only runs the statement here, and its return value is discarded.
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
				if (Conn.State == ConnectionState.Open)
				{
					Conn.Close();
				}
			}
		}

		/// <summary>
		/// Renames the row with objReparo.r_cod. Returns "OK" even when no row matches, since the
		/// affected count is not checked.
		/// </summary>
		public static string alteraReparo(CL_Reparo objReparo, string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
			Conn = new NpgsqlConnection(Conexao.CONEXAO);

			try
			{
				Conn.Open();
				NpgsqlCommand cmd = new NpgsqlCommand("UPDATE reparo SET r_nome=@r_nome WHERE r_cod=@r_cod", Conn);
				cmd.Parameters.AddWithValue("r_nome", objReparo.r_nome);
				cmd.Parameters.AddWithValue("r_cod", objReparo.r_cod);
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
				if (Conn.State == ConnectionState.Open)
				{
					Conn.Close();
				}
			}
		}

		/// <summary>
		/// Uses only objReparo.r_cod. Returns "OK" whether or not a row was removed.
		/// </summary>
		public static string excluiReparo(CL_Reparo objReparo, string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
			Conn = new NpgsqlConnection(Conexao.CONEXAO);

			try
			{
				Conn.Open();
				NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM reparo WHERE r_cod=@r_cod", Conn);
				cmd.Parameters.AddWithValue("r_cod", objReparo.r_cod);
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
				if (Conn.State == ConnectionState.Open)
				{
					Conn.Close();
				}
			}
		}

	}
}
