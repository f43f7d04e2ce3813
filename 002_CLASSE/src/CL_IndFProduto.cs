/*
 * Builds a flat object from one Npgsql reader row, pairing the f_ columns with a CL_Est built from
 * the same row and stored in produto. The reader constructor turns NULL numbers into 0 and NULL
 * text into an empty trimmed string. The parameterless constructor leaves everything at defaults
 * for callers to fill in.
 */
using System;

namespace CLASSE
{
    public class CL_IndFProduto
    {
        public string f_produto { get; set; }
        public string f_nome { get; set; }
        public string f_tipo { get; set; }
        public string f_matprima { get; set; }
        public int f_funcion { get; set; }
        public string f_nomemp { get; set; }
        public double f_qtdade { get; set; }
        public string f_ccusto { get; set; }
        public double f_tpprojet { get; set; }
        public string f_operador { get; set; }
        public double f_vlrunit { get; set; }
        public double f_vlrtot { get; set; }
        public double f_totprod { get; set; }
        public int f_nrctrl { get; set; }
        public string f_operacao { get; set; }
        public string f_unid { get; set; }
        public string f_calc { get; set; }
        public string f_dimensao { get; set; }
        public double f_qtdmov { get; set; }
        public double f_basepeso { get; set; }
        public double f_percqueb { get; set; }
        public string f_resulmp { get; set; }
        public string f_tpprod { get; set; }
        /// <summary>
        /// f_estatu, f_qtdprevisao, f_qtdfaltas and f_qtdenova are not read by the reader
        /// constructor, so they stay 0 until a caller assigns them.
        /// </summary>
        public double f_estatu { get; set; }
        public double f_qtdprevisao { get; set; }
        public double f_qtdfaltas { get; set; }
        public double f_qtdenova { get; set; }
        public string f_obrigat { get; set; }

        public CL_Est produto { get; set; }

        /// <summary>
        /// matprima is never assigned in this class and stays null after either constructor;
        /// produto is set only by the reader constructor.
        /// </summary>
        public CL_Est matprima { get; set; }

        public CL_IndFProduto() { }

        /// <summary>
        /// CL_Est is constructed from the reader first, so if it throws, no f_ property gets set.
        /// Both read the same current row, so the query must carry the columns each side needs.
        /// Columns are fetched by name, and a missing f_ column makes the indexer throw.
        /// </summary>
        public CL_IndFProduto(Npgsql.NpgsqlDataReader dr, int qtdPrevisao)
        {


            produto = new CL_Est(dr);

            // Same NULL rule as the other doubles: a NULL f_basepeso or f_percqueb reads as 0, the
            // same as a stored zero.
            f_basepeso = dr["f_basepeso"] is System.DBNull ? 0 : Convert.ToDouble(dr["f_basepeso"]);
            f_calc = dr["f_calc"].ToString().Trim();
            f_ccusto = dr["f_ccusto"].ToString().Trim();
            f_dimensao = dr["f_dimensao"].ToString().Trim();
            f_funcion = dr["f_funcion"] is System.DBNull ? 0 : Convert.ToInt32(dr["f_funcion"]);
            f_matprima = dr["f_matprima"].ToString().Trim();
            f_nome = dr["f_nome"].ToString().Trim();
            f_nomemp = dr["f_nomemp"].ToString().Trim();
            f_nrctrl = dr["f_nrctrl"] is System.DBNull ? 0 : Convert.ToInt32(dr["f_nrctrl"]);
            f_operacao = dr["f_operacao"].ToString().Trim();
            f_operador = dr["f_operador"].ToString().Trim();
            f_percqueb = dr["f_percqueb"] is System.DBNull ? 0 : Convert.ToDouble(dr["f_percqueb"]);
            f_produto = dr["f_produto"].ToString().Trim();
            f_qtdade = dr["f_qtdade"] is System.DBNull ? 0 : Convert.ToDouble(dr["f_qtdade"]);
            f_qtdmov = dr["f_qtdmov"] is System.DBNull ? 0 : Convert.ToDouble(dr["f_qtdmov"]);
            f_resulmp = dr["f_resulmp"].ToString().Trim();
            f_tipo = dr["f_tipo"].ToString().Trim();
            f_totprod = dr["f_totprod"] is System.DBNull ? 0 : Convert.ToDouble(dr["f_totprod"]);
            f_tpprojet = dr["f_tpprojet"] is System.DBNull ? 0 : Convert.ToDouble(dr["f_tpprojet"]);
            f_unid = dr["f_unid"].ToString().Trim();
            f_vlrtot = dr["f_vlrtot"] is System.DBNull ? 0 : Convert.ToDouble(dr["f_vlrtot"]);
            f_vlrunit = dr["f_vlrunit"] is System.DBNull ? 0 : Convert.ToDouble(dr["f_vlrunit"]);
            f_tpprod = dr["f_tpprod"].ToString().Trim();


            f_obrigat = dr["f_obrigat"].ToString().Trim();

        }



    }
}
