/*
 * Holds one row from a PostgreSQL reader and merges its separate date column and m_hora text
 * column into the single m_data value. Null numbers become 0, and null text becomes an empty
 * string.
 */
using System;
using System.Windows.Forms;

using System.Data.OleDb;

using Npgsql;

namespace CLASSE
{
  public class CL_MovAnimais
  {
    #region Properties - Mov_Animais

    public Int64 m_id
    {
      get;
      set;
    }

    public Int64 m_numero
    {
      get;
      set;
    }

    public DateTime m_data
    {
      get;
      set;
    }

    public int m_animal
    {
      get;
      set;
    }

    public string m_nomanim
    {
      get;
      set;
    }

    public string m_estcod
    {
      get;
      set;
    }

    public string m_descri
    {
      get;
      set;
    }

    public double m_qtdade
    {
      get;
      set;
    }

    public double m_unitario
    {
      get;
      set;
    }

    public double m_vlrtot
    {
      get;
      set;
    }

    public int m_cliente
    {
      get;
      set;
    }

    public string m_clinome
    {
      get;
      set;
    }

    public string m_hora
    {
      get;
      set;
    }

    #endregion Properties - Mov_Animais

    public CL_MovAnimais()
    {

    }

    public CL_MovAnimais(NpgsqlDataReader dr)
    {
      this.m_id = dr["m_id"] is System.DBNull ? 0 : Convert.ToInt64(dr["m_id"]);
      this.m_numero = dr["m_numero"] is System.DBNull ? 0 : Convert.ToInt64(dr["m_numero"]);
      // A null date becomes 1 January of year 1, and it still goes through the merge with m_hora
      // at the end of the constructor.
      this.m_data = dr["m_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_data"]);
      this.m_animal = dr["m_animal"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_animal"]);
      this.m_nomanim = dr["m_nomanim"].ToString().Trim();
      this.m_estcod = dr["m_estcod"].ToString().Trim();
      this.m_descri = dr["m_descri"].ToString().Trim();
      this.m_qtdade = dr["m_qtdade"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_qtdade"]);
      this.m_unitario = dr["m_unitario"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_unitario"]);
      // m_vlrtot is read exactly as stored; it is not computed from m_qtdade and m_unitario.
      this.m_vlrtot = dr["m_vlrtot"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_vlrtot"]);
      this.m_cliente = dr["m_cliente"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_cliente"]);
      this.m_clinome = dr["m_clinome"].ToString().Trim();
      this.m_hora = dr["m_hora"].ToString().Trim();

      // Rebuilds m_data from its short date text plus the hora text, then parses that back using
      // the current culture. For example, 15 March 2020 and "14:30" give 15/03/2020 14:30. Any
      // time already in the date column is replaced, and a hora that does not parse throws out of
      // the constructor, since nothing here catches it.
      this.m_data = Convert.ToDateTime(this.m_data.ToShortDateString() + " " + this.m_hora);
    }
  }
}
