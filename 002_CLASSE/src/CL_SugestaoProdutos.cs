/*
 * Maps one database row into an object whose properties mirror the columns one to one: integer
 * columns become int, quantity and value columns become double, and text columns become trimmed
 * strings. NULL numbers arrive as 0 or 0.0 and NULL text as an empty string, so a caller cannot
 * tell a missing value from a real zero. The parameterless constructor leaves the properties at
 * their defaults, with strings null, for code that fills them by hand.
 */
namespace CLASSE
{
    using Npgsql;
    using System;
    using System.Data.Common;
    using System.Runtime.CompilerServices;

    public class CL_SugestaoProdutos
    {
        public CL_SugestaoProdutos()
        {
        }

        /// <summary>
        /// The reader must already be on a row and must expose every column named here. Lookup is
        /// by name, so the column order in the query does not matter. An integer value outside the
        /// Int32 range makes Convert.ToInt32 throw, and no object is built.
        /// </summary>
        public CL_SugestaoProdutos(NpgsqlDataReader dr)
        {
            this.p_id = (dr["p_id"] is DBNull) ? 0 : Convert.ToInt32(dr["p_id"]);
            this.p_idsug = (dr["p_idsug"] is DBNull) ? 0 : Convert.ToInt32(dr["p_idsug"]);
            this.p_estcod = dr["p_estcod"].ToString().Trim();
            this.p_ngrupo = (dr["p_ngrupo"] is DBNull) ? 0 : Convert.ToInt32(dr["p_ngrupo"]);
            this.p_nsgrup = (dr["p_nsgrup"] is DBNull) ? 0 : Convert.ToInt32(dr["p_nsgrup"]);
            this.p_tpprod = dr["p_tpprod"].ToString().Trim();
            this.p_nome = dr["p_nome"].ToString().Trim();
            // When the source column is a decimal type, conversion to double can add binary
            // rounding, so sums of these fields done in C# may differ in the last digits from the
            // same sums done in SQL.
            this.p_unmov = (dr["p_unmov"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_unmov"]);
            this.p_qtdsegur = (dr["p_qtdsegur"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtdsegur"]);
            this.p_totvda = (dr["p_totvda"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_totvda"]);
            this.p_qtdatu = (dr["p_qtdatu"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtdatu"]);
            this.p_qtdsug = (dr["p_qtdsug"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtdsug"]);
            this.p_qtdcpa = (dr["p_qtdcpa"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtdcpa"]);
            this.p_vlrcpa = (dr["p_vlrcpa"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_vlrcpa"]);
            this.p_totcpa = (dr["p_totcpa"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_totcpa"]);
            this.p_qtdtrans = (dr["p_qtdtrans"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtdtrans"]);
            this.p_curva = dr["p_curva"].ToString().Trim();
            // The twelve numbered quantities, p_qtd1 to p_qtd12, are read independently: NULL in
            // p_qtd3 and 4 in p_qtd4 give 0.0 and 4.0, and the other slots are unaffected.
            this.p_qtd1 = (dr["p_qtd1"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd1"]);
            this.p_qtd2 = (dr["p_qtd2"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd2"]);
            this.p_qtd3 = (dr["p_qtd3"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd3"]);
            this.p_qtd4 = (dr["p_qtd4"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd4"]);
            this.p_qtd5 = (dr["p_qtd5"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd5"]);
            this.p_qtd6 = (dr["p_qtd6"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd6"]);
            this.p_qtd7 = (dr["p_qtd7"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd7"]);
            this.p_qtd8 = (dr["p_qtd8"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd8"]);
            this.p_qtd9 = (dr["p_qtd9"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd9"]);
            this.p_qtd10 = (dr["p_qtd10"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd10"]);
            this.p_qtd11 = (dr["p_qtd11"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd11"]);
            this.p_qtd12 = (dr["p_qtd12"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtd12"]);
            this.p_qtdlojas = (dr["p_qtdlojas"] is DBNull) ? 0.0 : Convert.ToDouble(dr["p_qtdlojas"]);
            this.p_nrreco = (dr["p_nrreco"] is DBNull) ? 0 : Convert.ToInt32(dr["p_nrreco"]);
            // The last three text columns are trimmed like the others, so trailing padding from
            // fixed-width columns is dropped, and comparisons against these fields must use
            // unpadded values.
            this.p_ctipo = dr["p_ctipo"].ToString().Trim();
            this.p_cforma = dr["p_cforma"].ToString().Trim();
            this.p_ctrreg = dr["p_ctrreg"].ToString().Trim();
        }

        public string p_cforma { get; set; }

        public string p_ctipo { get; set; }

        public string p_ctrreg { get; set; }

        public string p_curva { get; set; }

        public string p_estcod { get; set; }

        public int p_id { get; set; }

        public int p_idsug { get; set; }

        public string p_nome { get; set; }

        public int p_nrreco { get; set; }

        public int p_nsgrup { get; set; }

        public int p_ngrupo { get; set; }

        public double p_qtd1 { get; set; }

        public double p_qtd10 { get; set; }

        public double p_qtd11 { get; set; }

        public double p_qtd12 { get; set; }

        public double p_qtd2 { get; set; }

        public double p_qtd3 { get; set; }

        public double p_qtd4 { get; set; }

        public double p_qtd5 { get; set; }

        public double p_qtd6 { get; set; }

        public double p_qtd7 { get; set; }

        public double p_qtd8 { get; set; }

        public double p_qtd9 { get; set; }

        public double p_qtdatu { get; set; }

        public double p_qtdcpa { get; set; }

        public double p_qtdlojas { get; set; }

        public double p_qtdsegur { get; set; }

        public double p_qtdsug { get; set; }

        public double p_qtdtrans { get; set; }

        public double p_totcpa { get; set; }

        public double p_totvda { get; set; }

        public double p_unmov { get; set; }

        public double p_vlrcpa { get; set; }

        public string p_tpprod { get; set; }
    }
}
