/*
 * Turns the current row of an Npgsql data reader into plain entity objects: cheques and their
 * cheque/cp_pedido links, production cycles, tax classifications, contract clauses, service codes,
 * and commercial application, brand and model records. Each class pairs a parameterless
 * constructor, for building instances by hand, with a constructor that reads named columns from
 * the reader. That constructor expects the reader to be positioned on a row that has every column
 * it names; a missing column makes the indexer throw. Database nulls become 0 for numbers, 1
 * January of year 1 for dates and an empty string for text, and all text is trimmed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Npgsql;

namespace CLASSE {
    public class CL_Cheque {

        public int ch_cod { get; set; }
        public int ch_cheque { get; set; }
        public int ch_banco { get; set; }
        public int ch_agencia { get; set; }
        public string ch_conta { get; set; }
        public int ch_codemit { get; set; }
        public string ch_emit { get; set; }
        public int ch_clicod { get; set; }
        public int ch_nota { get; set; }
        public DateTime ch_emis { get; set; }
        public DateTime ch_vcto { get; set; }
        public double ch_valor { get; set; }
        public string ch_obs { get; set; }
        public string ch_info { get; set; }
        public DateTime ch_pgto { get; set; }
        public string ch_hist { get; set; }
        public string ch_dalbetor { get; set; }
        public DateTime ch_movdig { get; set; }
        public string ch_usupgt { get; set; }
        public DateTime ch_diapgt { get; set; }
        public string ch_sit { get; set; }
        public bool ch_baixar { get; set; }
        public string ch_clinome { get; set; }
        public double ch_juros { get; set; }
        public int ch_lclvct { get; set; }
        public string ch_devol { get; set; }
        public DateTime ch_dtdevol { get; set; }
        public int ch_ccusto { get; set; }
        public string ch_mvconta { get; set; }
        public string ch_mvccontra { get; set; }
        public string ch_tplcto { get; set; }
        public CL_Particip particip { get; set; }
        public DateTime ch_dtdevol2 { get; set; }
        public string ch_obsdevol { get; set; }
        public string ch_obsdevol2 { get; set; }
        public string ch_pedidos { get; set; }
        public int ch_parcela { get; set; }
        public int ch_recibo { get; set; }
        public string ch_cgc { get; set; }
        public int ch_filial { get; set; }
        public string ch_nomefil { get; set; }
        public List<CL_ChequePedido> chequepedidos { get; set; }

        public CL_Cheque() { }

        /// <summary>
        /// The particip object is built from the same row before anything else, because ch_clinome
        /// and ch_cgc are copied from it further down rather than read from cheque columns.
        /// ch_juros, ch_mvconta, ch_mvccontra, ch_filial, ch_nomefil and chequepedidos are not read
        /// here, so they keep their defaults: 0 or null.
        /// </summary>
        public CL_Cheque(NpgsqlDataReader dr) {
            particip = new CL_Particip(dr);
            // Convert.ToInt32 rounds a fractional numeric to the nearest even integer. For
            // example, 12.5 gives 12 and 13.5 gives 14. A value outside the int range throws.
            ch_cod = dr["ch_cod"] is DBNull ? 0 : Convert.ToInt32(dr["ch_cod"]);
            ch_cheque = dr["ch_cheque"] is DBNull ? 0 : Convert.ToInt32(dr["ch_cheque"]);
            ch_banco = dr["ch_banco"] is DBNull ? 0 : Convert.ToInt32(dr["ch_banco"]);
            ch_agencia = dr["ch_agencia"] is DBNull ? 0 : Convert.ToInt32(dr["ch_agencia"]);
            // DBNull.ToString() returns an empty string, so text fields loaded here are never
            // null, only empty. Trim also removes the padding of fixed-width char columns.
            ch_conta = dr["ch_conta"].ToString().Trim();
            ch_codemit = dr["ch_codemit"] is DBNull ? 0 : Convert.ToInt32(dr["ch_codemit"]);
            ch_emit = dr["ch_emit"].ToString().Trim();
            ch_clicod = dr["ch_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["ch_clicod"]);
            ch_nota = dr["ch_nota"] is DBNull ? 0 : Convert.ToInt32(dr["ch_nota"]);
            // "01/01/0001" reads the same whether the culture puts the day or the month first. It
            // yields 1 January of year 1, equal to DateTime.MinValue, so callers can test for a
            // missing date by comparing with DateTime.MinValue.
            ch_emis = dr["ch_emis"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ch_emis"]);
            ch_vcto = dr["ch_vcto"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ch_vcto"]);
            // A null amount becomes 0. A numeric column is converted to double, so amounts with
            // many decimal places may lose precision.
            ch_valor = dr["ch_valor"] is DBNull ? 0 : Convert.ToDouble(dr["ch_valor"]);
            ch_obs = dr["ch_obs"].ToString().Trim();
            ch_info = dr["ch_info"].ToString().Trim();
            ch_pgto = dr["ch_pgto"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ch_pgto"]);
            ch_hist = dr["ch_hist"].ToString().Trim();
            ch_dalbetor = dr["ch_dalbetor"].ToString().Trim();
            ch_movdig = dr["ch_movdig"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ch_movdig"]);
            ch_usupgt = dr["ch_usupgt"].ToString().Trim();
            ch_diapgt = dr["ch_diapgt"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ch_diapgt"]);
            ch_sit = dr["ch_sit"].ToString().Trim();
            // No column is read for this flag; every cheque loaded from the database starts as not
            // selected.
            ch_baixar = false;
            ch_lclvct = dr["ch_lclvct"] is DBNull ? 0 : Convert.ToInt32(dr["ch_lclvct"]);
            ch_devol = dr["ch_devol"].ToString().Trim();
            ch_dtdevol = dr["ch_dtdevol"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ch_dtdevol"]);
            ch_ccusto = dr["ch_ccusto"] is DBNull ? 0 : Convert.ToInt32(dr["ch_ccusto"]);
            ch_tplcto = dr["ch_tplcto"].ToString().Trim();
            // The name comes from the CL_Particip built at the top, so it reflects that object's
            // p_nome, not any cheque column.
            ch_clinome = particip.p_nome;
            ch_dtdevol2 = dr["ch_dtdevol2"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ch_dtdevol2"]);
            ch_obsdevol = dr["ch_obsdevol"].ToString().Trim();
            ch_obsdevol2 = dr["ch_obsdevol2"].ToString().Trim();
            ch_pedidos = dr["ch_pedidos"].ToString().Trim();
            ch_parcela = dr["ch_parcela"] is DBNull ? 0 : Convert.ToInt32(dr["ch_parcela"]);
            ch_recibo = dr["ch_recibo"] is DBNull ? 0 : Convert.ToInt32(dr["ch_recibo"]);
            ch_cgc = particip.p_cgc;
        }

        public void calcJuros(string emp_emissor) {
            try {
            } catch (Exception ex) {
                // Any exception raised in the try block is written out in full through
                // CL_Funcoes.gravaErro and then swallowed, so callers never see a failure from
                // this method.
                CL_Funcoes.gravaErro(ex.ToString());
            }
        }
    }

    /// <summary>
    /// Maps one cp_ row: its own id, the cheque it points to (cp_cheque), cp_pedido, and the
    /// cp_valor amount assigned to that pair. CL_Cheque.chequepedidos is typed to hold a list of
    /// these, but CL_Cheque's reader constructor does not fill it.
    /// </summary>
    public class CL_ChequePedido {
        public int cp_id { get; set; }
        public int cp_cheque { get; set; }
        public int cp_pedido { get; set; }
        public double cp_valor { get; set; }
        public CL_ChequePedido() { }

        public CL_ChequePedido(NpgsqlDataReader dr) {
            cp_id = dr["cp_id"] is DBNull ? 0 : Convert.ToInt32(dr["cp_id"]);
            cp_cheque = dr["cp_cheque"] is DBNull ? 0 : Convert.ToInt32(dr["cp_cheque"]);
            cp_pedido = dr["cp_pedido"] is DBNull ? 0 : Convert.ToInt32(dr["cp_pedido"]);
            // A null amount reads as 0, which cannot be told apart from a stored zero.
            cp_valor = dr["cp_valor"] is DBNull ? 0 : Convert.ToDouble(dr["cp_valor"]);
        }
    }


    /// <summary>
    /// p_inicio and p_fim are kept as text. If the source columns are dates or timestamps, ToString
    /// formats them with the current culture, so the stored text depends on the machine's regional
    /// settings.
    /// </summary>
    public class CL_CicloProducao {
        public int p_id { get; set; }
        public string p_nome { get; set; }
        public string p_inicio { get; set; }
        public string p_fim { get; set; }
        public string p_situacao { get; set; }
        public int p_qtdhec { get; set; }

        public CL_CicloProducao(NpgsqlDataReader dr) {
            p_id = dr["p_id"] is DBNull ? 0 : Convert.ToInt32(dr["p_id"]);
            p_nome = dr["p_nome"].ToString().Trim();
            p_situacao = dr["p_situacao"].ToString().Trim();
            p_inicio = dr["p_inicio"].ToString().Trim();
            p_fim = dr["p_fim"].ToString().Trim();
            // p_qtdhec uses the same null-to-0 and round-to-even integer conversion as the other
            // int fields.
            p_qtdhec = dr["p_qtdhec"] is DBNull ? 0 : Convert.ToInt32(dr["p_qtdhec"]);
        }
        public CL_CicloProducao() { }
    }

    public class CL_ClassifTributaria {
        public int t_id { get; set; }
        /// <summary>
        /// These MaxLength annotations only take effect when something runs DataAnnotations
        /// validation on the object. The reader constructor below assigns the trimmed text whatever
        /// its length.
        /// </summary>
        [MaxLength(6)]
        public string t_cst { get; set; }
        [MaxLength(10)]
        public string t_clastrib { get; set; }
        public double t_redibs { get; set; }
        public double t_redcbs { get; set; }
        [MaxLength(150)]
        public string t_nomecst { get; set; }
        [MaxLength(150)]
        public string t_nome { get; set; }
        [MaxLength(150)]
        public string t_descri { get; set; }
        [MaxLength(254)]
        public string t_redacao { get; set; }
        [MaxLength(50)]
        public string t_artigo { get; set; }
        [MaxLength(1)]
        public string t_modxml { get; set; }
        [MaxLength(1)]
        public string t_indmono { get; set; }
        public CL_ClassifTributaria() { }
        public CL_ClassifTributaria(NpgsqlDataReader dr) {
            t_id = dr["t_id"] is DBNull ? 0 : Convert.ToInt32(dr["t_id"]);
            t_cst = dr["t_cst"].ToString().Trim();
            t_nomecst = dr["t_nomecst"].ToString().Trim();
            t_clastrib = dr["t_clastrib"].ToString().Trim();
            t_nome = dr["t_nome"].ToString().Trim();
            t_descri = dr["t_descri"].ToString().Trim();
            t_redacao = dr["t_redacao"].ToString().Trim();
            t_artigo = dr["t_artigo"].ToString().Trim();
            // Both reduction values default to 0 when the column is null, so a missing reduction
            // is treated the same as no reduction.
            t_redcbs = dr["t_redcbs"] is DBNull ? 0 : Convert.ToDouble(dr["t_redcbs"]);
            t_redibs = dr["t_redibs"] is DBNull ? 0 : Convert.ToDouble(dr["t_redibs"]);
            // t_modxml and t_indmono are one-character flags by annotation. A null column leaves
            // them empty rather than null.
            t_modxml = dr["t_modxml"].ToString().Trim();
            t_indmono = dr["t_indmono"].ToString().Trim();
        }
    }

    public class CL_Clausula {
        public int c_clausula { get; set; }
        public string c_descricao { get; set; }
        public int c_id { get; set; }
        public string c_paragrafo { get; set; }
        public bool c_usa { get; set; }
        public string c_descclausula { get; set; }
        public string c_descparagrafo { get; set; }

        public CL_Clausula() { }

        /// <summary>
        /// Only c_id, c_clausula, c_paragrafo and c_descricao are read. c_descclausula and
        /// c_descparagrafo stay null after this constructor.
        /// </summary>
        public CL_Clausula(NpgsqlDataReader dr) {
            c_id = dr["c_id"] is DBNull ? 0 : Convert.ToInt32(dr["c_id"]);
            c_clausula = dr["c_clausula"] is DBNull ? 0 : Convert.ToInt32(dr["c_clausula"]);
            c_paragrafo = dr["c_paragrafo"].ToString().Trim();
            c_descricao = dr["c_descricao"].ToString().Trim();
            // Every clause loaded from a row starts marked as in use. No column controls this
            // flag.
            c_usa = true;
        }
    }

    public class CL_CodServ {
        public string cs_cod { get; set; }
        public string cs_descri { get; set; }
        public string cs_cnae { get; set; }
        public string cs_codcnae { get; set; }
        public string cs_codnac { get; set; }
        public string cs_nbs { get; set; }
        public int cs_tribmun { get; set; }
        public CL_CodServ() { }

        /// <summary>
        /// Every code here, including the CNAE, national and NBS codes, is kept as trimmed text, so
        /// leading zeros are preserved. Only cs_tribmun is numeric and defaults to 0 on null.
        /// </summary>
        public CL_CodServ(NpgsqlDataReader dr) {
            cs_cod = dr["cs_cod"].ToString().Trim();
            cs_descri = dr["cs_descri"].ToString().Trim();
            cs_cnae = dr["cs_cnae"].ToString().Trim();
            cs_codcnae = dr["cs_codcnae"].ToString().Trim();
            cs_codnac = dr["cs_codnac"].ToString().Trim();
            cs_nbs = dr["cs_nbs"].ToString().Trim();
            cs_tribmun = dr["cs_tribmun"] is DBNull ? 0 : Convert.ToInt32(dr["cs_tribmun"]);
        }
    }

    public class CL_ComlAplicacao {
        public int c_codigo { get; set; }
        public string c_nome { get; set; }
        /// <summary>
        /// Reads just the code and name; a null code becomes 0.
        /// </summary>
        public CL_ComlAplicacao(NpgsqlDataReader dr) {
            c_codigo = dr["c_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["c_codigo"]);
            c_nome = dr["c_nome"].ToString().Trim();
        }
        public CL_ComlAplicacao() { }
    }

    public class CL_ComlMarca {
        public int ma_codigo { get; set; }
        public string ma_nome { get; set; }
        public string ma_ativo { get; set; }
        public int ma_ordem { get; set; }
        public string ma_situac { get; set; }

        /// <summary>
        /// ma_ativo and ma_situac are kept as raw trimmed text. A null in either becomes an empty
        /// string, not a false or default status.
        /// </summary>
        public CL_ComlMarca(NpgsqlDataReader dr) {
            ma_codigo = dr["ma_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["ma_codigo"]);
            ma_nome = dr["ma_nome"].ToString().Trim();
            ma_ordem = dr["ma_ordem"] is DBNull ? 0 : Convert.ToInt32(dr["ma_ordem"]);
            ma_ativo = dr["ma_ativo"].ToString().Trim();
            ma_situac = dr["ma_situac"].ToString().Trim();

        }
        public CL_ComlMarca() { }
    }

    public class CL_ComlModelo {
        public int mo_codigo { get; set; }
        public string mo_nome { get; set; }
        public string mo_infor { get; set; }
        public int mo_marca { get; set; }
        public string mo_marcaNome { get; set; }

        /// <summary>
        /// mo_marca receives the numeric code from the row. mo_marcaNome is not read here and stays
        /// null after this constructor.
        /// </summary>
        public CL_ComlModelo(NpgsqlDataReader dr) {
            mo_codigo = dr["mo_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["mo_codigo"]);
            mo_nome = dr["mo_nome"].ToString().Trim();
            mo_infor = dr["mo_infor"].ToString().Trim();
            mo_marca = dr["mo_marca"] is DBNull ? 0 : Convert.ToInt32(dr["mo_marca"]);
        }
        public CL_ComlModelo() { }
    }
}
