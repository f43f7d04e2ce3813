/*
 * Flattens one Npgsql row that carries both est_ and mov_ columns into a single object. The reader
 * constructor trims text and turns NULL numbers into 0; the empty constructor leaves every
 * property at its default.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Mv
    {
        public int mov_nitem { get; set; }
        public string est_cod { get; set; }
        public string est_nome { get; set; }
        public string est_nome2 { get; set; }
        public string mov_serie { get; set; }
        /// <summary>
        /// Read with Convert.ToInt64, so values past the int range still fit.
        /// </summary>
        public long mov_nfisc { get; set; }
        public int est_ngrupo { get; set; }
        public int mov_fornec { get; set; }
        public int est_nsgrup { get; set; }
        public string est_nome3 { get; set; }
        public string est_nome4 { get; set; }
        public double mov_qtdade { get; set; }
        public double mov_vcussd { get; set; }

        public CL_Mv(NpgsqlDataReader dr)
        {
            est_cod = dr["est_cod"].ToString().Trim();
            est_nome = dr["est_nome"].ToString().Trim();
            est_nome2 = dr["est_nome2"].ToString().Trim();
            est_nome3 = dr["est_nome3"].ToString().Trim();
            est_nome4 = dr["est_nome4"].ToString().Trim();
            mov_nfisc = dr["mov_nfisc"] is DBNull ? 0 : Convert.ToInt64(dr["mov_nfisc"]);
            mov_serie = dr["mov_serie"].ToString().Trim();
            mov_fornec = dr["mov_fornec"] is DBNull ? 0 : Convert.ToInt32(dr["mov_fornec"]);
            est_ngrupo = dr["est_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["est_ngrupo"]);
            est_nsgrup = dr["est_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["est_nsgrup"]);
            // mov_nitem is read from the column mov_nitemxml, not from mov_nitem, so the query
            // must expose that name. A NULL gives 0.
            mov_nitem = dr["mov_nitemxml"] is DBNull ? 0 : Convert.ToInt32(dr["mov_nitemxml"]);
            mov_qtdade = dr["mov_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["mov_qtdade"]);
            mov_vcussd = dr["mov_vcussd"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vcussd"]);

        }

        public CL_Mv()
        {

        }
    }
}
