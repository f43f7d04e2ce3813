/*
 * Reads and writes rows of the condominio table in PostgreSQL through Npgsql: it finds the next
 * id, loads one row, inserts, updates, deletes, and lists with filters. Every method passes its
 * connection text to DB_Funcoes.DesmontaConexao, rebuilds the inherited CONEXAO with montaDAO, and
 * opens a new connection held in the static Conn. Each method closes that connection in its
 * finally block. Failures are logged with DB_Funcoes.gravaErro and returned as values rather than
 * thrown: 0, null, or the exception text in place of "OK".
 */
namespace BANCO
{
	using CLASSE;
	using Npgsql;
	using System;
	using System.Collections.Generic;
	using System.Data;

	public class DB_Condominio : Conexao
	{
		public DB_Condominio()
		{
		}

		/// <summary>
		/// Reads the highest c_id and returns it plus one, so a table whose top id is 41 yields 42.
		/// </summary>
		public static int buscaCod(string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			CONEXAO = montaDAO(CONEXAO);
			Conn = new NpgsqlConnection(CONEXAO);
			NpgsqlCommand command = new NpgsqlCommand("SELECT c_id FROM condominio ORDER BY c_id DESC LIMIT 1", Conn);
			try
			{
				Conn.Open();
				NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default);
				if (dr.HasRows)
				{
					if (dr.Read())
					{
						return (Convert.ToInt32(dr["c_id"]) + 1);
					}
					return 0;
				}
				// An empty table yields 1 as the first code.
				return 1;
			}
			catch (Exception ex)
			{
				DB_Funcoes.gravaErro(ex.ToString());
				// 0 marks a failure, distinct from the 1 returned for an empty table.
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
		/// Returns the row whose c_id matches, or null when there is none or the query fails. The
		/// LEFT JOINs keep the row even when no participant or development matches.
		/// </summary>
		public static CL_Condominio buscaCondominio(int c_cod, string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			CONEXAO = montaDAO(CONEXAO);
			Conn = new NpgsqlConnection(CONEXAO);
			NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM condominio LEFT JOIN particip ON c_clicod=p_cod LEFT JOIN empreendimentos ON c_condomi=emp_id WHERE c_id=@c_id", Conn);
			command.Parameters.AddWithValue("c_id", c_cod);
			try
			{
				Conn.Open();
				NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default);
				if (dr.HasRows)
				{
					if (dr.Read())
					{
						return new CL_Condominio(dr);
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
				if (Conn.State == ConnectionState.Open)
				{
					Conn.Close();
				}
			}
		}

		/// <summary>
		/// c_id is not part of the insert. Callers see "OK" on success and the full exception text
		/// otherwise.
		/// </summary>
		public static string gravaCondominio(CL_Condominio objCondominio, string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			CONEXAO = montaDAO(CONEXAO);
			Conn = new NpgsqlConnection(CONEXAO);
			try
			{
				Conn.Open();
				NpgsqlCommand command = new NpgsqlCommand("INSERT INTO condominio (c_condomi, c_diavcto, c_clicod) VALUES(@c_condomi, @c_diavcto, @c_clicod)", Conn);
				command.Parameters.AddWithValue("c_condomi", objCondominio.c_condomi);
				command.Parameters.AddWithValue("c_diavcto", objCondominio.c_diavcto);
				command.Parameters.AddWithValue("c_clicod", objCondominio.c_clicod);
				// ExecuteScalar only runs the statement here; its result is ignored.
				command.ExecuteScalar();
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
		/// One static connection is shared by all methods, and each call replaces it with a new
		/// instance.
		/// </summary>
		public static NpgsqlConnection Conn { get; set; }

		/// <summary>
		/// Updates by c_id. The affected-row count is not checked, so an id with no matching row
		/// still returns "OK".
		/// </summary>
		public static string alteraCondominio(CL_Condominio objCondominio, string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			CONEXAO = montaDAO(CONEXAO);
			Conn = new NpgsqlConnection(CONEXAO);
			try
			{
				Conn.Open();
				NpgsqlCommand command = new NpgsqlCommand("UPDATE condominio SET c_condomi=@c_condomi, c_diavcto=@c_diavcto, c_clicod=@c_clicod WHERE c_id=@c_id", Conn);
				command.Parameters.AddWithValue("c_condomi", objCondominio.c_condomi);
				command.Parameters.AddWithValue("c_diavcto", objCondominio.c_diavcto);
				command.Parameters.AddWithValue("c_clicod", objCondominio.c_clicod);
				command.Parameters.AddWithValue("c_id", objCondominio.c_id);
				command.ExecuteScalar();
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
		/// Only objCondominio.c_id is used. As with the update, deleting a missing id still returns
		/// "OK".
		/// </summary>
		public static string excluiCondominio(CL_Condominio objCondominio, string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			CONEXAO = montaDAO(CONEXAO);
			Conn = new NpgsqlConnection(CONEXAO);
			try
			{
				Conn.Open();
				NpgsqlCommand command = new NpgsqlCommand("DELETE FROM condominio WHERE c_id=@c_id", Conn);
				command.Parameters.AddWithValue("c_id", objCondominio.c_id);
				command.ExecuteScalar();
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
		/// A p_cod or emp_id of 0 means no filter on that column. Returns an empty list when
		/// nothing matches and null on error.
		/// </summary>
		public static List<CL_Condominio> listar(int p_cod, int emp_id, string ordem, string con)
		{
			DB_Funcoes.DesmontaConexao(con);
			CONEXAO = montaDAO(CONEXAO);
			Conn = new NpgsqlConnection(CONEXAO);
			// c_id>=0 gives a base condition, so each optional filter can be appended with AND.
			string cmdText = "SELECT * FROM condominio LEFT JOIN particip ON c_clicod=p_cod LEFT JOIN empreendimentos ON c_condomi=emp_id WHERE c_id>=0";
			if (p_cod != 0)
			{
				cmdText += " AND c_clicod=@p_cod";
			}
			if (emp_id != 0)
			{
				cmdText += " AND c_condomi=@emp_id";
			}
			if (ordem == "N")
			{
				// Keeps rows never updated, or last updated before the first day of the current
				// month.
				cmdText += " AND (c_ultatuliz < @data OR c_ultatuliz IS NULL)";
			}
			cmdText += " ORDER BY c_condomi, c_clicod";
			List<CL_Condominio> list = new List<CL_Condominio>();
			// The first day of the current month: called on the 17th, this is the 1st of that same
			// month.
			DateTime time = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			NpgsqlCommand command = new NpgsqlCommand(cmdText, Conn);
			// Sent as text from ToShortDateString, so its format follows the current culture.
			command.Parameters.AddWithValue("data", time.ToShortDateString());
			command.Parameters.AddWithValue("p_cod", p_cod);
			command.Parameters.AddWithValue("emp_id", emp_id);
			try
			{
				Conn.Open();
				NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default);
				if (!reader.HasRows)
				{
					return list;
				}
				while (reader.Read())
				{
					list.Add(new CL_Condominio(reader));
				}
				reader.Close();
				return list;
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
	}
}
