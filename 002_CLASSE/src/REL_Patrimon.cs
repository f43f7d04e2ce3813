/*
 * Carries one report row as plain settable properties with no logic, grouped by the emp_, p_ and
 * o_ prefixes; nothing here fills, checks or formats the values.
 */
namespace CLASSE
{
    public class REL_Patrimon
    {
        public string emp_nome { get; set; }
        public string emp_ende { get; set; }
        public string emp_nr { get; set; }
        public string emp_bairro { get; set; }
        public string emp_cida { get; set; }
        public string emp_est { get; set; }
        public string emp_cep { get; set; }
        public string emp_comend { get; set; }
        public string emp_fone { get; set; }
        public string emp_foto { get; set; }

        public int p_clicod { get; set; }
        public string p_nome { get; set; }

        public int o_cod { get; set; }
        /// <summary>
        /// Held as a string, unlike the DateTime o_emis in REL_Protocolo, so no date parsing
        /// happens here.
        /// </summary>
        public string o_emis { get; set; }

        public string o_setor { get; set; }
        public double o_valor { get; set; }
        public string o_patrimon { get; set; }
        public string o_modelo { get; set; }
        public string o_defeito { get; set; }
        public string o_servExec { get; set; }


    }
}
