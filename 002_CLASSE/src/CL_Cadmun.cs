/*
 * Builds a record from one database row, made mostly of trimmed strings plus seven doubles, and
 * embeds a CL_Estado built from that same row. The reader constructor first constructs the nested
 * CL_Estado, then copies its est_cod into uf, and only then reads its own columns. Because the
 * same reader is handed to CL_Estado, the row has to carry the columns both constructors read. The
 * parameterless constructor also creates an empty CL_Estado, so estado is not null after either
 * constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CLASSE
{
    public class CL_Cadmun
    {
        public string muncod { get; set; }
        public string muncoddv { get; set; }
        public string situacao { get; set; }
        public string munsinp { get; set; }
        public string munsiafi { get; set; }
        public string munnome { get; set; }
        public string munnomex { get; set; }
        public string observ { get; set; }
        public string munsinon { get; set; }
        public string munsinondv { get; set; }
        public string amazonia { get; set; }
        public string fronteira { get; set; }
        public string capital { get; set; }
        public string ufcod { get; set; }
        public string mesocod { get; set; }
        public string microcod { get; set; }
        public string msaudcod { get; set; }
        public string rsaudcod { get; set; }
        public string csaudcod { get; set; }
        public string rmetrcod { get; set; }
        public string aglcod { get; set; }
        public string anoinst { get; set; }
        public string anoext { get; set; }
        public string sucessor { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
        public double altitude { get; set; }
        public double area { get; set; }
        /// <summary>
        /// This object shares the row with this one. uf copies its est_cod once, at construction,
        /// and is not kept in step if estado or its est_cod is changed later.
        /// </summary>
        public CL_Estado estado { get; set; }
        public string uf { get; set; }
        public string muncoddimob { get; set; }
        public string codmun_rs { get; set; }
        public double ibsger { get; set; }
        public double ibssimp { get; set; }
        public double ibsmei { get; set; }

        public CL_Cadmun( Npgsql.NpgsqlDataReader dr)
        {   
            // Must run before the uf assignment below, which reads est_cod from the object created
            // here.
            estado = new CL_Estado(dr);
            uf = estado.est_cod;
            // Text columns go through ToString and Trim, which turns NULL into an empty string and
            // strips surrounding spaces.
            muncod = dr["muncod"].ToString().Trim();
            muncoddv = dr["muncoddv"].ToString().Trim();
            situacao = dr["situacao"].ToString().Trim();
            munsinp = dr["munsinp"].ToString().Trim();
            munsiafi = dr["munsiafi"].ToString().Trim();
            munnome = dr["munnome"].ToString().Trim();
            munnomex = dr["munnomex"].ToString().Trim();
            observ = dr["observ"].ToString().Trim();
            munsinon = dr["munsinon"].ToString().Trim();
            munsinondv = dr["munsinondv"].ToString().Trim();
            amazonia = dr["amazonia"].ToString().Trim();
            fronteira = dr["fronteira"].ToString().Trim();
            capital = dr["capital"].ToString().Trim();
            ufcod = dr["ufcod"].ToString().Trim();
            mesocod = dr["mesocod"].ToString().Trim();
            microcod = dr["microcod"].ToString().Trim();
            msaudcod = dr["msaudcod"].ToString().Trim();
            rsaudcod = dr["rsaudcod"].ToString().Trim();
            csaudcod = dr["csaudcod"].ToString().Trim();
            rmetrcod = dr["rmetrcod"].ToString().Trim();
            aglcod = dr["aglcod"].ToString().Trim();
            anoinst = dr["anoinst"].ToString().Trim();
            anoext = dr["anoext"].ToString().Trim();
            sucessor = dr["sucessor"].ToString().Trim();
            // Numeric columns map NULL to 0, so a stored zero and a missing value look the same to
            // callers.
            latitude = dr["latitude"] is DBNull ? 0 : Convert.ToDouble(dr["latitude"]);
            longitude = dr["longitude"] is DBNull ? 0 : Convert.ToDouble(dr["longitude"]);
            altitude = dr["altitude"] is DBNull ? 0 : Convert.ToDouble(dr["altitude"]);
            area = dr["area"] is DBNull ? 0 : Convert.ToDouble(dr["area"]);
            muncoddimob = dr["muncoddimob"].ToString().Trim();
            codmun_rs = dr["codmun_rs"].ToString().Trim();
            ibsger = dr["ibsger"] is DBNull ? 0 : Convert.ToDouble(dr["ibsger"]);
            ibssimp = dr["ibssimp"] is DBNull ? 0 : Convert.ToDouble(dr["ibssimp"]);
            ibsmei = dr["ibsmei"] is DBNull ? 0 : Convert.ToDouble(dr["ibsmei"]);
        }

        /// <summary>
        /// Creates an empty CL_Estado so callers can set estado's properties without first creating
        /// it; uf stays null until assigned.
        /// </summary>
        public CL_Cadmun()
        {
            estado = new CL_Estado();
        }
    }
}
