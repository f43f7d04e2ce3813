/*
 * Maps one Npgsql row into ah_ fields plus a nested CL_Arma built from the same row, which in turn
 * builds a CL_Particip, so the query must carry the columns all three read. The reader constructor
 * then copies display values from objArma and its particip into p_ and a_ properties, and blanks
 * a_tparma when ah_tipo is "S".
 */
using System;

using Npgsql;
using System.Windows.Forms;



namespace CLASSE
{
    public class CL_ArmasHabitualidade
    {


        public Int32 ah_id { get; set; }              
        public Int32 ah_clicod { get; set; }              
        public string ah_arma { get; set; }              
        public double ah_qtde { get; set; }              
        public string ah_tipo { get; set; }              
        public DateTime ah_datain { get; set; }              
        public DateTime ah_datafn { get; set; }              
        public byte[] ah_biometria { get; set; }

        public CL_Arma objArma { get; set; }

        public string p_nome { get; set; }
        public string p_cgc { get; set; }
        public string p_cr { get; set; }
        public DateTime p_vctocr { get; set; }
        public string p_filiacao { get; set; }
        public string p_matricula { get; set; }
        public string p_ende { get; set; }
        public string a_tparma { get; set; }
        public string a_calibre { get; set; }

        

        

        public CL_ArmasHabitualidade()
        {
        }

        public CL_ArmasHabitualidade(NpgsqlDataReader dr)
        {

            objArma = new CL_Arma(dr);

            ah_id = dr["ah_id"] is DBNull ? 0 : Convert.ToInt32(dr["ah_id"]);
            ah_clicod = dr["ah_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["ah_clicod"]);
            ah_arma = dr["ah_arma"].ToString().Trim();
            ah_qtde = dr["ah_qtde"] is DBNull ? 0 : Convert.ToDouble(dr["ah_qtde"]);
            ah_tipo = dr["ah_tipo"].ToString().Trim();
            ah_datain = dr["ah_datain"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ah_datain"]);
            ah_datafn = dr["ah_datafn"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ah_datafn"]);
            // A null column gives null rather than an empty array; otherwise the value is cast
            // straight to byte[], which throws if it is not binary.
            ah_biometria = dr["ah_biometria"] is DBNull ? null : (byte[])dr["ah_biometria"];

            p_nome = objArma.particip.p_nome;
            p_cgc = objArma.particip.p_cgc;
            p_cr = objArma.a_cr;
            // Read from the a_vctocr column as a DateTime, while objArma keeps the same column as
            // text; a null column gives DateTime.MinValue.
            p_vctocr = dr["a_vctocr"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_vctocr"]);
            // If a_filiacao was null, objArma holds DateTime.MinValue, so this text is MinValue's
            // short date in the current culture, not empty.
            p_filiacao = objArma.a_filiacao.ToShortDateString();
            p_matricula =  objArma.a_matricula;
            // Builds the same text as objArma.a_ende, from objArma.particip's fields.
            p_ende = objArma.particip.p_ende + ", " + objArma.particip.p_nr + " " + objArma.particip.p_bairro + " - " + objArma.particip.p_cida + "/" + objArma.particip.p_est + " - " + objArma.particip.p_cep;;


            // Maps objArma's raw value "0" to PERMITIDO and anything else to RESTRITO. The next
            // line overrides that with an empty string when ah_tipo is exactly "S", so it must
            // stay after this one.
            a_tparma = objArma.a_tparma == "0" ? "PERMITIDO" : "RESTRITO";
            if (ah_tipo == "S") a_tparma = "";

            a_calibre = objArma.a_calibre;

        }



    }
}
