/*
 * Maps one row linking a d_cod and d_linha to an account, its description, a value and a sign.
 * CL_Demonst holds a list of these in its democta property.
 */
using     System;
using     Npgsql;

namespace   CLASSE
{
    public class CL_Democta
    {
        public int d_id { get; set; }
        public int d_cod { get; set; }
        public int d_linha { get; set; }
        public string d_conta { get; set; }
        public double d_valor { get; set; }
        public string d_dconta { get; set; }
        public string d_sinal { get; set; }

        public CL_Democta()
        {
        }

        /// <summary>
        /// Integer and double columns fall back to 0 on DBNull, and text columns to trimmed empty
        /// strings.
        /// </summary>
        public CL_Democta(NpgsqlDataReader dr)
        {
            d_id = dr["d_id"] is DBNull ? 0 : Convert.ToInt32(dr["d_id"]);
            d_cod = dr["d_cod"] is DBNull ? 0 : Convert.ToInt32(dr["d_cod"]);
            d_linha = dr["d_linha"] is DBNull ? 0 : Convert.ToInt32(dr["d_linha"]);
            d_conta = dr["d_conta"].ToString().Trim();
            d_valor = dr["d_valor"] is DBNull ? 0 : Convert.ToDouble(dr["d_valor"]);
            d_dconta = dr["d_dconta"].ToString().Trim();
            d_sinal = dr["d_sinal"].ToString().Trim();
        }
    }
}
