/*
 * Holds one database row as settable properties. The reader constructor copies a subset of columns
 * from the current row of an NpgsqlDataReader: SQL NULL becomes 0 for numbers, January 1 of year 1
 * for the date, and an empty string for text. The parameterless constructor leaves every property
 * at its default, for code that assigns the properties directly.
 */
using System;

namespace CLASSE
{
    public class CL_Bico
    {
        public int b_cod { get; set; }
        public DateTime b_data { get; set; }
        public double b_abre { get; set; }
        public double b_fecha { get; set; }
        public double b_fechapar { get; set; }
        public string b_estcod { get; set; }
        public int b_tanque { get; set; }
        public int b_aferic { get; set; }
        public double b_venda { get; set; }
        public string b_calc { get; set; }
        public string b_trancar { get; set; }
        public double b_abertura { get; set; }
        public double b_compra { get; set; }
        public double b_disponi { get; set; }
        public double b_estescri { get; set; }
        public double b_qtdperda { get; set; }
        public double b_qtdganho { get; set; }
        public double b_fechafis { get; set; }
        public int b_nrinterv { get; set; }
        public string b_motivo { get; set; }
        public string b_nomeint { get; set; }
        public string b_cnpjint { get; set; }
        public string b_cpfint { get; set; }
        public int b_bomba { get; set; }
        /// <summary>
        /// This property and every one declared after it are never read from the row, so an
        /// instance built from a reader keeps them at 0 or null until they are assigned.
        /// </summary>
        public double b_vlrabastec { get; set; }
        public string b_estnome { get; set; }
        public double b_estpcven { get; set; }
        public double b_vlrunitabast { get; set; }
        public double b_litrosabast { get; set; }
        public double b_totalabast { get; set; }
        public int b_idabast { get; set; }
        public string b_tipo { get; set; }
        public int b_altera { get; set; }

        public CL_Bico()
        {
        }
        
        /// <summary>
        /// Reads columns by name from the row the reader is currently on, so Read must already have
        /// returned true and the query must return each column named here. A missing name makes the
        /// indexer throw, and so does a non-null value that Convert cannot turn into the target
        /// type.
        /// </summary>
        public CL_Bico(Npgsql.NpgsqlDataReader dr)
        {
            b_abertura = dr["b_abertura"] is DBNull ? 0 : Convert.ToDouble(dr["b_abertura"]);
            b_abre = dr["b_abre"] is DBNull ? 0 : Convert.ToDouble(dr["b_abre"]);
            b_aferic  = dr["b_aferic"]  is DBNull ? 0 : Convert.ToInt32(dr["b_aferic"]);
            b_bomba = dr["b_bomba"] is DBNull ? 0 : Convert.ToInt32(dr["b_bomba"]);
            // DBNull.ToString returns an empty string, so a NULL text column becomes "" rather
            // than null, and Trim strips padding such as that of fixed-width char columns.
            b_calc = dr["b_calc"].ToString().Trim();
            b_cnpjint = dr["b_cnpjint"].ToString().Trim();
            b_cod  = dr["b_cod"]  is DBNull ? 0 : Convert.ToInt32(dr["b_cod"]);
            // Day and month are both 01, so this parse gives January 1 of year 1, the same as
            // DateTime.MinValue, whether the culture reads the day or the month first. It marks a
            // NULL date.
            b_data  = dr["b_data"]  is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["b_data"]);
            b_fecha  = dr["b_fecha"]  is DBNull ? 0 : Convert.ToDouble(dr["b_fecha"]);
            b_fechapar  = dr["b_fechapar"]  is DBNull ? 0 : Convert.ToDouble(dr["b_fechapar"]);
            b_estcod = dr["b_estcod"].ToString().Trim();
            b_tanque  = dr["b_tanque"]  is DBNull ? 0 : Convert.ToInt32(dr["b_tanque"]);
            b_venda  = dr["b_venda"]  is DBNull ? 0 : Convert.ToDouble(dr["b_venda"]);
            b_trancar = dr["b_trancar"].ToString().Trim();
            b_compra  = dr["b_compra"]  is DBNull ? 0 : Convert.ToDouble(dr["b_compra"]);
            b_disponi  = dr["b_disponi"]  is DBNull ? 0 : Convert.ToDouble(dr["b_disponi"]);
            b_estescri  = dr["b_estescri"]  is DBNull ? 0 : Convert.ToDouble(dr["b_estescri"]);
            b_qtdperda  = dr["b_qtdperda"]  is DBNull ? 0 : Convert.ToDouble(dr["b_qtdperda"]);
            b_qtdganho  = dr["b_qtdganho"]  is DBNull ? 0 : Convert.ToDouble(dr["b_qtdganho"]);
            b_fechafis  = dr["b_fechafis"]  is DBNull ? 0 : Convert.ToDouble(dr["b_fechafis"]);
            b_nrinterv  = dr["b_nrinterv"]  is DBNull ? 0 : Convert.ToInt32(dr["b_nrinterv"]);
            b_motivo = dr["b_motivo"].ToString().Trim();
            b_nomeint = dr["b_nomeint"].ToString().Trim();
            b_cpfint = dr["b_cpfint"].ToString().Trim();
        }
    }
}
