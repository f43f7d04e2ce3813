/*
 * Holds one stock-movement line as a flat set of properties and fills it in three ways: from a
 * database row through the reader constructor, from an order item through convertePedido, or from
 * a service-order requisition through converteOserv. The two convert methods copy identity data
 * from the product, participant, note header and payment condition objects. They then compute the
 * line value, discount, PIS/COFINS, ICMS base and value and destination-state amounts in that
 * order, and a final DESTINO pass overwrites several of the earlier results. calculaST and
 * calculaReformaTrib read the amounts those methods leave in the fields, so they are meant to run
 * after a convert call. calculaST sets the substitution base and value, and calculaReformaTrib
 * builds a fresh movestxml holding IBS and CBS amounts. Errors inside the calculation bodies are
 * caught locally and reported through a log, a message box or returned text, and the object keeps
 * whatever fields were already assigned.
 */
using Newtonsoft.Json;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CLASSE {
    /// <summary>
    /// Plain property bag with no logic in its setters. Every rule lives in the constructor and the
    /// methods below, which assign fields directly and depend on the order in which they do so.
    /// </summary>
    public class CL_Movest {
        // ### CAMPOS DA TABELA ###
        public int mov_lcto { get; set; }
        /// <summary>
        /// Read from the row or copied from the note header's nf_tipo. The reader constructor
        /// treats 1 as an entry and 2 as an exit when it splits mov_qtdade, and calculaReformaTrib
        /// copies the value to movestxml.x_tipo.
        /// </summary>
        public int mov_tipo { get; set; }
        public long mov_nfisc { get; set; }
        public string mov_serie { get; set; }
        public int mov_fornec { get; set; }
        public DateTime mov_data { get; set; }
        public string est_cod { get; set; }
        public string est_codant { get; set; }
        public string est_nome { get; set; }
        public string est_nome2 { get; set; }
        public string est_nome3 { get; set; }
        public string est_nome4 { get; set; }
        public string est_tpprod { get; set; }
        public int est_ngrupo { get; set; }
        public int est_nsgrup { get; set; }
        public int mov_ccusto { get; set; }
        /// <summary>
        /// The convert methods fill this with the pending quantity (ped_qtpend or req_qtpend), not
        /// the ordered one. The ordered quantity appears only as the divisor when the discount, IPI
        /// and FCP-ST are prorated to the pending part.
        /// </summary>
        public double mov_qtdade { get; set; }
        /// <summary>
        /// Unit price. It is multiplied by mov_qtdade to get mov_vbruto, mov_valorest and the
        /// DESTINO ICMS base bcicms.
        /// </summary>
        public double mov_valor { get; set; }
        /// <summary>
        /// Net line value from which most bases are taken. The convert methods set it to quantity
        /// times price minus the prorated discount, then add mov_acesso and mov_seguro, and
        /// convertePedido later adds mov_vfcpst as well. A value computed between two of these
        /// steps sees a different total than one computed after them.
        /// </summary>
        public double mov_valor1 { get; set; }
        /// <summary>
        /// Gross quantity times price. convertePedido rounds it to 2 decimals and converteOserv
        /// does not. calculaST starts its substitution totals from this field.
        /// </summary>
        public double mov_vbruto { get; set; }
        public string est_unid { get; set; }
        public int mov_tribut { get; set; }
        /// <summary>
        /// Taken as given from vlrfrete. It is always part of mov_contab, but it enters the ICMS
        /// and PIS/COFINS bases only when freteTributado is "S".
        /// </summary>
        public double mov_frete { get; set; }
        public double mov_dficm { get; set; }
        /// <summary>
        /// convertePedido prorates this from the order's IPI amount. converteOserv never assigns
        /// it, so there it keeps its current value, which is 0 on a newly created object.
        /// </summary>
        public double mov_ipi { get; set; }
        public double mov_diver { get; set; }
        public double mov_vcussd { get; set; }
        public double mov_totcus { get; set; }
        /// <summary>
        /// The convert methods set this twice. The first pass, valor1 times s_base, feeds vlrdficm
        /// in DESTINO. The final value is the DESTINO base vlrbaseicm.
        /// </summary>
        public double mov_base { get; set; }
        /// <summary>
        /// Set to the whole mov_valor1 whenever s_base is above 0, whatever the percentage. DESTINO
        /// replaces it with vlrbaseicm when that is positive and mov_strib is not "51".
        /// </summary>
        public double mov_baseefet { get; set; }
        /// <summary>
        /// The final value after a convert method is the rounded vlrdficm from DESTINO. The later
        /// PIS/COFINS deduction, calculaReformaTrib's base and movestxml.xvicms all read it.
        /// </summary>
        public double mov_imp { get; set; }
        public double mov_isen { get; set; }
        public double mov_outra { get; set; }
        /// <summary>
        /// Substitution base. convertePedido copies it from the order, and calculaST may overwrite
        /// it from the product's stored base or from its own computation.
        /// </summary>
        public double mov_subtri { get; set; }
        /// <summary>
        /// Substitution ICMS value. It comes from the same sources as mov_subtri, and calculaST
        /// sets it to 0 when its origin-ICMS quotient is NaN.
        /// </summary>
        public double mov_icmsub { get; set; }
        public double mov_basei { get; set; }
        public double mov_iseni { get; set; }
        public double mov_outrai { get; set; }
        public string mov_ntoper { get; set; }
        /// <summary>
        /// Set by the convert methods to mov_valor1 + mov_ipi + mov_frete, taken at the point after
        /// expenses and before FCP-ST are added to mov_valor1.
        /// </summary>
        public double mov_contab { get; set; }
        public double mov_alicm { get; set; }
        public double mov_alipi { get; set; }
        public string mov_cgc { get; set; }
        public string mov_clnome { get; set; }
        public string mov_ean { get; set; }
        public string mov_ende { get; set; }
        public long mov_pedido { get; set; }
        public double dup_valor { get; set; }
        public double dup_juros { get; set; }
        public double mov_desc { get; set; }
        public double mov_vldesc { get; set; }
        public int mov_vend { get; set; }
        /// <summary>
        /// Commission amount, rounded to 2 decimals: mov_valor1 times the order's ped_comis
        /// percentage. For example, 36 × 5 / 100 gives 1.80.
        /// </summary>
        public double mov_comis { get; set; }
        public string mov_issqn { get; set; }
        public double mov_irret { get; set; }
        public string mov_strib { get; set; }
        public double mov_pcomis { get; set; }
        public double mov_pcompr { get; set; }
        public string mov_cfisc { get; set; }
        public string mov_conta { get; set; }
        public string mov_venda { get; set; }
        public int mov_receit { get; set; }
        public int mov_conven { get; set; }
        public string mov_iest { get; set; }
        public string mov_cida { get; set; }
        /// <summary>
        /// PIS value. In convertePedido it is computed first from the base minus the first-pass
        /// ICMS, and may be recomputed after DESTINO when the company flag emp_calpis is "S".
        /// </summary>
        public double mov_vlpis { get; set; }
        public double mov_vlcof { get; set; }
        /// <summary>
        /// Stored as text: short time, " - ", short date, both formatted by the current culture
        /// when the convert method runs.
        /// </summary>
        public string mov_dthora { get; set; }
        public string mov_mvesto { get; set; }
        public int mov_bico { get; set; }
        public int mov_tanque { get; set; }
        public string mov_dalbetor { get; set; }
        /// <summary>
        /// Set to DateTime.Now at conversion. The reader fills it from the row, using the earliest
        /// DateTime value when the column is null.
        /// </summary>
        public DateTime mov_movdig { get; set; }
        public double mov_bufst { get; set; }
        public double mov_iufst { get; set; }
        public int mov_trist { get; set; }
        public int mov_forant { get; set; }
        public double mov_alissq { get; set; }
        public double mov_vlissq { get; set; }
        public double mov_aliqst { get; set; }
        public string mov_stpis { get; set; }
        public string mov_stcof { get; set; }
        public double mov_alpis { get; set; }
        public double mov_alcof { get; set; }
        public string mov_nrscla { get; set; }
        public int mov_nrclas { get; set; }
        public int mov_codobs { get; set; }
        public int mov_codend { get; set; }
        public string mov_efdpis { get; set; }
        public DateTime mov_efddt { get; set; }
        public string mov_origem { get; set; }
        /// <summary>
        /// PIS base. It equals mov_valor1 when the classification includes PIS, and convertePedido
        /// can later add freight and expenses to it and subtract ICMS from it.
        /// </summary>
        public double mov_bcpis { get; set; }
        public double mov_bccof { get; set; }
        public double mov_pisret { get; set; }
        public double mov_cofret { get; set; }
        public double mov_alsimp { get; set; }
        public double mov_credsp { get; set; }
        public double mov_seguro { get; set; }
        public double mov_acesso { get; set; }
        public int mov_modbc { get; set; }
        public string mov_di { get; set; }
        public string mov_dtdi { get; set; }
        public string mov_locdes { get; set; }
        public string mov_ufdes { get; set; }
        public string mov_dtdes { get; set; }
        public string mov_codfab { get; set; }
        public int mov_adicao { get; set; }
        public string mov_efdcof { get; set; }
        public string mov_impxml { get; set; }
        public string mov_eantri { get; set; }
        public string mov_tpserv { get; set; }
        public double mov_bcii { get; set; }
        public double mov_dspadu { get; set; }
        public double mov_vlii { get; set; }
        public double mov_vliof { get; set; }
        public int mov_usuar { get; set; }
        public string mov_cstipi { get; set; }
        public long mov_nfdev { get; set; }
        public string mov_devtot { get; set; }
        public string mov_serdev { get; set; }
        public double mov_qtddev { get; set; }
        public string mov_rgarma { get; set; }
        public string mov_especi { get; set; }
        public string mov_emiten { get; set; }
        public double mov_vlrtab { get; set; }
        public int mov_tiptab { get; set; }
        public string mov_nfg { get; set; }
        /// <summary>
        /// Approximate total tax for the line. It is mov_valor1 times the import or the national
        /// rate chosen by mov_origem, and it is not rounded.
        /// </summary>
        public double mov_totimp { get; set; }
        public int mov_pedid { get; set; }
        public double mov_aliqtf { get; set; }
        public string mov_xped { get; set; }
        public int mov_nitped { get; set; }
        public string mov_nrlote { get; set; }
        public double mov_vafrmm { get; set; }
        public int mov_tpinte { get; set; }
        public string mov_cnpjad { get; set; }
        public string mov_ufadq { get; set; }
        public string mov_ctrreg { get; set; }
        public string mov_medic { get; set; }
        /// <summary>
        /// convertePedido first copies this from the order, then DESTINO overwrites it with the
        /// destination FCP rate, which is 0 unless the participant is flagged as a consumer.
        /// </summary>
        public double mov_pfcp { get; set; }
        /// <summary>
        /// Same pattern as mov_pfcp. The order's prorated FCP value is replaced by the DESTINO
        /// amount, which is 0 for non-consumer participants.
        /// </summary>
        public double mov_vfcp { get; set; }
        public double mov_picmds { get; set; }
        public double mov_vicmds { get; set; }
        public double mov_bicmds { get; set; }
        public int mov_condic { get; set; }
        public string mov_moddoc { get; set; }
        /// <summary>
        /// Set only by the reader constructor: mov_qtdade when mov_tipo is 1, otherwise 0.
        /// </summary>
        public double mov_entradas { get; set; }
        /// <summary>
        /// Set only by the reader constructor: mov_qtdade when mov_tipo is 2, otherwise 0. A row of
        /// any other type adds to neither this nor mov_entradas.
        /// </summary>
        public double mov_saidas { get; set; }
        public double mov_saldo { get; set; }
        public string mov_modelo { get; set; }
        public string mov_famil { get; set; }
        public string mov_fci { get; set; }
        public double mov_pvenda { get; set; }
        public string mov_viatra { get; set; }
        public double mov_aliq { get; set; }
        /// <summary>
        /// Reader-only derived value, mov_qtdade × mov_valor, left unrounded. For example, 3 × 12.5
        /// gives 37.5.
        /// </summary>
        public double mov_valorest { get; set; }
        /// <summary>
        /// The convert methods store the objEst instance they receive here, so it refers to the
        /// same object the caller holds.
        /// </summary>
        public CL_Est est { get; set; }
        public int mov_nitemxml { get; set; }
        public int mov_paricm { get; set; }
        public DateTime mov_fablote { get; set; }
        public DateTime mov_vallote { get; set; }
        public string mov_descgrupo { get; set; }
        public double mov_bcst { get; set; }
        public double mov_rdst { get; set; }
        public double mov_vicmpr { get; set; }
        public double mov_bicmpr { get; set; }
        public double mov_basest { get; set; }
        public double mov_unitst { get; set; }
        public double mov_mva { get; set; }
        public string mov_vendnome { get; set; }
        public string mov_sitdoc { get; set; }
        public string mov_codser { get; set; }
        public CL_Grupo grupo { get; set; }
        public CL_Stribest stribest { get; set; }
        public CL_Clasite clasite { get; set; }
        public CL_Composic composic { get; set; }
        public string mov_cbenef { get; set; }
        public string mov_consum { get; set; }
        public double mov_iufdes { get; set; }
        public double mov_iufrem { get; set; }
        public double mov_fcpdes { get; set; }
        public string mov_condicnome { get; set; }
        // ### LOTES ####
        public List<CL_Lote> lote { get; set; }
        public double mov_atual { get; set; }
        public double mov_pfcpst { get; set; }
        /// <summary>
        /// convertePedido prorates the order's FCP-ST to the pending quantity and then adds it to
        /// mov_valor1. converteOserv adds this field without setting it.
        /// </summary>
        public double mov_vfcpst { get; set; }
        /// <summary>
        /// Month and year text built in the reader constructor from mov_data. It is a two-digit
        /// month and a four-digit year joined by "/", so month 7 comes out as "07".
        /// </summary>
        public string mov_mesano { get; set; }
        public double mov_retcsl { get; set; }
        public double mov_vlissqret { get; set; }
        public int mov_oc { get; set; }
        public DateTime mov_emissao { get; set; }
        public string est_nomeantimp { get; set; }
        public string est_codantimp { get; set; }
        public string est_grupo { get; set; }
        public string est_sgrupo { get; set; }
        public int mov_requis { get; set; }
        public int mov_reqlcto { get; set; }
        public string mov_clifone { get; set; }
        public string mov_codanp { get; set; }
        public string mov_contato { get; set; }
        public long mov_nfid { get; set; }
        public int mov_cor { get; set; }
        /// <summary>
        /// The reader constructor fills this from the column named "mov_tamanh".
        /// </summary>
        public int mov_tamanho { get; set; }
        public CL_ProdCor cor { get; set; }
        public CL_ProdTamanho tamanho { get; set; }
        public string mov_nomecor { get; set; }
        public string mov_nometamanh { get; set; }
        public double mov_comprvlr { get; set; }
        public int mov_idabast { get; set; }
        public int mov_movcomanda { get; set; }
        public string mov_estado { get; set; }
        public bool mov_marcado { get; set; }
        // #### REFORMA TRIBUTARIA ####
        public CL_Movestxml movestxml { get; set; }
        /// <summary>
        /// calculaReformaTrib stores the classification object it was given here, as the same
        /// instance the caller holds.
        /// </summary>
        public CL_ClassifTributaria classiftribut { get; set; }
        // #### FIM REFORMA TRIBUTARIA ####

        // ### VALORES INICIAIS DO CONSTRUTOR ###
        public CL_Movest() { }

        /// <summary>
        /// Maps one row by column name. Numeric nulls become 0, date nulls become the earliest
        /// DateTime value, and text columns go through ToString().Trim(), so a null text column
        /// becomes an empty string. Properties whose columns are not read keep their defaults. The
        /// derived fields at the end depend on mov_qtdade, mov_valor, mov_tipo and mov_data having
        /// been read first.
        /// </summary>
        public CL_Movest(NpgsqlDataReader dr) {
            mov_qtdade = dr["mov_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["mov_qtdade"]);
            mov_valor = dr["mov_valor"] is DBNull ? 0 : Convert.ToDouble(dr["mov_valor"]);
            est_cod = dr["est_cod"].ToString().Trim();
            est_nome = dr["est_nome"].ToString().Trim();
            est_nome2 = dr["est_nome2"].ToString().Trim();
            mov_valor1 = dr["mov_valor1"] is DBNull ? 0 : Convert.ToDouble(dr["mov_valor1"]);
            mov_nfisc = dr["mov_nfisc"] is DBNull ? 0 : Convert.ToInt64(dr["mov_nfisc"]);
            mov_desc = dr["mov_desc"] is DBNull ? 0 : Convert.ToDouble(dr["mov_desc"]);
            mov_pedido = dr["mov_pedido"] is DBNull ? 0 : Convert.ToInt64(dr["mov_pedido"]);
            mov_cgc = dr["mov_cgc"].ToString().Trim();
            mov_ende = dr["mov_ende"].ToString().Trim();
            mov_clnome = dr["mov_clnome"].ToString().Trim();
            mov_ean = dr["mov_ean"].ToString().Trim();
            // A null date is replaced by the parsed minimum date rather than left as null, because
            // DateTime cannot hold null.
            mov_data = dr["mov_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_data"]);
            // This line must stay after mov_data is assigned, because it formats that value.
            mov_mesano = mov_data.Month.ToString("00") + "/" + mov_data.Year.ToString("0000");
            mov_moddoc = dr["mov_moddoc"].ToString().Trim();
            mov_sitdoc = dr["mov_sitdoc"].ToString().Trim();
            mov_lcto = dr["mov_lcto"] is DBNull ? 0 : Convert.ToInt32(dr["mov_lcto"]);
            mov_tipo = dr["mov_tipo"] is DBNull ? 0 : Convert.ToInt32(dr["mov_tipo"]);
            mov_serie = dr["mov_serie"].ToString().Trim();
            mov_fornec = dr["mov_fornec"] is DBNull ? 0 : Convert.ToInt32(dr["mov_fornec"]);
            mov_fci = dr["mov_fci"].ToString().Trim();
            est_codant = dr["est_codant"].ToString().Trim();
            est_nome3 = dr["est_nome3"].ToString().Trim();
            est_nome4 = dr["est_nome4"].ToString().Trim();
            est_tpprod = dr["est_tpprod"].ToString().Trim();
            est_ngrupo = dr["est_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["est_ngrupo"]);
            est_nsgrup = dr["est_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["est_nsgrup"]);
            mov_ccusto = dr["mov_ccusto"] is DBNull ? 0 : Convert.ToInt32(dr["mov_ccusto"]);
            mov_vbruto = dr["mov_vbruto"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vbruto"]);
            est_unid = dr["est_unid"].ToString().Trim();
            mov_tribut = dr["mov_tribut"] is DBNull ? 0 : Convert.ToInt32(dr["mov_tribut"]);
            mov_frete = dr["mov_frete"] is DBNull ? 0 : Convert.ToDouble(dr["mov_frete"]);
            mov_dficm = dr["mov_dficm"] is DBNull ? 0 : Convert.ToDouble(dr["mov_dficm"]);
            mov_ipi = dr["mov_ipi"] is DBNull ? 0 : Convert.ToDouble(dr["mov_ipi"]);
            mov_diver = dr["mov_diver"] is DBNull ? 0 : Convert.ToDouble(dr["mov_diver"]);
            mov_vcussd = dr["mov_vcussd"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vcussd"]);
            mov_totcus = dr["mov_totcus"] is DBNull ? 0 : Convert.ToDouble(dr["mov_totcus"]);
            mov_base = dr["mov_base"] is DBNull ? 0 : Convert.ToDouble(dr["mov_base"]);
            mov_imp = dr["mov_imp"] is DBNull ? 0 : Convert.ToDouble(dr["mov_imp"]);
            mov_isen = dr["mov_isen"] is DBNull ? 0 : Convert.ToDouble(dr["mov_isen"]);
            mov_outra = dr["mov_outra"] is DBNull ? 0 : Convert.ToDouble(dr["mov_outra"]);
            mov_subtri = dr["mov_subtri"] is DBNull ? 0 : Convert.ToDouble(dr["mov_subtri"]);
            mov_icmsub = dr["mov_icmsub"] is DBNull ? 0 : Convert.ToDouble(dr["mov_icmsub"]);
            mov_basei = dr["mov_basei"] is DBNull ? 0 : Convert.ToDouble(dr["mov_basei"]);
            mov_iseni = dr["mov_iseni"] is DBNull ? 0 : Convert.ToDouble(dr["mov_iseni"]);
            mov_outrai = dr["mov_outrai"] is DBNull ? 0 : Convert.ToDouble(dr["mov_outrai"]);
            mov_ntoper = dr["mov_ntoper"].ToString().Trim();
            mov_contab = dr["mov_contab"] is DBNull ? 0 : Convert.ToDouble(dr["mov_contab"]);
            mov_alicm = dr["mov_alicm"] is DBNull ? 0 : Convert.ToDouble(dr["mov_alicm"]);
            mov_alipi = dr["mov_alipi"] is DBNull ? 0 : Convert.ToDouble(dr["mov_alipi"]);
            mov_vldesc = dr["mov_vldesc"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vldesc"]);
            mov_vend = dr["mov_vend"] is DBNull ? 0 : Convert.ToInt32(dr["mov_vend"]);
            mov_comis = dr["mov_comis"] is DBNull ? 0 : Convert.ToDouble(dr["mov_comis"]);
            mov_issqn = dr["mov_issqn"].ToString().Trim();
            mov_irret = dr["mov_irret"] is DBNull ? 0 : Convert.ToDouble(dr["mov_irret"]);
            mov_strib = dr["mov_strib"].ToString().Trim();
            mov_pcomis = dr["mov_pcomis"] is DBNull ? 0 : Convert.ToDouble(dr["mov_pcomis"]);
            mov_pcompr = dr["mov_pcompr"] is DBNull ? 0 : Convert.ToDouble(dr["mov_pcompr"]);
            mov_cfisc = dr["mov_cfisc"].ToString().Trim();
            mov_conta = dr["mov_conta"].ToString().Trim();
            mov_venda = dr["mov_venda"].ToString().Trim();
            mov_receit = dr["mov_receit"] is DBNull ? 0 : Convert.ToInt32(dr["mov_receit"]);
            mov_conven = dr["mov_conven"] is DBNull ? 0 : Convert.ToInt32(dr["mov_conven"]);
            mov_iest = dr["mov_iest"].ToString().Trim();
            mov_cida = dr["mov_cida"].ToString().Trim();
            mov_vlpis = dr["mov_vlpis"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vlpis"]);
            mov_vlcof = dr["mov_vlcof"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vlcof"]);
            mov_dthora = dr["mov_dthora"].ToString().Trim();
            mov_mvesto = dr["mov_mvesto"].ToString().Trim();
            mov_bico = dr["mov_bico"] is DBNull ? 0 : Convert.ToInt32(dr["mov_bico"]);
            mov_tanque = dr["mov_tanque"] is DBNull ? 0 : Convert.ToInt32(dr["mov_tanque"]);
            mov_dalbetor = dr["mov_dalbetor"].ToString().Trim();
            mov_movdig = dr["mov_movdig"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_movdig"]);
            mov_bufst = dr["mov_bufst"] is DBNull ? 0 : Convert.ToDouble(dr["mov_bufst"]);
            mov_iufst = dr["mov_iufst"] is DBNull ? 0 : Convert.ToDouble(dr["mov_iufst"]);
            mov_trist = dr["mov_trist"] is DBNull ? 0 : Convert.ToInt32(dr["mov_trist"]);
            mov_forant = dr["mov_forant"] is DBNull ? 0 : Convert.ToInt32(dr["mov_forant"]);
            mov_alissq = dr["mov_alissq"] is DBNull ? 0 : Convert.ToDouble(dr["mov_alissq"]);
            mov_vlissq = dr["mov_vlissq"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vlissq"]);
            mov_aliqst = dr["mov_aliqst"] is DBNull ? 0 : Convert.ToDouble(dr["mov_aliqst"]);
            mov_stpis = dr["mov_stpis"].ToString().Trim();
            mov_stcof = dr["mov_stcof"].ToString().Trim();
            mov_alpis = dr["mov_alpis"] is DBNull ? 0 : Convert.ToDouble(dr["mov_alpis"]);
            mov_alcof = dr["mov_alcof"] is DBNull ? 0 : Convert.ToDouble(dr["mov_alcof"]);
            mov_nrscla = dr["mov_nrscla"].ToString().Trim();
            mov_nrclas = dr["mov_nrclas"] is DBNull ? 0 : Convert.ToInt32(dr["mov_nrclas"]);
            mov_codobs = dr["mov_codobs"] is DBNull ? 0 : Convert.ToInt32(dr["mov_codobs"]);
            mov_codend = dr["mov_codend"] is DBNull ? 0 : Convert.ToInt32(dr["mov_codend"]);
            mov_efdpis = dr["mov_efdpis"].ToString().Trim();
            mov_efddt = dr["mov_efddt"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_efddt"]);
            mov_origem = dr["mov_origem"].ToString().Trim();
            mov_bcpis = dr["mov_bcpis"] is DBNull ? 0 : Convert.ToDouble(dr["mov_bcpis"]);
            mov_bccof = dr["mov_bccof"] is DBNull ? 0 : Convert.ToDouble(dr["mov_bccof"]);
            mov_pisret = dr["mov_pisret"] is DBNull ? 0 : Convert.ToDouble(dr["mov_pisret"]);
            mov_cofret = dr["mov_cofret"] is DBNull ? 0 : Convert.ToDouble(dr["mov_cofret"]);
            mov_alsimp = dr["mov_alsimp"] is DBNull ? 0 : Convert.ToDouble(dr["mov_alsimp"]);
            mov_credsp = dr["mov_credsp"] is DBNull ? 0 : Convert.ToDouble(dr["mov_credsp"]);
            mov_seguro = dr["mov_seguro"] is DBNull ? 0 : Convert.ToDouble(dr["mov_seguro"]);
            mov_acesso = dr["mov_acesso"] is DBNull ? 0 : Convert.ToDouble(dr["mov_acesso"]);
            mov_modbc = dr["mov_modbc"] is DBNull ? 0 : Convert.ToInt32(dr["mov_modbc"]);
            mov_di = dr["mov_di"].ToString().Trim();
            mov_dtdi = dr["mov_dtdi"].ToString().Trim();
            mov_locdes = dr["mov_locdes"].ToString().Trim();
            mov_ufdes = dr["mov_ufdes"].ToString().Trim();
            mov_dtdes = dr["mov_dtdes"].ToString().Trim();
            mov_codfab = dr["mov_codfab"].ToString().Trim();
            mov_adicao = dr["mov_adicao"] is DBNull ? 0 : Convert.ToInt32(dr["mov_adicao"]);
            mov_efdcof = dr["mov_efdcof"].ToString().Trim();
            mov_impxml = dr["mov_impxml"].ToString().Trim();
            mov_eantri = dr["mov_eantri"].ToString().Trim();
            mov_tpserv = dr["mov_tpserv"].ToString().Trim();
            mov_bcii = dr["mov_bcii"] is DBNull ? 0 : Convert.ToDouble(dr["mov_bcii"]);
            mov_dspadu = dr["mov_dspadu"] is DBNull ? 0 : Convert.ToDouble(dr["mov_dspadu"]);
            mov_vlii = dr["mov_vlii"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vlii"]);
            mov_vliof = dr["mov_vliof"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vliof"]);
            mov_usuar = dr["mov_usuar"] is DBNull ? 0 : Convert.ToInt32(dr["mov_usuar"]);
            mov_cstipi = dr["mov_cstipi"].ToString().Trim();
            mov_nfdev = dr["mov_nfdev"] is DBNull ? 0 : Convert.ToInt32(dr["mov_nfdev"]);
            mov_devtot = dr["mov_devtot"].ToString().Trim();
            mov_serdev = dr["mov_serdev"].ToString().Trim();
            mov_qtddev = dr["mov_qtddev"] is DBNull ? 0 : Convert.ToDouble(dr["mov_qtddev"]);
            mov_rgarma = dr["mov_rgarma"].ToString().Trim();
            mov_especi = dr["mov_especi"].ToString().Trim();
            mov_emiten = dr["mov_emiten"].ToString().Trim();
            mov_vlrtab = dr["mov_vlrtab"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vlrtab"]);
            mov_tiptab = dr["mov_tiptab"] is DBNull ? 0 : Convert.ToInt32(dr["mov_tiptab"]);
            mov_nfg = dr["mov_nfg"].ToString().Trim();
            mov_totimp = dr["mov_totimp"] is DBNull ? 0 : Convert.ToDouble(dr["mov_totimp"]);
            mov_aliqtf = dr["mov_aliqtf"] is DBNull ? 0 : Convert.ToDouble(dr["mov_aliqtf"]);
            mov_xped = dr["mov_xped"].ToString().Trim();
            mov_nitped = dr["mov_nitped"] is DBNull ? 0 : Convert.ToInt32(dr["mov_nitped"]);
            mov_nrlote = dr["mov_nrlote"].ToString().Trim();
            mov_vafrmm = dr["mov_vafrmm"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vafrmm"]);
            mov_tpinte = dr["mov_tpinte"] is DBNull ? 0 : Convert.ToInt32(dr["mov_tpinte"]);
            mov_cnpjad = dr["mov_cnpjad"].ToString().Trim();
            mov_ufadq = dr["mov_ufadq"].ToString().Trim();
            mov_ctrreg = dr["mov_ctrreg"].ToString().Trim();
            mov_medic = dr["mov_medic"].ToString().Trim();
            mov_pfcp = dr["mov_pfcp"] is DBNull ? 0 : Convert.ToDouble(dr["mov_pfcp"]);
            mov_vfcp = dr["mov_vfcp"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vfcp"]);
            mov_picmds = dr["mov_picmds"] is DBNull ? 0 : Convert.ToDouble(dr["mov_picmds"]);
            mov_vicmds = dr["mov_vicmds"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vicmds"]);
            mov_bicmds = dr["mov_bicmds"] is DBNull ? 0 : Convert.ToDouble(dr["mov_bicmds"]);
            mov_condic = dr["mov_condic"] is DBNull ? 0 : Convert.ToInt32(dr["mov_condic"]);
            mov_cbenef = dr["mov_cbenef"].ToString().Trim();
            mov_iufdes = dr["mov_iufdes"] is DBNull ? 0 : Convert.ToDouble(dr["mov_iufdes"]);
            mov_iufrem = dr["mov_iufrem"] is DBNull ? 0 : Convert.ToDouble(dr["mov_iufrem"]);
            mov_fcpdes = dr["mov_fcpdes"] is DBNull ? 0 : Convert.ToDouble(dr["mov_fcpdes"]);
            mov_pfcpst = dr["mov_pfcpst"] is DBNull ? 0 : Convert.ToDouble(dr["mov_pfcpst"]);
            mov_vfcpst = dr["mov_vfcpst"] is DBNull ? 0 : Convert.ToDouble(dr["mov_vfcpst"]);
            mov_emissao = dr["mov_emissao"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_emissao"]);
            mov_requis = dr["mov_requis"] is DBNull ? 0 : Convert.ToInt32(dr["mov_requis"]);
            mov_reqlcto = dr["mov_reqlcto"] is DBNull ? 0 : Convert.ToInt32(dr["mov_reqlcto"]);
            mov_baseefet = dr["mov_baseefet"] is DBNull ? 0 : Convert.ToDouble(dr["mov_baseefet"]);
            mov_nfid = dr["mov_nfid"] is DBNull ? 0 : Convert.ToInt64(dr["mov_nfid"]);
            mov_cor = dr["mov_cor"] is DBNull ? 0 : Convert.ToInt32(dr["mov_cor"]);
            mov_tamanho = dr["mov_tamanh"] is DBNull ? 0 : Convert.ToInt32(dr["mov_tamanh"]);
            // These three derived fields rely on mov_qtdade, mov_valor and mov_tipo, which are
            // read earlier in this constructor.
            mov_valorest = mov_qtdade * mov_valor;
            mov_entradas = (mov_tipo == 1 ? mov_qtdade : 0);
            mov_saidas = (mov_tipo == 2 ? mov_qtdade : 0);
            mov_comprvlr = dr["mov_comprvlr"] is DBNull ? 0 : Convert.ToDouble(dr["mov_comprvlr"]);
            mov_idabast = dr["mov_idabast"] is DBNull ? 0 : Convert.ToInt32(dr["mov_idabast"]);
            mov_movcomanda = dr["mov_movcomanda"] is DBNull ? 0 : Convert.ToInt32(dr["mov_movcomanda"]);
        }

        /// <summary>
        /// The form the order screens call, without an insurance share: the same conversion with
        /// vlrSeguro 0.
        /// </summary>
        public void convertePedido(CL_Est objEst, CL_Clasite objClasite, CL_Tribut objTribut, CL_Stribest objStribest,
            CL_Pedidos objPedidos, CL_Pedido objPedido, CL_Movnf objMovnf, CL_Condic objCondic, CL_Particip objParticip,
            CL_Empresa objEmpresa, string dalbetor, double vlrfrete, double vlrDesp, string freteTributado)
        {
            convertePedido(objEst, objClasite, objTribut, objStribest, objPedidos, objPedido, objMovnf, objCondic, objParticip,
                objEmpresa, dalbetor, vlrfrete, vlrDesp, 0, freteTributado);
        }

        /// <summary>
        /// Turns one pending order item into a movement line. The order of steps matters: it first
        /// copies the identity fields, then builds mov_valor1 and a first ICMS/PIS pass, adds
        /// expenses and FCP-ST, and finally recomputes the base, ICMS and destination amounts in
        /// DESTINO, overwriting mov_base, mov_imp, mov_pfcp and mov_vfcp. Callers that call
        /// calculaST or calculaReformaTrib should do so afterwards, since those methods read these
        /// results.
        /// </summary>
        public void convertePedido(
            CL_Est objEst,
            CL_Clasite objClasite,
            CL_Tribut objTribut,
            CL_Stribest objStribest,
            CL_Pedidos objPedidos,
            CL_Pedido objPedido,
            CL_Movnf objMovnf,
            CL_Condic objCondic,
            CL_Particip objParticip,
            CL_Empresa objEmpresa,
            string dalbetor,
            double vlrfrete,
            double vlrDesp,
            double vlrSeguro,
            string freteTributado
        ) {
            // Any exception is written through CL_Funcoes.gravaErro and shown in a message box,
            // and it is not rethrown. The caller therefore continues with an object that has only
            // the fields assigned before the failure.
            try {
                mov_data = objMovnf.nf_data;
                mov_tipo = objMovnf.nf_tipo;
                mov_qtdade = objPedidos.ped_qtpend;
                mov_valor = objPedidos.ped_preco;
                // Gross value uses the pending quantity. For example, 4 × 10.00 gives 40.00.
                mov_vbruto = Math.Round(objPedidos.ped_qtpend * objPedidos.ped_preco, 2);
                mov_cor = objPedidos.ped_cor;
                mov_tamanho = objPedidos.ped_tamanh;
                est_cod = objPedidos.est_cod;
                est_tpprod = objEst.est_tpprod;
                est_ngrupo = objEst.est_ngrupo;
                est_nsgrup = objEst.est_nsgrup;
                est_nome = objEst.est_nome;
                est_nome2 = objEst.est_nome2;
                est_nome3 = objEst.est_nome3;
                est_nome4 = objEst.est_nome4;
                // Division and multiplication bind before the subtraction, so the discount is
                // prorated per ordered unit and then subtracted. Example: qtpend 4, price 10,
                // discount 6 on qtdade 6 gives 40 − 6/6×4 = 36. A ped_qtdade of 0 makes the double
                // division give Infinity or NaN instead of throwing.
                mov_valor1 = Math.Round(objPedidos.ped_qtpend * objPedidos.ped_preco - objPedidos.ped_vldesc / objPedidos.ped_qtdade * objPedidos.ped_qtpend, 2);
                est_unid = objPedidos.ped_unid;
                mov_fornec = objParticip.p_clicod;
                mov_nfisc = objMovnf.nf_nota;
                mov_serie = objMovnf.nf_serie;
                mov_vend = objPedido.p_vend;
                // Commission uses mov_valor1 as it stands here, before expenses and FCP-ST are
                // added to it.
                mov_comis = Math.Round((mov_valor1 * objPedidos.ped_comis) / 100, 2);
                // Reference cost for the line: quantity times the product's est_comprovlr, rounded
                // to 2 decimals.
                mov_comprvlr = Math.Round(mov_qtdade * objEst.est_comprovlr, 2);
                mov_frete = vlrfrete;
                // IPI is prorated the same way as the discount. For example, IPI 12 on 6 units
                // with 4 pending gives 8.
                mov_ipi = (objPedidos.ped_vlripi / objPedidos.ped_qtdade) * objPedidos.ped_qtpend;
                mov_ntoper = objStribest.s_cfop;
                mov_alicm = (objStribest.s_aliq);
                mov_alipi = objEst.est_ipivlr;
                // The IPI base is derived back from the value, ipi / (rate/100). Example: 8 at 10%
                // gives 80. When the rate is 0 or less it is skipped, so mov_basei keeps its
                // current value.
                if (mov_alipi > 0)
                    mov_basei = Math.Round(mov_ipi / (mov_alipi / 100), 2);
                mov_tribut = objTribut.tri_cod;
                mov_pedido = objPedido.p_cod;
                mov_issqn = objTribut.tri_issqn;
                // Prorated discount without rounding. For example, 6 / 6 × 4 gives 4.
                mov_vldesc = (objPedidos.ped_vldesc / objPedidos.ped_qtdade) * objPedidos.ped_qtpend;
                mov_cfisc = objEst.est_cfisc;
                mov_venda = objCondic.c_venda;
                mov_conven = objMovnf.nf_conven;
                mov_dtdi = objPedido.p_dtsai;
                mov_cgc = objParticip.p_cgc;
                mov_iest = objParticip.p_iest;
                mov_ende = objParticip.p_ende;
                mov_cida = objParticip.p_cida;
                mov_clnome = objParticip.p_nome;
                mov_dthora = DateTime.Now.ToShortTimeString() + " - " + DateTime.Now.ToShortDateString();
                mov_mvesto = objCondic.c_movest;
                mov_dalbetor = dalbetor;
                mov_movdig = DateTime.Now;
                mov_alissq = objTribut.tri_pcissq;
                mov_stpis = objClasite.cf_cstpiss;
                mov_stcof = objClasite.cf_cstpiss;
                mov_alpis = objClasite.cf_aliqpis;
                mov_alcof = objClasite.cf_aliqcof;
                mov_codend = objMovnf.nf_codend;
                mov_origem = objEst.est_origem;
                mov_seguro = vlrSeguro;
                mov_acesso = vlrDesp;
                // From here on mov_valor1 includes other expenses and insurance. Every base
                // computed below starts from this enlarged value.
                mov_valor1 += mov_acesso + mov_seguro;
                mov_modbc = objStribest.s_modbc;
                mov_impxml = "N";
                mov_ean = objPedidos.ped_ean;
                mov_eantri = objPedidos.ped_eantri;
                mov_cstipi = objTribut.tri_stipi;
                mov_rgarma = objPedidos.ped_rgarma;
                mov_ctrreg = objPedidos.ped_autori;
                mov_especi = objPedido.p_espec;
                mov_emiten = "S";
                mov_moddoc = objMovnf.nf_moddoc;
                mov_vlrtab = objPedidos.ped_vltabe;
                mov_condic = objPedido.p_condic;
                // The PIS and COFINS bases equal the enlarged mov_valor1 only when the
                // classification's cf_incpis is "S" and the tax's own CST is not "08". Otherwise
                // they are 0.
                mov_bcpis = (objClasite.cf_incpis == "S" && objTribut.tri_stpis != "08") ? mov_valor1 : 0;
                mov_bccof = (objClasite.cf_incpis == "S" && objTribut.tri_stcof != "08") ? mov_valor1 : 0;
                mov_vcussd = objEst.est_medio;
                // Total cost is pending quantity times the product's average cost, without
                // rounding.
                mov_totcus = (objPedidos.ped_qtpend * objEst.est_medio);

                // TRATAMENTO PARA BASE DE CALCULO
                mov_base = Math.Round(mov_valor1 * (objStribest.s_base / 100), 2);
                mov_baseefet = (objStribest.s_base > 0 ? mov_valor1 : 0);
                // Freight, insurance and expenses enter the bases only when freteTributado is "S",
                // and only bases that are already positive receive them.
                if (freteTributado == "S") {
                    if (mov_base > 0) {
                        // The extra charges are reduced by the same s_base percentage. For
                        // example, base 1000 with charges 50 at 100% gives 1050.
                        mov_base = Math.Round((mov_base + ((mov_frete + mov_seguro + mov_acesso) * (objStribest.s_base / 100))), 2);
                        mov_baseefet = Math.Round((mov_baseefet + mov_frete + mov_seguro + mov_acesso), 2);
                        // The effective base also takes the IPI share set by tri_basei, while
                        // mov_base does not at this point.
                        if (objTribut.tri_basei != 0)
                            mov_baseefet += (mov_ipi * (objTribut.tri_basei / 100));
                    }
                    // PIS/COFINS bases receive the full freight, expenses and insurance, not a
                    // percentage of them.
                    if (mov_bcpis > 0) {
                        mov_bcpis = Math.Round((mov_bcpis + (mov_frete + mov_acesso + mov_seguro)), 2);
                        mov_bccof = Math.Round((mov_bccof + (mov_frete + mov_acesso + mov_seguro)), 2);
                    }
                }
                // First-pass ICMS: base × s_aliq%. For example, 1000 at 18% gives 180.
                mov_imp = Math.Round(mov_base * (objStribest.s_aliq / 100), 2);
                // PIS and COFINS are charged on the base minus the first-pass ICMS. Example: (1000
                // − 180) × 1.65% gives 13.53. With no base, both values are set to 0.
                if (mov_bcpis > 0) {
                    mov_vlpis = Math.Round((mov_bcpis - mov_imp) * (mov_alpis / 100), 2);
                    mov_vlcof = Math.Round((mov_bccof - mov_imp) * (mov_alcof / 100), 2);
                } else {
                    mov_vlpis = 0;
                    mov_vlcof = 0;
                }
                // Exempt, other and ST-base amounts are each mov_valor1 times their own percentage
                // from the tax setup.
                mov_isen = Math.Round(mov_valor1 * (objStribest.s_isent / 100), 2);
                mov_outra = Math.Round(mov_valor1 * (objStribest.s_outra / 100), 2);
                mov_bufst = Math.Round(mov_valor1 * (objStribest.s_basest / 100), 2);
                // Accounting value, taken before mov_vfcpst is added to mov_valor1 a few lines
                // below.
                mov_contab = mov_valor1 + mov_ipi + mov_frete;
                mov_iufst = objStribest.s_icmst;
                mov_subtri = Math.Round(objPedidos.ped_basest, 2);
                mov_icmsub = Math.Round(objPedidos.ped_icmst, 2);
                mov_pcomis = objPedidos.ped_comis;
                mov_vlissq = Math.Round(mov_valor1 * (objTribut.tri_pcissq / 100), 2);
                mov_pisret = Math.Round(mov_valor1 * (objTribut.tri_prpis / 100), 2);
                mov_cofret = Math.Round(mov_valor1 * (objTribut.tri_prcof / 100), 2);
                mov_pfcp = objPedidos.ped_pfcp;
                mov_pfcpst = objPedidos.ped_pfcpst;
                // FCP-ST is prorated to the pending quantity. For example, 3 on 6 ordered with 4
                // pending gives 2.
                mov_vfcpst = Math.Round((objPedidos.ped_vfcpst / objPedidos.ped_qtdade) * objPedidos.ped_qtpend, 2);
                // Adding FCP-ST after ISS, the retentions and mov_contab keeps it out of those
                // amounts, but it does reach mov_totimp below.
                mov_valor1 += mov_vfcpst;
                // This prorated FCP is later replaced by the DESTINO value.
                mov_vfcp = Math.Round((objPedidos.ped_vfcp / objPedidos.ped_qtdade) * objPedidos.ped_qtpend, 2);
                mov_alsimp = objEmpresa.emp_isimp;
                mov_tiptab = objCondic.c_tab;
                mov_pcompr = objEst.est_compr;
                mov_strib = objStribest.s_cst;
                mov_ccusto = objMovnf.nf_ccusto;
                est = objEst;
                // Lot number and dates are copied only when the order item has a non-empty lot.
                // Otherwise these fields keep their current values.
                if (objPedidos.ped_nrlote != "") {
                    mov_nrlote = objPedidos.ped_nrlote;
                    mov_vallote = objPedidos.ped_vallote;
                    mov_fablote = objPedidos.ped_fablote;
                }
                double auxImposto = 0;
                // Origin codes "0", "3", "4" and "5" use the national rate. Any other code,
                // including an empty one, uses the import rate.
                if (mov_origem != "0" && mov_origem != "3" && mov_origem != "4" && mov_origem != "5")
                    auxImposto = objClasite.cf_aliqimp;
                else
                    auxImposto = objClasite.cf_aliqnac;

                // Example: mov_valor1 500 at a 20% rate gives 100. The result is stored as is,
                // without rounding.
                double vlrtotimp = mov_valor1 * (auxImposto / 100);

                mov_totimp = vlrtotimp;

                mov_pedid = objPedidos.ped_id;
                mov_cbenef = objStribest.s_gia;
                #region DESTINO

                // DESTINO recomputes the ICMS base and value from quantity times price minus
                // discount. This base leaves out expenses, insurance and FCP-ST, unlike
                // mov_valor1.
                double vlrbcipi = 0;
                // Example: 10 × 100 − 50 gives 950.
                double bcicms = mov_qtdade * mov_valor - mov_vldesc;
                double vlrdficm = 0;
                if (objTribut.tri_basei != 0)
                    vlrbcipi = mov_ipi * (objTribut.tri_basei / 100);
                else
                    vlrbcipi = 0;
                double vlrbc = 0;
                // With s_base 100 this gives 950, and with s_base 0 it gives 0.
                if (objStribest.s_base != 0)
                    vlrbc = bcicms * (objStribest.s_base / 100);
                else
                    vlrbc = 0;

                // The ICMS value multiplies the first-pass mov_base, not vlrbc, plus the IPI
                // share, by s_aliq. For example, (1000 + 0) × 18% gives 180.
                if (objStribest.s_aliq == 0)
                    vlrdficm = 0;
                else
                    vlrdficm = (mov_base + vlrbcipi) * (objStribest.s_aliq / 100);


                double vlrbcicmsdest = 0;
                double vlrvalfcpdest = 0;
                double vlraliqfcpdest = 0;
                double vlraliqicmsdest = 0;
                double vlrvalicmsdest = 0;

                // Destination-state base, FCP and ICMS are computed only when p_consumid is "S".
                // Otherwise all five stay 0, and those zeros overwrite the earlier FCP fields.
                if (objParticip.p_consumid == "S") {
                    // Example: (950 + 8) × 100% gives 958. At 2% FCP that is 19.16.
                    vlrbcicmsdest = (bcicms + mov_ipi) * (objStribest.s_basedst / 100);
                    vlraliqfcpdest = objStribest.s_fcp;
                    vlrvalfcpdest = vlrbcicmsdest * (objStribest.s_fcp / 100);
                    vlraliqicmsdest = objStribest.s_icmdst;
                    vlrvalicmsdest = vlrbcicmsdest * (objStribest.s_icmdst / 100);
                }
                double vlrvalor = vlrdficm;

                double vlrbaseicm = 0;
                // The final base adds the IPI share when tri_basei is non-zero. For example, 950 +
                // 8 × 100% gives 958.
                if (objTribut.tri_basei == 0)
                    vlrbaseicm = vlrbc;
                else
                    vlrbaseicm = vlrbc + mov_ipi * (objTribut.tri_basei / 100);

                // Freight, insurance and expenses are added in full, unreduced by s_base, and only
                // to a positive base. For example, 950 + 20 gives 970.
                if (freteTributado == "S" && vlrbaseicm > 0) {
                    vlrbaseicm = Math.Round(vlrbaseicm + mov_frete + mov_seguro + mov_acesso, 2);
                }

                // The effective base takes the recomputed base unless the situation code is "51".
                // In that case the first-pass mov_baseefet stays.
                if (vlrbaseicm > 0 && mov_strib != "51")
                    mov_baseefet = Math.Round(vlrbaseicm, 2);
                // These assignments replace the first-pass ICMS base and value. Fields derived
                // earlier from them, such as mov_vlpis, are not recomputed here.
                mov_base = Math.Round(vlrbaseicm, 2);
                mov_imp = Math.Round(vlrvalor, 2);
                // Destination FCP and ICMS fields are overwritten even for non-consumers, and are
                // set to 0 in that case.
                mov_pfcp = vlraliqfcpdest;
                mov_vfcp = vlrvalfcpdest;
                mov_picmds = vlraliqicmsdest;
                mov_vicmds = vlrvalicmsdest;
                mov_bicmds = vlrbcicmsdest;

                // Applies only once the current clock is past a fixed cutoff, the company's
                // emp_calpis is "S" and a PIS base exists.
                if (DateTime.Now >= Convert.ToDateTime("01/05/2023 00:00:01")) {
                    if (objEmpresa.emp_calpis == "S") {
                        if (mov_bcpis > 0) {
                            // Subtracts the final DESTINO ICMS from the bases. Example: 1050 − 180
                            // gives 870, and at 1.65% PIS that is 14.36.
                            mov_bcpis = Math.Round(mov_bcpis - mov_imp, 2);
                            mov_bccof = Math.Round(mov_bccof - mov_imp, 2);
                            mov_vlpis = Math.Round(mov_bcpis * (mov_alpis / 100), 2);
                            mov_vlcof = Math.Round(mov_bccof * (mov_alcof / 100), 2);
                        }
                    }
                }

                #endregion DESTINO
            } catch (Exception ex) {
                // The full exception text goes to both the error log and the message box.
                CL_Funcoes.gravaErro(ex.ToString());
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Computes the tax-substitution base and ICMS for this line. It reads mov_vbruto,
        /// mov_vldesc, mov_frete, mov_seguro, mov_acesso, mov_ipi and mov_qtdade, so those must
        /// already be filled. It returns "OK" on every normal path and the exception text on
        /// failure.
        /// </summary>
        public string calculaST(
            CL_Est objEst,
            CL_Stribest objStribest,
            CL_Grupo objGrupo,
            CL_Tribut objTribut,
            CL_Empresa objEmpresa,
            CL_Estado objEstado,
            CL_Particip objParticip
        ) {
            try {
                // When the product carries both a stored ST base and an ST value, they are
                // preloaded here. The branches below may then overwrite them.
                if (objEst.est_bcst > 0 && objEst.est_icmsst > 0) {
                    mov_subtri = objEst.est_bcst;
                    mov_icmsub = objEst.est_icmsst;
                }
                // The computation runs only when the product is flagged "S", the tax setup is
                // flagged "S" and its group's gru_tplct is "T". All other combinations take the
                // fallback branches.
                if (objEst.est_subtri == "S") {
                    if (objStribest.s_st == "S") {
                        if (objStribest.grupo.gru_tplct == "T") {
                            double auxicmsorigem = 0;
                            double auxtotal = 0;
                            // For emp_crt "3" the origin rate is s_aliq divided by s_base. When
                            // both are 0 the quotient is NaN, which is handled below.
                            if (objEmpresa.emp_crt == "3")
                                auxicmsorigem = Math.Round((mov_vbruto - mov_vldesc + mov_frete + mov_seguro + mov_acesso) *
                                                    (objStribest.s_aliq / objStribest.s_base), 2);
                            else {
                                // For other tax regimes the origin value uses tri_icmsim%, except
                                // when the situation code is "203", where it stays 0.
                                if (objStribest.s_cst != "203")
                                    auxicmsorigem = Math.Round((mov_vbruto - mov_vldesc + mov_frete + mov_seguro + mov_acesso) *
                                                            (objTribut.tri_icmsim / 100), 2);
                            }
                            // A NaN origin value sets mov_icmsub to 0 and leaves mov_subtri as it
                            // was, including any value preloaded from the product.
                            if (Double.IsNaN(auxicmsorigem)) {
                                mov_icmsub = 0;
                                auxicmsorigem = 0;
                            } else {
                                // The default ST margin and rate come from the tax setup. The
                                // emissor check below can swap them for retail or wholesale
                                // variants.
                                double auxcalcbase = objStribest.s_basest;
                                double auxcalcICMS = objStribest.s_icmst;
                                // For one specific emissor value, a participant whose
                                // identificacao.i_ramo is "VAREJO" uses the retail pair, and
                                // "ATACADO" or "DISTRIBUIDORA" uses the wholesale pair. With any
                                // other ramo, or no identificacao, the defaults stay.
                                if (objEmpresa.emp_emissor == "BRIVANO") {
                                    if (objParticip.identificacao != null) {
                                        if (objParticip.identificacao.i_ramo == "VAREJO") {
                                            auxcalcbase = objStribest.s_basestvar;
                                            auxcalcICMS = objStribest.s_icmsstvar;
                                        } else if (objParticip.identificacao.i_ramo == "ATACADO" || objParticip.identificacao.i_ramo == "DISTRIBUIDORA") {

                                            auxcalcbase = objStribest.s_basestatac;
                                            auxcalcICMS = objStribest.s_icmsstatac;
                                        }
                                    }
                                }
                                // The same emissor value leaves the discount out of the total.
                                // Every other emissor subtracts mov_vldesc.
                                if (objEmpresa.emp_emissor == "BRIVANO")
                                    auxtotal = mov_vbruto + mov_frete + mov_seguro + mov_acesso;
                                else
                                    auxtotal = mov_vbruto - mov_vldesc + mov_frete + mov_seguro + mov_acesso;
                                // The origin ICMS subtracted from the ST value is this amount,
                                // computed with auxcalcICMS.
                                var auxicmsorigem2 = Math.Round(auxtotal * (auxcalcICMS / 100), 2);
                                // ST base is (total + IPI) raised by the margin. Example: (1000 +
                                // 0) × 1.40 gives 1400.
                                mov_subtri = Math.Round(((auxtotal) + mov_ipi) * (1 + (auxcalcbase / 100)), 2);
                                // With tri_modbc 1 the base instead comes from a per-unit table
                                // value. For example, 10 units × 15 gives 150.
                                if (objTribut.tri_modbc == 1)
                                    mov_subtri = Math.Round(mov_qtdade * objEst.est_basestpauta, 2);
                                // Uses the rate from objEstado. Example: 1400 × 18% − 120 gives
                                // 132.
                                mov_icmsub = Math.Round((mov_subtri * (objEstado.est_icmst / 100)) - auxicmsorigem2, 2);
                            }
                            // The return value is "OK" for both the NaN and the computed path.
                            return "OK";
                        } else {
                            // The fallback writes est_mva into s_icmst on the objStribest the
                            // caller passed in, so it changes that object for later users.
                            // mov_subtri and mov_icmsub keep their current values.
                            objStribest.s_icmst = objEst.est_mva;
                            return "OK";
                        }
                    } else {
                        objStribest.s_icmst = objEst.est_mva;
                        return "OK";
                    }
                } else {
                    objStribest.s_icmst = objEst.est_mva;
                    return "OK";
                }
            } catch (Exception ex) {
                // The error is logged and returned as text. No message box is shown here.
                CL_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }

        }
        /// <summary>
        /// Builds a movement line from a service-order requisition, following the same sequence as
        /// convertePedido with fewer inputs. mov_seguro, mov_ipi and mov_vfcpst are not assigned
        /// here, so their current values (0 on a new object) flow into the totals. mov_pedido is
        /// set to 0, and there is no post-DESTINO PIS/COFINS recomputation.
        /// </summary>
        public void converteOserv(
            CL_Est objEst,
            CL_Clasite objClasite,
            CL_Tribut objTribut,
            CL_Stribest objStribest,
            CL_Requis objRequis,
            CL_Oserv objOserv,
            CL_Movnf objMovnf,
            CL_Condic objCondic,
            CL_Particip objParticip,
            CL_Empresa objEmpresa,
            string u_email,
            double vlrfrete,
            double vlrDesp,
            string freteTributado
        ) {
            try {
                mov_data = objMovnf.nf_data;
                mov_tipo = objMovnf.nf_tipo;
                mov_qtdade = objRequis.req_qtpend;
                mov_valor = objRequis.req_preco;
                // Unlike convertePedido, the gross value is not rounded.
                mov_vbruto = objRequis.req_qtpend * objRequis.req_preco;
                est_cod = objRequis.req_estcod;
                est_tpprod = objEst.est_tpprod;
                est_ngrupo = objEst.est_ngrupo;
                est_nsgrup = objEst.est_nsgrup;
                est_nome = objRequis.req_estnome;
                est_nome2 = objEst.est_nome2;
                est_nome3 = objEst.est_nome3;
                est_nome4 = objEst.est_nome4;
                // Same proration as the order path. For example, 4 × 10 − 6/6 × 4 gives 36.
                mov_valor1 = Math.Round(objRequis.req_qtpend * objRequis.req_preco - objRequis.req_vldesc / objRequis.req_qtdade * objRequis.req_qtpend, 2);
                est_unid = objEst.est_unid;
                mov_fornec = objParticip.p_clicod;
                mov_nfisc = objMovnf.nf_nota;
                mov_serie = objMovnf.nf_serie;
                mov_vend = objOserv.o_vend;
                mov_frete = vlrfrete;
                mov_ntoper = objStribest.s_cfop;
                mov_alicm = (objStribest.s_aliq);
                mov_alipi = objEst.est_ipivlr;
                mov_tribut = objTribut.tri_cod;
                // Requisition lines carry no order number, and the requisition identity goes to
                // mov_requis and mov_reqlcto instead.
                mov_pedido = 0;
                mov_issqn = objTribut.tri_issqn;
                mov_vldesc = (objRequis.req_vldesc / objRequis.req_qtdade) * objRequis.req_qtpend;
                mov_cfisc = objEst.est_cfisc;
                mov_venda = objCondic.c_venda;
                mov_conven = objMovnf.nf_conven;
                mov_cgc = objParticip.p_cgc;
                mov_iest = objParticip.p_iest;
                mov_ende = objParticip.p_ende;
                mov_cida = objParticip.p_cida;
                mov_clnome = objParticip.p_nome;
                mov_dthora = DateTime.Now.ToShortTimeString() + " - " + DateTime.Now.ToShortDateString();
                mov_mvesto = objCondic.c_movest;
                mov_dalbetor = u_email;
                mov_movdig = DateTime.Now;
                mov_alissq = objTribut.tri_pcissq;
                mov_stpis = objClasite.cf_cstpiss;
                mov_stcof = objClasite.cf_cstpiss;
                mov_alpis = objClasite.cf_aliqpis;
                mov_alcof = objClasite.cf_aliqcof;
                mov_codend = objMovnf.nf_codend;
                mov_origem = objEst.est_origem;
                // Here the PIS/COFINS bases are taken before expenses are added to mov_valor1, and
                // there is no CST "08" check.
                mov_bcpis = objClasite.cf_incpis == "S" ? mov_valor1 : 0;
                mov_bccof = objClasite.cf_incpis == "S" ? mov_valor1 : 0;
                clasite = objClasite;
                mov_acesso = vlrDesp;
                // mov_seguro is added without being set in this method.
                mov_valor1 += mov_acesso + mov_seguro;
                mov_modbc = objStribest.s_modbc;
                mov_impxml = "N";
                mov_ean = objEst.est_ean;
                mov_eantri = objEst.est_eanTri;
                mov_cstipi = objTribut.tri_stipi;
                mov_emiten = "S";
                mov_moddoc = objMovnf.nf_moddoc;
                mov_requis = objRequis.req_cod;
                mov_reqlcto = objRequis.req_lcto;
                mov_condic = objOserv.o_condic;
                // PIS and COFINS are taken on the full base, with no ICMS deduction. Example: 36 ×
                // 1.65% gives 0.59.
                mov_vlpis = Math.Round(mov_bcpis * (mov_alpis / 100), 2);
                mov_vlcof = Math.Round(mov_bccof * (mov_alcof / 100), 2);
                mov_vcussd = objEst.est_medio;
                mov_totcus = (objRequis.req_qtpend * objEst.est_medio);

                // TRATAMENTO PARA BASE DE CALCULO
                mov_base = Math.Round(mov_valor1 * (objStribest.s_base / 100), 2);
                mov_baseefet = (objStribest.s_base > 0 ? mov_valor1 : 0);
                // Only freight is added in this method, not insurance or expenses, and only to a
                // positive base.
                if (freteTributado == "S" && mov_base > 0) {
                    mov_base = Math.Round((mov_base + (mov_frete * (objStribest.s_base / 100))), 2);
                    mov_baseefet = Math.Round((mov_baseefet + mov_frete), 2);
                    if (objTribut.tri_basei != 0)
                        mov_baseefet += (mov_ipi * (objTribut.tri_basei / 100));
                }
                mov_imp = Math.Round(mov_base * (objStribest.s_aliq / 100), 2);
                mov_isen = Math.Round(mov_valor1 * (objStribest.s_isent / 100), 2);
                mov_outra = Math.Round(mov_valor1 * (objStribest.s_outra / 100), 2);
                mov_bufst = Math.Round(mov_valor1 * (objStribest.s_basest / 100), 2);
                mov_contab = mov_valor1 + mov_ipi + mov_frete;
                mov_iufst = objStribest.s_icmst;
                mov_vlissq = Math.Round(mov_valor1 * (objTribut.tri_pcissq / 100), 2);
                mov_pisret = Math.Round(mov_valor1 * (objTribut.tri_prpis / 100), 2);
                mov_cofret = Math.Round(mov_valor1 * (objTribut.tri_prcof / 100), 2);
                // Adds whatever mov_vfcpst currently holds, since this method does not compute it.
                mov_valor1 += mov_vfcpst;
                mov_alsimp = objEmpresa.emp_isimp;
                mov_tiptab = objCondic.c_tab;
                mov_pcompr = objEst.est_compr;
                mov_strib = objStribest.s_cst;
                mov_ccusto = objMovnf.nf_ccusto;
                est = objEst;
                double auxImposto = 0;
                if (mov_origem != "0" && mov_origem != "3" && mov_origem != "4" && mov_origem != "5")
                    auxImposto = objClasite.cf_aliqimp;
                else
                    auxImposto = objClasite.cf_aliqnac;

                double vlrtotimp = mov_valor1 * (auxImposto / 100);

                mov_totimp = vlrtotimp;
                mov_cbenef = objStribest.s_gia;
                #region DESTINO

                double vlrbcipi = 0;
                // DESTINO matches convertePedido. With mov_ipi left at 0 on a new object, the IPI
                // terms add nothing.
                double bcicms = mov_qtdade * mov_valor - mov_vldesc;
                double vlrdficm = 0;
                if (objTribut.tri_basei != 0)
                    vlrbcipi = mov_ipi * (objTribut.tri_basei / 100);
                else
                    vlrbcipi = 0;
                double vlrbc = 0;
                if (objStribest.s_base != 0)
                    vlrbc = bcicms * (objStribest.s_base / 100);
                else
                    vlrbc = 0;

                if (objStribest.s_aliq == 0)
                    vlrdficm = 0;
                else
                    vlrdficm = (mov_base + vlrbcipi) * (objStribest.s_aliq / 100);


                double vlrbcicmsdest = 0;
                double vlrvalfcpdest = 0;
                double vlraliqfcpdest = 0;
                double vlraliqicmsdest = 0;
                double vlrvalicmsdest = 0;

                if (objParticip.p_consumid == "S") {
                    vlrbcicmsdest = (bcicms + mov_ipi) * (objStribest.s_basedst / 100);
                    vlraliqfcpdest = objStribest.s_fcp;
                    vlrvalfcpdest = vlrbcicmsdest * (objStribest.s_fcp / 100);
                    vlraliqicmsdest = objStribest.s_icmdst;
                    vlrvalicmsdest = vlrbcicmsdest * (objStribest.s_icmdst / 100);
                }
                double vlrvalor = vlrdficm;

                double vlrbaseicm = 0;
                if (objTribut.tri_basei == 0)
                    vlrbaseicm = vlrbc;
                else
                    vlrbaseicm = vlrbc + mov_ipi * (objTribut.tri_basei / 100);

                // Only freight is added to the final base here. For example, 950 + 20 gives 970.
                if (freteTributado == "S" && vlrbaseicm > 0) {
                    vlrbaseicm = Math.Round(vlrbaseicm + mov_frete, 2);
                }

                // The situation code "51" keeps the earlier effective base, as in convertePedido.
                if (vlrbaseicm > 0 && mov_strib != "51")
                    mov_baseefet = Math.Round(vlrbaseicm, 2);
                mov_base = Math.Round(vlrbaseicm, 2);
                mov_imp = Math.Round(vlrvalor, 2);
                mov_pfcp = vlraliqfcpdest;
                mov_vfcp = vlrvalfcpdest;
                mov_picmds = vlraliqicmsdest;
                mov_vicmds = vlrvalicmsdest;
                mov_bicmds = vlrbcicmsdest;


                #endregion DESTINO
            } catch (Exception ex) {
                // The error is logged and shown, and the partly filled object is left as is.
                CL_Funcoes.gravaErro(ex.ToString());
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        #region REFORMA TRIBUTARIA
        /// <summary>
        /// Computes IBS (state and municipal) and CBS for this line and stores them in a new
        /// movestxml together with copies of the line's ICMS data. It must run after a convert
        /// method, because it reads the final line values.
        /// </summary>
        public void calculaReformaTrib(CL_Condic objCondic, CL_Empresa objEmpresa, CL_Particip objParticip, CL_ClassifTributaria objClassifTrib) {

            #region Reforma Tributaria
            //FAZ O CALCULO DA BASE DE CALCULO
            try {
                double v_basecalc = 0;
                double x_vibsuf = 0;
                double x_vibsmun = 0;
                double x_vcbs = 0;
                double x_pibsuf = 0;
                double x_pibsmun = 0;
                double x_pred_ibsuf = 0;
                double x_pred_ibsmun = 0;
                double x_pcbs = 0;
                double x_pred_cbs = 0;

                // The IBS/CBS base is the line value plus freight, minus ICMS, PIS, COFINS and
                // FCP-ST; insurance and other expenses are already in valor1. This method must run
                // after convertePedido or converteOserv, because it reads their final mov_valor1,
                // mov_imp, mov_vlpis, mov_vlcof and mov_vfcpst. Example: valor1 1000, frete 50,
                // imp 180, pis 10, cofins 40 and no other amounts give 1000 + 50 - 180 - 10 - 40 = 820.
                v_basecalc = mov_valor1 + mov_frete - mov_imp - mov_vlpis - mov_vlcof - mov_vfcpst;
                // Rates and amounts are computed only when the payment condition's c_tipoopr is
                // "O". Otherwise every rate and amount stays 0 while the base keeps its computed
                // value.
                if (objCondic.c_tipoopr == "O") {
                    x_pcbs = objEmpresa.emp_percbs;


                    // A classification with t_modxml "N" zeros both the CBS rate and the base, so
                    // every amount computed below is 0 even though IBS rates are still chosen.
                    if (objClassifTrib.t_modxml == "N") {
                        x_pcbs = 0;
                        v_basecalc = 0;
                    }

                    // The company's emp_tpest picks the rate set: "G" uses the general rates, "S"
                    // the simplified rates, and any other value the third set. Each comes from the
                    // participant's state and municipality.
                    if (objEmpresa.emp_tpest == "G") {
                        x_pibsuf = objParticip.estado.est_ibsger;
                        x_pibsmun = objParticip.cadmun.ibsger;
                    } else if (objEmpresa.emp_tpest == "S") {
                        x_pibsuf = objParticip.estado.est_ibssim;
                        x_pibsmun = objParticip.cadmun.ibssimp;
                    } else {
                        x_pibsuf = objParticip.estado.est_ibsmei;
                        x_pibsmun = objParticip.cadmun.ibsmei;
                    }

                    // CST "410" zeros both IBS rates but leaves the CBS rate in place.
                    if (objClassifTrib.t_cst == "410") {
                        x_pibsuf = 0;
                        x_pibsmun = 0;
                    }

                    // Full rates apply only when both reductions are 0. In that case the
                    // effective-rate variables stay 0 and are stored as 0 in movestxml.
                    if (objClassifTrib.t_redibs == 0 && objClassifTrib.t_redcbs == 0) {

                        x_vibsuf = Math.Round(v_basecalc * (x_pibsuf / 100), 2);
                        x_vibsmun = Math.Round(v_basecalc * (x_pibsmun / 100), 2);
                        x_vcbs = Math.Round(v_basecalc * (x_pcbs / 100), 2);
                    } else {
                        // The effective rate is the rate reduced by t_redibs or t_redcbs percent.
                        // Example: 10% reduced by 60% gives 4%, and on a base of 820 that is
                        // 32.80.
                        x_pred_ibsuf = x_pibsuf - (x_pibsuf * (objClassifTrib.t_redibs / 100));
                        x_pred_ibsmun = x_pibsmun - (x_pibsmun * (objClassifTrib.t_redibs / 100));
                        x_pred_cbs = x_pcbs - (x_pcbs * (objClassifTrib.t_redcbs / 100));

                        x_vibsuf = Math.Round(v_basecalc * (x_pred_ibsuf / 100), 2);
                        x_vibsmun = Math.Round(v_basecalc * (x_pred_ibsmun / 100), 2);
                        x_vcbs = Math.Round(v_basecalc * (x_pred_cbs / 100), 2);
                    }
                }

                // If an exception occurred earlier, these assignments are skipped, and the
                // previous movestxml and classiftribut remain.
                classiftribut = objClassifTrib;
                // A fresh object is created each call, so values from an earlier run do not carry
                // over.
                movestxml = new CL_Movestxml();
                movestxml.nidclstrb = objClassifTrib.t_id;
                movestxml.rtcst = objClassifTrib.t_cst;
                movestxml.rtclstrb = objClassifTrib.t_clastrib;
                movestxml.rtbasecalc = v_basecalc;
                movestxml.pibsuf = x_pibsuf;
                // Deferral and return fields are always written as 0 by this method.
                movestxml.ibsufpdif = 0;
                movestxml.ibsufvdif = 0;
                movestxml.ibsufdvtrb = 0;
                movestxml.ibsufredal = objClassifTrib.t_redibs;
                // Holds the reduced rate, which is 0 when no reduction applied, not the rate
                // actually used.
                movestxml.ibsufalefe = x_pred_ibsuf;
                movestxml.vibsuf = x_vibsuf;
                movestxml.pibsmu = x_pibsmun;
                movestxml.ibsmupdif = 0;
                movestxml.ibsmuvdif = 0;
                movestxml.ibsmudvtr = 0;
                movestxml.ibsmuredal = objClassifTrib.t_redibs;
                movestxml.ibsmualefe = x_pred_ibsmun;
                movestxml.vibsmun = x_vibsmun;
                movestxml.pcbs = x_pcbs;
                movestxml.cbspdif = 0;
                movestxml.cbsvdif = 0;
                movestxml.cbsdevtrib = 0;
                movestxml.cbspredali = objClassifTrib.t_redcbs;
                movestxml.cbspaliefe = x_pred_cbs;
                movestxml.vcbs = x_vcbs;
                movestxml.x_tipo = mov_tipo;
                movestxml.x_fornec = mov_fornec;
                movestxml.x_nfisc = mov_nfisc;
                movestxml.x_serie = mov_serie;
                // Copies the final ICMS base, rate and value as they stand after the convert
                // method.
                movestxml.xvbc = mov_base;
                movestxml.xpicms = mov_alicm;
                movestxml.xvicms = mov_imp;
                movestxml.x_qtdade = mov_qtdade;


            } catch (Exception ex) {
                // The exception is shown but, unlike in the other methods, not written to the
                // error log.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion Reforma Tributaria

        }
        /// <summary>
        /// Nested flat row type with code, descriptions, quantity, unit and total values, a marcar
        /// flag and product data. No method of CL_Movest fills it.
        /// </summary>
        public class gridDTO {
            public string codigo { get; set; }
            public string descricao { get; set; }
            public string descricao2 { get; set; }
            public double qtde { get; set; }
            public double unitario { get; set; }
            public double total { get; set; }
            public bool marcar { get; set; }
            public int grupo { get; set; }
            public int subgrupo { get; set; }
            public string cfop { get; set; }
            public string ncm { get; set; }
            public double custo { get; set; }
            public double venda { get; set; }
            public string ultaquis { get; set; }
            public int nitemxml { get; set; }
        }

        #endregion REFORMA TRIBUTARIA




    }
}
