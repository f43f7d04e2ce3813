/*
 * Builds one record from an Npgsql row of est_ columns. Integer and double columns fall back to 0
 * on NULL, the two date columns are kept as text, and the other text columns are trimmed, with
 * NULL giving an empty string. The same row also feeds a CL_Convenio stored in Vendedor, whose
 * con_nome is copied into v_nome. The parameterless constructor sets nothing, so Vendedor and
 * v_nome stay null.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Naovenda
    {
        public string est_cod { get; set; }

        public string est_tpprod { get; set; }

        public string est_nome { get; set; }

        public int est_ngrupo { get; set; }

        public int est_nsgrup { get; set; }

        /// <summary>
        /// Kept as text rather than a DateTime. The reader constructor fills it from the column's
        /// ToString output, so its format follows the current culture.
        /// </summary>
        public string est_data { get; set; }

        public double est_pcven { get; set; }

        public string est_motivo { get; set; }

        public string est_clnome { get; set; }

        public string est_fone { get; set; }

        public double est_qtdade { get; set; }

        public int est_vend { get; set; }

        public double est_qtocpa { get; set; }

        public int est_ocpa { get; set; }

        public string est_receb { get; set; }

        /// <summary>
        /// The reader constructor does not read this property, so it stays 0 after a row is loaded.
        /// est_qtdcpa behaves the same way.
        /// </summary>
        public int est_nota { get; set; }

        public string est_serie { get; set; }

        public int est_fornec { get; set; }

        public string est_impcpa { get; set; }

        public int est_nfvda { get; set; }

        public string est_servda { get; set; }

        public string est_dtvda { get; set; }

        public int est_clicod { get; set; }

        public string est_tipo { get; set; }

        public double est_vlperd { get; set; }

        public string est_obs { get; set; }

        public string est_tpoper { get; set; }

        public int est_nrsoli { get; set; }

        public string est_forma { get; set; }

        public string est_mdveic { get; set; }

        public string est_chassi { get; set; }

        public int est_os { get; set; }

        public int est_requis { get; set; }

        public string est_modelo { get; set; }

        public string est_cnpj { get; set; }

        public string est_iest { get; set; }

        public int est_codend { get; set; }

        public string est_infsol { get; set; }

        public int est_qtdcpa { get; set; }

        //Objetos

        public CL_Convenio Vendedor { get; set; }

        /// <summary>
        /// Only code inside the class can set it. It is a copy taken when the row is read, so later
        /// changes to Vendedor.con_nome do not reach it.
        /// </summary>
        public string v_nome { get; private set; }

        public CL_Naovenda()
        {

        }

        /// <summary>
        /// The query must return every column named below, plus whatever CL_Convenio reads from the
        /// same row. A column name the row does not have makes the read fail.
        /// </summary>
        public CL_Naovenda(NpgsqlDataReader dr)
        {
            est_chassi = dr["est_chassi"].ToString().Trim();
            est_cod = dr["est_cod"].ToString().Trim();
            est_nome = dr["est_nome"].ToString().Trim();
            est_clicod = dr["est_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["est_clicod"]);
            est_clnome = dr["est_clnome"].ToString().Trim();
            est_cnpj = dr["est_cnpj"].ToString().Trim();
            est_codend = dr["est_codend"] is DBNull ? 0 : Convert.ToInt32(dr["est_codend"]);
            // A NULL gives an empty string. Otherwise the substring 00:00:00 is removed from the
            // value's text and the result is trimmed, so a midnight timestamp keeps only its date
            // part, while any other time of day stays in the text.
            est_data = dr["est_data"] is DBNull ? "" : dr["est_data"].ToString().Replace("00:00:00", "").Trim();
            est_dtvda = dr["est_dtvda"] is DBNull ? "" : dr["est_dtvda"].ToString().Replace("00:00:00", "").Trim();
            est_fone = dr["est_fone"].ToString().Trim();
            est_forma = dr["est_forma"].ToString().Trim();
            est_fornec = dr["est_fornec"] is DBNull ? 0 : Convert.ToInt32(dr["est_fornec"]);
            est_iest = dr["est_iest"].ToString().Trim();
            est_impcpa = dr["est_impcpa"].ToString().Trim();
            est_infsol = dr["est_infsol"].ToString().Trim();
            est_mdveic = dr["est_mdveic"].ToString().Trim();
            est_modelo = dr["est_modelo"].ToString().Trim();
            est_motivo = dr["est_motivo"].ToString().Trim();
            est_nfvda = dr["est_nfvda"] is DBNull ? 0 : Convert.ToInt32(dr["est_nfvda"]);
            est_ngrupo = dr["est_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["est_ngrupo"]);
            est_nsgrup = dr["est_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["est_nsgrup"]);
            est_obs = dr["est_obs"].ToString().Trim();
            est_ocpa = dr["est_ocpa"] is DBNull ? 0 : Convert.ToInt32(dr["est_ocpa"]);
            est_os = dr["est_os"] is DBNull ? 0 : Convert.ToInt32(dr["est_os"]);
            est_pcven = dr["est_pcven"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcven"]);
            est_qtdade = dr["est_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["est_qtdade"]);
            est_qtocpa = dr["est_qtocpa"] is DBNull ? 0 : Convert.ToDouble(dr["est_qtocpa"]);
            est_receb = dr["est_receb"].ToString().Trim();
            est_requis = dr["est_requis"] is DBNull ? 0 : Convert.ToInt32(dr["est_requis"]);
            est_serie = dr["est_serie"].ToString().Trim();
            est_servda = dr["est_servda"].ToString().Trim();
            est_tipo = dr["est_tipo"].ToString().Trim();
            est_tpoper = dr["est_tpoper"].ToString().Trim();
            est_tpprod = dr["est_tpprod"].ToString().Trim();
            est_vend = dr["est_vend"] is DBNull ? 0 : Convert.ToInt32(dr["est_vend"]);
            est_vlperd = dr["est_vlperd"] is DBNull ? 0 : Convert.ToDouble(dr["est_vlperd"]);

            // Built from the same reader row after the est_ fields. v_nome must be set after this
            // line because it reads Vendedor.con_nome.
            Vendedor = new CL_Convenio(dr);
            v_nome = Vendedor.con_nome;
        }
    }
}
