/*
 * Carries the values of one service order for printing, as plain settable properties with no
 * logic. Anything not assigned stays null, 0 or DateTime.MinValue. The o_ fields describe the
 * order, emp_ the issuing company, p_ the client and e_ the equipment.
 */
using System;

namespace CLASSE
{
    /// <summary>
    /// Service-order print data for the "rptvOs7" layout: the company, client and equipment
    /// fields of REL_Protocolo plus the order total and the executed-service text.
    /// </summary>
    public class REL_OS7
    {
        public int o_cod { get; set; }
        public DateTime o_emis { get; set; }
        public string o_serv { get; set; }
        public double o_tot { get; set; }
        public string o_servexec { get; set; }
        public string o_obs { get; set; }
        public string o_aces { get; set; }
        public string emp_nome { get; set; }
        public string emp_ende { get; set; }
        /// <summary>
        /// emp_nr is an int while p_nr is text, so a company number such as "S/N" cannot be held
        /// here, and an unset number is 0.
        /// </summary>
        public int emp_nr { get; set; }
        public string emp_bairro { get; set; }
        public string emp_cida { get; set; }
        public string emp_est { get; set; }
        public string emp_cep { get; set; }
        public string emp_comend { get; set; }
        public string emp_fone { get; set; }
        public string emp_foto { get; set; }
        public string p_nome { get; set; }
        public string p_ende { get; set; }
        public string p_nr { get; set; }
        public string p_comend { get; set; }
        public string p_bairro { get; set; }
        public string p_cida { get; set; }
        public string p_est { get; set; }
        public string p_cep { get; set; }
        public string p_cgc { get; set; }
        public string p_fone { get; set; }
        public string e_marca { get; set; }
        public string e_modelo { get; set; }
        public string e_serie { get; set; }
        public string e_descri { get; set; }
        public string e_patrimon { get; set; }
        public string mec_nome { get; set; }
    }
}
