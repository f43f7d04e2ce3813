/*
 * Holds one set of settings as plain public auto-properties, with no constructor, validation or
 * behaviour of its own. A new instance starts with every string null, every int, long and double
 * at 0, and every DateTime at DateTime.MinValue. A caller must therefore set each value it will
 * later read. Nothing ties the properties together, so changing one never updates another.
 */
using System;


namespace CLASSE
{
    public  class CL_Parametros
    {
        /// <summary>
        /// Like every DateTime here, this stays DateTime.MinValue until assigned, and the class
        /// never checks that a date was set.
        /// </summary>
        public DateTime p_lmcdta { get; set; }
        public int p_lcmpag { get; set; }        
        /// <summary>
        /// p_limvlr1 with p_bsvl11 to p_bsvl14 form one group of five doubles, and p_limvlr2 with
        /// p_bsvl21 to p_bsvl24 form a second. The class does not order, compare or link them.
        /// </summary>
        public double p_limvlr1 { get; set; }
        public double p_bsvl11 { get; set; }
        public double p_bsvl12 { get; set; }
        public double p_bsvl13 { get; set; }
        public double p_bsvl14 { get; set; }
        public double p_limvlr2 { get; set; }
        public double p_bsvl21 { get; set; }
        public double p_bsvl22 { get; set; }
        public double p_bsvl23 { get; set; }
        public double p_bsvl24 { get; set; }
        /// <summary>
        /// Many options from here on are strings rather than bool, so nothing in this class limits
        /// them to two values or to any fixed set.
        /// </summary>
        public string p_calcpre { get; set; }
        public string p_ancredit { get; set; }
        public string p_ancredof { get; set; }
        public string p_boletopa { get; set; }
        public string p_gercobca { get; set; }
        public string p_gradvest { get; set; }
        public string p_impcarne { get; set; }
        public string p_unidanfe { get; set; }
        public string p_modcreof { get; set; }
        public string p_modrecib { get; set; }
        public string p_nfceemis { get; set; }
        public string p_tppedido { get; set; }
        public int p_tempoesp { get; set; }
        public string p_modpedido { get; set; }
        /// <summary>
        /// p_despfixa and p_despesafixa further down are two separate doubles. Setting one leaves
        /// the other at its own value, 0 if never set.
        /// </summary>
        public double p_despfixa { get; set; }
        public string p_impped { get; set; }
        public string p_modinven { get; set; }
        public string p_tipoinve { get; set; }
        public string p_altvalor { get; set; }
        public string p_bxaxml1 { get; set; }
        public string p_bxaxml2 { get; set; }
        public string p_bxaxml3 { get; set; }
        public string p_bxaxml4 { get; set; }
        public string p_bxaxml5 { get; set; }
        public string p_modos { get; set; }
        public string p_segvianfce { get; set; }
        public string p_codfab { get; set; }
        public int p_condped { get; set; }
        public int p_codfil { get; set; }
        public int p_vend { get; set; }
        public string p_tokenbalanca { get; set; }
        public string p_urlbalanca { get; set; }
        public string p_rodadadupl { get; set; }
        public double p_prodadadupl { get; set; }
        public int p_polvenda { get; set; }
        public string p_impautapp { get; set; }
        public DateTime p_poldata { get; set; }
        public string p_tipoos { get; set; }
        public string p_marcacao { get; set; }
        public double p_impostofixo { get; set; }
        public double p_despesafixa { get; set; }


        /////-----------Magalu
        public long p_nsu { get; set; }
        /// <summary>
        /// p_nsu and p_maxnsu are long, so values beyond the int range fit. No rule here keeps
        /// p_nsu at or below p_maxnsu.
        /// </summary>
        public long p_maxnsu { get; set; }
        public DateTime p_dtultnsu { get; set; }
        public string p_conskey { get; set; }
        public string p_conssec { get; set; }
        public string p_code { get; set; }
        public string p_apiadress { get; set; }
        public string p_access { get; set; }
        public string p_refresh { get; set; }
        /// <summary>
        /// DateTime.MinValue sorts before any real date, so comparing an unset value here with the
        /// current time treats it as already in the past.
        /// </summary>
        public DateTime p_expacess { get; set; }
        public DateTime p_exprefresh { get; set; }
        public DateTime p_ativacao { get; set; }

        public string p_prodpadrao { get; set; }


        public int p_tempopadrao { get; set; }
        public int p_tempoacresc { get; set; }
        public double p_valoracresc { get; set; }
        /// <summary>
        /// The base and rate doubles here are stored exactly as given. No scale, such as percent
        /// against fraction, and no range is enforced.
        /// </summary>
        public double p_baseirpj { get; set; }
        public double p_aliqirpj { get; set; }
        public double p_basecsll { get; set; }
        public double p_aliqcsll { get; set; }
        public string p_borda { get; set; }                
        public double p_descpix { get; set; }
        public string p_tef { get; set; }
        public string p_excluinf { get; set; }
        public string p_tpbomba { get; set; }
        public DateTime p_dtdominio { get; set; }
        public string p_modtef { get; set; }
        public string p_imptef { get; set; }
        //-- TOKEN 3 CPLUGIN
        public string p_tokenwhats { get; set; }
        public string p_instwhats { get; set; }
        public string p_clitokwhats { get; set; }

        //------- TOKENS API DE TERCEIROS
        public string p_tokenML { get; set; }
        public string p_usuario { get; set; }
        public string p_dominio { get; set; }
        public string p_senhadom { get; set; }
        public string p_minnfce { get; set; }
        public string p_pdvtoken { get; set; }
        public string p_devicetoken { get; set; }

        public string p_validacao { get; set; }

        public string p_tiprgsn { get; set; }
        public string p_tiprgesp { get; set; }
        public string p_envim { get; set; }
    }
}
