/*
 * Reads one database row into a plain object with nine properties. The reader constructor fills
 * each property from the column of the same name and turns nulls into defaults. The empty
 * constructor leaves everything unset, for callers that assign the properties themselves.
 */
using Newtonsoft.Json;
using Operacoes;
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Movmdfe
    {
        public int mv_id { get; set; }                           // Número identificador / gerado pelo DBMS
        public int mv_codigo { get; set; }                       // Código da filial (int4) 
        public string mv_serie { get; set; }                     // Série (char 3)
        public DateTime mv_data { get; set; }                    // Data (date)
        public string mv_tpdoc { get; set; }                     // Tipo de Documento (char 1)
        public string mv_chave { get; set; }                     // Chave da nota fiscal (char 44)
        public double mv_totnota { get; set; }                   // Total da nota (float8)
        public double mv_peso { get; set; }                      // Peso (float8)
        public string mv_moddoc { get; set; }                    // Modelo do documento (char 3)


        public CL_Movmdfe()
        {

        }

        /// <summary>
        /// The reader must be positioned on a row that has every column read below, or the indexer
        /// throws.
        /// </summary>
        public CL_Movmdfe(NpgsqlDataReader dr)
        {
            // A null number becomes 0, so a stored 0 and a null cannot be told apart afterwards.
            mv_id = dr["mv_id"] is DBNull ? 0 : Convert.ToInt32(dr["mv_id"]);
            mv_codigo = dr["mv_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["mv_codigo"]);
            // Convert.ToString turns a database null into an empty string, and Trim strips the
            // padding of fixed-width char columns.
            mv_serie = Convert.ToString(dr["mv_serie"]).Trim();
            // A null date becomes DateTime.MinValue, so that value marks a missing date.
            mv_data = dr["mv_data"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["mv_data"]);
            mv_tpdoc = Convert.ToString(dr["mv_tpdoc"]).Trim();
            mv_chave = Convert.ToString(dr["mv_chave"]).Trim();
            mv_totnota = dr["mv_totnota"] is DBNull ? 0 : Convert.ToDouble(dr["mv_totnota"]);
            mv_peso = dr["mv_peso"] is DBNull ? 0 : Convert.ToDouble(dr["mv_peso"]);
            mv_moddoc = Convert.ToString(dr["mv_moddoc"]).Trim();
        }
    }
}
