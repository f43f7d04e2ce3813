/*
 * Turns one Npgsql reader row into a flat object of inv_ columns, mapping NULL numbers to 0, NULL
 * text to an empty trimmed string, and NULL dates to January 1 of year 1. A parameterless
 * constructor is also provided for building an instance by hand.
 */
using System;

namespace CLASSE
{
    public class CL_Inventario
    {
        public string inv_cod { get; set; }
        public int inv_ngrupo { get; set; }
        public string inv_grupo { get; set; }
        public int inv_nsgrup { get; set; }
        public string inv_famil { get; set; }
        public string inv_tpprod { get; set; }
        public string inv_nome { get; set; }
        public string inv_cfisc { get; set; }
        public double inv_qtdade { get; set; }
        public double inv_vlrtot { get; set; }
        public double inv_medio { get; set; }
        public double inv_icm { get; set; }
        public DateTime inv_datain { get; set; }
        public DateTime inv_datafn { get; set; }
        public string inv_unid { get; set; }
        public double inv_ucusto { get; set; }
        public int inv_tribut { get; set; }
        public double inv_basest { get; set; }
        public double inv_icmst { get; set; }
        public string inv_st { get; set; }
        public int inv_usuar { get; set; }
        public double inv_pcven { get; set; }

        /// <summary>
        /// Reads the current row by column name, so every inv_ column named below must be present
        /// in the query, and assignment order has no effect on the result.
        /// </summary>
        public CL_Inventario(Npgsql.NpgsqlDataReader dr)
        {
            inv_cod = dr["inv_cod"].ToString().Trim();
            inv_ngrupo = dr["inv_ngrupo"] is System.DBNull ? 0 : Convert.ToInt32(dr["inv_ngrupo"]);
            inv_basest = dr["inv_basest"] is System.DBNull ? 0 : Convert.ToDouble(dr["inv_basest"]);
            inv_cfisc = dr["inv_cfisc"].ToString().Trim();
            // For NULL dates the string "01/01/0001" is parsed by Convert.ToDateTime with the
            // current culture. Day-first and month-first cultures both read it as January 1 of
            // year 1, which equals default(DateTime), the value a parameterless instance holds.
            inv_datafn = dr["inv_datafn"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["inv_datafn"]);
            inv_datain = dr["inv_datain"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["inv_datain"]);
            inv_famil = dr["inv_famil"].ToString().Trim();
            inv_grupo = dr["inv_grupo"].ToString().Trim();
            inv_icm = dr["inv_icm"] is System.DBNull ? 0 : Convert.ToDouble(dr["inv_icm"]);
            inv_icmst = dr["inv_icmst"] is System.DBNull ? 0 : Convert.ToDouble(dr["inv_icmst"]);
            inv_medio = dr["inv_medio"] is System.DBNull ? 0 : Convert.ToDouble(dr["inv_medio"]);
            inv_nome = dr["inv_nome"].ToString().Trim();
            inv_nsgrup = dr["inv_nsgrup"] is System.DBNull ? 0 : Convert.ToInt32(dr["inv_nsgrup"]);
            inv_qtdade = dr["inv_qtdade"] is System.DBNull ? 0 : Convert.ToDouble(dr["inv_qtdade"]);
            inv_st = dr["inv_st"].ToString().Trim();
            inv_tpprod = dr["inv_tpprod"].ToString().Trim();
            // inv_tribut is an int, so Convert.ToInt32 rounds a fractional value to the even
            // neighbour; for example, 1.5 gives 2 and 2.5 also gives 2.
            inv_tribut = dr["inv_tribut"] is System.DBNull ? 0 : Convert.ToInt32(dr["inv_tribut"]);
            inv_ucusto = dr["inv_ucusto"] is System.DBNull ? 0 : Convert.ToDouble(dr["inv_ucusto"]);
            inv_unid = dr["inv_unid"].ToString().Trim();
            inv_usuar = dr["inv_usuar"] is System.DBNull ? 0 : Convert.ToInt32(dr["inv_usuar"]);
            inv_vlrtot = dr["inv_vlrtot"] is System.DBNull ? 0 : Convert.ToDouble(dr["inv_vlrtot"]);
            inv_pcven = dr["inv_pcven"] is System.DBNull ? 0 : Convert.ToDouble(dr["inv_pcven"]);


        }
        /// <summary>
        /// Leaves strings null, numbers 0 and both dates at default(DateTime).
        /// </summary>
        public CL_Inventario()
        {

        }
    }
}
