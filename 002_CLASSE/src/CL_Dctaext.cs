/*
 * Holds one row of code, account, account description, value and sign, all read by column name
 * from an Npgsql reader.
 */
using     System;
using     Npgsql;

namespace   CLASSE
{
    public  class   CL_Dctaext
    {
        public      string     dc_cod               { get; set; }
        public      string     dc_conta             { get; set; }
        public      string     dc_dconta            { get; set; }
        public      double     dc_valor             { get; set; }
        public      string     dc_sinal             { get; set; }
        public CL_Dctaext()
        {
        }

        public CL_Dctaext(NpgsqlDataReader dr)
        {
            dc_cod                  = dr["dc_cod"].ToString().Trim();
            dc_conta                = dr["dc_conta"].ToString().Trim();
            dc_dconta               = dr["dc_dconta"].ToString().Trim();
            // Only the value is numeric, and DBNull becomes 0. The text columns, the sign
            // included, become empty strings when null.
            dc_valor                = dr["dc_valor"] is DBNull ? 0 : Convert.ToDouble(dr["dc_valor"]);
            dc_sinal                = dr["dc_sinal"].ToString().Trim();
    }
    }
}
