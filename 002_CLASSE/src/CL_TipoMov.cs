/*
 * Maps one database row into an integer code and six trimmed strings, turning a NULL code into 0
 * and NULL text into an empty string. The parameterless constructor leaves the properties at their
 * defaults.
 */
namespace CLASSE
{
    using Npgsql;
    using System;
    using System.Data.Common;
    using System.Runtime.CompilerServices;

    public class CL_TipoMov
    {
        public CL_TipoMov()
        {
        }

        public CL_TipoMov(NpgsqlDataReader dr)
        {
            // A code value outside the Int32 range makes Convert.ToInt32 throw, so no object is
            // built.
            this.t_codigo = (dr["t_codigo"] is DBNull) ? 0 : Convert.ToInt32(dr["t_codigo"]);
            this.t_descri = dr["t_descri"].ToString().Trim();
            this.t_tipo = dr["t_tipo"].ToString().Trim();
            this.t_acumul = dr["t_acumul"].ToString().Trim();
            this.t_somatot = dr["t_somatot"].ToString().Trim();
            this.t_ctacre = dr["t_ctacre"].ToString().Trim();
            this.t_ctadeb = dr["t_ctadeb"].ToString().Trim();
        }

        public string t_acumul { get; set; }

        public int t_codigo { get; set; }

        public string t_ctacre { get; set; }

        public string t_ctadeb { get; set; }

        public string t_descri { get; set; }

        public string t_somatot { get; set; }

        public string t_tipo { get; set; }
    }
}
