/*
 * Maps one database row into a flat object. The reader constructor copies each named column into
 * the property of the same name, turning NULL into 0 for integers, DateTime.MinValue for dates and
 * an empty string for text, and it trims the text. The parameterless constructor leaves the
 * properties at their defaults for callers to fill. One property, s_gruposgrupo, is not a column
 * but a label built from four of them.
 */
namespace CLASSE
{
    using Npgsql;
    using System;
    using System.Data.Common;
    using System.Runtime.CompilerServices;

    public class CL_SugestaoCompra
    {
        public CL_SugestaoCompra()
        {
        }

        /// <summary>
        /// The reader must already be on a row and must expose every column named here. An integer
        /// outside the Int32 range makes Convert.ToInt32 throw, so no object is built.
        /// </summary>
        public CL_SugestaoCompra(NpgsqlDataReader dr)
        {
            this.s_id = (dr["s_id"] is DBNull) ? 0 : Convert.ToInt32(dr["s_id"]);
            // Day and month are both 1, so this literal parses to DateTime.MinValue whichever
            // order the current culture uses.
            this.s_datai = (dr["s_datai"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["s_datai"]);
            this.s_dataf = (dr["s_dataf"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["s_dataf"]);
            this.s_ndias = (dr["s_ndias"] is DBNull) ? 0 : Convert.ToInt32(dr["s_ndias"]);
            this.s_acresc = (dr["s_acresc"] is DBNull) ? 0 : Convert.ToInt32(dr["s_acresc"]);
            this.s_tiposug = dr["s_tiposug"].ToString().Trim();
            this.s_grupoi = (dr["s_grupoi"] is DBNull) ? 0 : Convert.ToInt32(dr["s_grupoi"]);
            this.s_sgrupoi = (dr["s_sgrupoi"] is DBNull) ? 0 : Convert.ToInt32(dr["s_sgrupoi"]);
            this.s_grupof = (dr["s_grupof"] is DBNull) ? 0 : Convert.ToInt32(dr["s_grupof"]);
            this.s_sgrupof = (dr["s_sgrupof"] is DBNull) ? 0 : Convert.ToInt32(dr["s_sgrupof"]);
            this.s_fornec = (dr["s_fornec"] is DBNull) ? 0 : Convert.ToInt32(dr["s_fornec"]);
            this.s_datamov = (dr["s_datamov"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["s_datamov"]);
            this.s_descrica = dr["s_descrica"].ToString().Trim();
            this.s_finaliz = dr["s_finaliz"].ToString().Trim();
            this.s_dtafinal = (dr["s_dtafinal"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["s_dtafinal"]);
            // Built from the raw column text, not the converted ints, so a NULL column leaves an
            // empty slot instead of 0; values 3, 12, 5 and 1 give "3 - 12 ate grupo 5 - 1".
            this.s_gruposgrupo = dr["s_grupoi"].ToString().Trim() + " - " + dr["s_sgrupoi"].ToString().Trim() + " ate grupo " + dr["s_grupof"].ToString().Trim() + " - " + dr["s_sgrupof"].ToString().Trim();
        }

        public int s_acresc { get; set; }

        public DateTime s_dataf { get; set; }

        public DateTime s_datai { get; set; }

        public DateTime s_datamov { get; set; }

        public string s_descrica { get; set; }

        public DateTime s_dtafinal { get; set; }

        public string s_finaliz { get; set; }

        public string s_gruposgrupo { get; set; }

        public int s_grupof { get; set; }

        public int s_grupoi { get; set; }

        public int s_fornec { get; set; }

        public int s_id { get; set; }

        public int s_ndias { get; set; }

        public int s_sgrupof { get; set; }

        public int s_sgrupoi { get; set; }

        public string s_tiposug { get; set; }
    }
}
