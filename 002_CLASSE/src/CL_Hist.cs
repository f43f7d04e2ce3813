/*
 * Holds one row of his_cod, four his_nome and four his_var columns. It is either built from an
 * NpgsqlDataReader positioned on that row or left empty by the parameterless constructor.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Hist
    {
        public Int32 his_cod { get; set; }
        public string his_nome1 { get; set; }
        public string his_nome2 { get; set; }
        public string his_nome3 { get; set; }
        public string his_nome4 { get; set; }
        /// <summary>
        /// The reader constructor does not fill his_usada, so it stays null unless a caller sets
        /// it.
        /// </summary>
        public string his_usada { get; set; }
        public string his_var1 { get; set; }
        public string his_var2 { get; set; }
        public string his_var3 { get; set; }
        public string his_var4 { get; set; }

        public CL_Hist(NpgsqlDataReader dr)
        {
            // A DBNull code becomes 0; any other value goes through Convert.ToInt32, which throws
            // if it is not numeric.
            this.his_cod        =  dr["his_cod"] is DBNull ? 0 : Convert.ToInt32(dr["his_cod"]);
            // DBNull.ToString() returns an empty string, so NULL text columns become "". Trim
            // strips padding, for example "ABC  " becomes "ABC". A missing column name makes the
            // reader throw.
            this.his_nome1      =  dr["his_nome1"].ToString().Trim();
            this.his_nome2      =  dr["his_nome2"].ToString().Trim();
            this.his_nome3      =  dr["his_nome3"].ToString().Trim();
            this.his_nome4      =  dr["his_nome4"].ToString().Trim();
            this.his_var1       =  dr["his_var1"].ToString().Trim();
            this.his_var2       =  dr["his_var2"].ToString().Trim();
            this.his_var3       =  dr["his_var3"].ToString().Trim();
            this.his_var4       =  dr["his_var4"].ToString().Trim();
        }
        public CL_Hist()
        {

        }

    }
}
