/*
 * A flat record of auto-properties with no constructor, validation or behaviour; other code fills
 * it and reads it back. The names fall into the prefix groups p_, nf_, est_, mov_ and a_, and all
 * but four properties are strings.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Operacoes;


namespace CLASSE
{
    /// <summary>
    /// Classe auxiliar nos programas que deseja imprimir relatorio do mapa de controla de armas demonstrativo.
    /// </summary>
    public class REL_MapaDemo
    {
        /// <summary>
        /// String properties default to null and accept any text unchecked, including empty values.
        /// </summary>
        public string  p_nome { get; set; }
        public string  p_ende { get; set; }
        public string  p_nr { get; set; }
        public string  p_comend { get; set; }
        public string  p_cida { get; set; }
        public string  p_est { get; set; }
        public string  nf_nota { get; set; }
        public string  nf_data { get; set; }
        public string  nf_linha1 { get; set; }
        public string  est_nome { get; set; }
        public string  est_nome2 { get; set; }
        public string  mov_ctrreg { get; set; }
        public string  a_registro { get; set; }
        public string  a_sinarm { get; set; }
        public string  a_nrarma { get; set; }
        public string  a_orgexp { get; set; }
        public string  a_dtaexp { get; set; }
        public string  a_boletim { get; set; }
        /// <summary>
        /// Unlike the strings, this int defaults to zero, so an unset value cannot be told from a
        /// real zero; the same holds for mov_ngrupo and mov_nsgrup.
        /// </summary>
        public int     a_id { get; set; }
        public string  p_cgc { get; set; }
        public string  p_ident { get; set; }
        public string  a_espec { get; set; }
        /// <summary>
        /// Held as a Double, so fractional quantities carry binary floating-point rounding.
        /// </summary>
        public Double  mov_qtdade { get; set; }
        public string  mov_unid { get; set; }
        public string  a_calibre { get; set; }
        public string  p_fone { get; set; }
        public string  mov_grupo { get; set; }
        public string  mov_sgrupo { get; set; }
        public int     mov_ngrupo { get; set; }
        public int     mov_nsgrup { get; set; }
        public string  nf_chavenf { get; set; }
    }
}
