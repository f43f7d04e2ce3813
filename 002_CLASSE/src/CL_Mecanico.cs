using System;
using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// A mechanic or technician from the mecanico table; the logistics screens use the same
    /// record for couriers (entregadores) and their per-delivery rates.
    /// </summary>
    public class CL_Mecanico
    {
        public int mec_cod { get; set; }
        public string mec_nome { get; set; }
        public string mec_cida { get; set; }
        public double mec_vlhora { get; set; }
        public double mec_vlrassina { get; set; }
        public double mec_vlrensac { get; set; }
        public DateTime mec_dtfim { get; set; }
        /// <summary>
        /// Code and name as "12 - NAME", the text the combos show.
        /// </summary>
        public string mec_codNome { get; set; }

        public CL_Mecanico()
        {
        }

        /// <summary>
        /// Reads the mec_ columns of the current row; the callers join mecanico with LEFT JOIN, so
        /// every column may be NULL: numbers become 0, text "" and the end date 01/01/0001.
        /// </summary>
        public CL_Mecanico(NpgsqlDataReader dr)
        {
            mec_cod = dr["mec_cod"] is DBNull ? 0 : Convert.ToInt32(dr["mec_cod"]);
            mec_nome = dr["mec_nome"].ToString().Trim();
            mec_cida = dr["mec_cida"].ToString().Trim();
            mec_vlhora = dr["mec_vlhora"] is DBNull ? 0 : Convert.ToDouble(dr["mec_vlhora"]);
            mec_vlrassina = dr["mec_vlrassina"] is DBNull ? 0 : Convert.ToDouble(dr["mec_vlrassina"]);
            mec_vlrensac = dr["mec_vlrensac"] is DBNull ? 0 : Convert.ToDouble(dr["mec_vlrensac"]);
            mec_dtfim = dr["mec_dtfim"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["mec_dtfim"]);
            mec_codNome = mec_cod + " - " + mec_nome;
        }
    }
}
