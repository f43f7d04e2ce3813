/*
 * Holds one row from a PostgreSQL reader, keeps its three date columns as display text, and works
 * out m_saldo from two integer columns.
 */
using System;
using System.Windows.Forms;

using System.Data.OleDb;

using Npgsql;

namespace CLASSE
{
  public class CL_Moldes
  {
    #region Properties - Moldes

    public int m_id
    {
      get;
      set;
    }

    public int m_cod
    {
      get;
      set;
    }

    public string m_descri
    {
      get;
      set;
    }

    public string m_datacpa
    {
      get;
      set;
    }

    public int m_nrutil
    {
      get;
      set;
    }

    public string m_ultuso
    {
      get;
      set;
    }

    public string m_ultreparo
    {
      get;
      set;
    }

    public string m_utilizando
    {
      get;
      set;
    }

    public int m_nrusado
    {
      get;
      set;
    }

    public double m_saldo
    {
      get;
      set;
    }

    #endregion Properties - Moldes

    public CL_Moldes()
    {

    }

    public CL_Moldes(NpgsqlDataReader dr)
    {
          this.m_id = dr["m_id"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_id"]);
          this.m_cod = dr["m_cod"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_cod"]);
          this.m_descri = dr["m_descri"].ToString().Trim();
          // Dates are kept as text with a midnight time removed, so "15/03/2020 00:00:00" becomes
          // "15/03/2020" under a day-first culture. A time other than midnight stays in the text,
          // and a null gives an empty string.
          this.m_datacpa = dr["m_datacpa"] is System.DBNull ? "" : dr["m_datacpa"].ToString().Replace("00:00:00", "").Trim();
          this.m_nrutil = dr["m_nrutil"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_nrutil"]);
          this.m_ultuso = dr["m_ultuso"] is System.DBNull ? "" : dr["m_ultuso"].ToString().Replace("00:00:00", "").Trim();
          this.m_ultreparo = dr["m_ultreparo"] is System.DBNull ? "" : dr["m_ultreparo"].ToString().Replace("00:00:00", "").Trim();
          this.m_utilizando = dr["m_utilizando"].ToString().Trim();
          this.m_nrusado = dr["m_nrusado"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_nrusado"]);
          // m_saldo is m_nrutil minus m_nrusado, computed once here; for example, 500 and 120 give
          // 380. It can be negative, and it is not recalculated when either property changes
          // later.
          this.m_saldo = this.m_nrutil - this.m_nrusado;
    }

  }
}
