/*
 * Turns one order-item row read through Npgsql into a CL_Pedidos object and works out the item's
 * ST base and value (ped_basest, ped_icmst). The reader constructor copies each column with NULL
 * mapped to 0, empty text or 1 January of year 1. It then derives the totals, the pending totals,
 * the outstanding quantity and the margin from those values, and merges the order date with the
 * time text. calculaST is called afterwards with the product, tax, company, participant and state
 * objects. It overwrites the ST fields when every condition holds and reports the outcome as a
 * string, where "OK" means success.
 */
using System;
using CLASSE;
using Npgsql;
using Operacoes;

namespace CLASSE
{
    public class CL_Pedidos
    {
        public string ped_clinome { get; set; } //O cliente do pedido
        public int ped_cod { get; set; } //Nr do Pedido do cliente
        public DateTime ped_data { get; set; } //Data do Pedido
        public string est_cod { get; set; } //Codigo do produto
        public string est_nome { get; set; } //Nome do Produto
        public string est_tpprod { get; set; } //Tipo do Produto P Produto S Servico M Mercadoria
        public int est_ngrupo { get; set; } //Codigo do Grupo
        public int est_nsgrup { get; set; } //Codigo do SubGrupo
        public string ped_mvesto { get; set; } //Movimenta Estoqo? S Sim N Nao
        public double ped_qtdade { get; set; } //Quantidade Vendida
        public double ped_preco { get; set; } //Precco Unitário do Produto
        public double ped_desc { get; set; } //Desconto % no item - ITEM
        public double ped_vldesc { get; set; } //Valor do Desconto Unitário
        public string ped_nrlote { get; set; } //Lote do Produto
        public double ped_qtrec { get; set; } //Qtd Entregue
        public DateTime ped_dtrec { get; set; } //Data que Entgrou o Produto
        public long ped_nota { get; set; } //Nr da Nota que Entregou o Produto
        public double ped_qtpend { get; set; } //Qtd desse Produto Pendente - Não atendido
        public string ped_cfisc { get; set; } //CFiscal deste Produto 
        public int ped_tribut { get; set; } //Codigo de Tributacao K ICMS CST L CFOP
        public double ped_comis { get; set; } //Comissao do Vendedor q por esta ficha S
        public double ped_comis2 { get; set; } //Comissao do Vendedor 2 q por esta Ficha S
        public double ped_comis3 { get; set; } //Comissao do Vendedor 3 q por esta ficha S
        public double ped_comis4 { get; set; } //Comissao do Vendedor 4 q por esta ficha S
        public double ped_peso { get; set; } //Peso Unitario
        public double ped_pesolq { get; set; } //Peso Total
        public string ped_dalbetor { get; set; } //Usuario do Database
        public DateTime ped_movdig { get; set; } //Data de Movimento Pedido Digitado
        public double ped_basest { get; set; } //Base ST
        public double ped_icmst { get; set; } //Valor ST
        public double ped_vlripi { get; set; } //Valor IPI
        public string ped_ean { get; set; } //Codigo EAN do Produto 
        public string ped_eantri { get; set; } //Codigo EAN do Produto
        public string ped_refer { get; set; } //Referência do Produto
        public string ped_usuar { get; set; } //Usuario emitente do pedido
        public string ped_unid { get; set; } //Embalagem do Produto 
        public string ped_rgarma { get; set; } //Garantia do Produto (Aceita 5 Caracteres)
        public string ped_ngauch { get; set; } //Garantia do Produto (Aceita 2 Caracteres)
        public double ped_vltabe { get; set; } //Valor da Tabela de Precco [CUSTO]
        public double ped_vlcust { get; set; } //Valor da Tabela de Precco [CUSTO]
        public DateTime ped_prxvis { get; set; } //Data de Seguimento para Visitas
        public double ped_total { get; set; } //Precco Total (Qtde x Precco)
        public double ped_totEst { get; set; } //Preco Total (Qrec x Precco) Est
        public string ped_autori { get; set; } //Autorizado (S/N)
        public string ped_ctrlvend { get; set; } //Controle de Vendas (S/N)
        public string ped_ctrlneg { get; set; } //Controle de Negócios (S/N)
        public double ped_baixa { get; set; } //Valor de Debito / Baixa (Qtde - Qrec)
        public int ped_terceiros { get; set; } //Venda Filial de Terceiros (0-Propria / 1-Terceiros)
        public double ped_difcust { get; set; } //Resultado da Diferença do Total do Pedido menos o Valor do Custo
        public double ped_vistex { get; set; } //Valor a Vista Extenso
        public string ped_dtvcto { get; set; } //Data de Vencimento
        public double ped_qtdexp { get; set; } //Quantidade de itens por exp
        public string ped_grupo { get; set; } //Codigo do Grupo de Departamento
        public string ped_sgrupo { get; set; } //Codigo do SubGrupo de Departamento
        public string ped_encer { get; set; } //Encerr Indica a Situação dos Itens do Pedido de Venda
        public int ped_id { get; set; } //Indice
        public double ped_cubagem { get; set; } //Cubagem
        public bool ped_recebav { get; set; } //Recebe Avuulso
        public string ped_dtaexp { get; set; } //Data de Aceite do Grupo/Exped
        public DateTime ped_fablote { get; set; } //Data de Fabricação
        public DateTime ped_vallote { get; set; } //Data de Validade
        /// <summary>
        /// est and pedido are not filled by the reader constructor and stay null unless a caller
        /// assigns them.
        /// </summary>
        public CL_Est est { get; set; }
        public string ped_obs1 { get; set; }
        public string ped_obs2 { get; set; }
        public double ped_vlrop { get; set; }
        public CL_Pedido pedido { get; set; }
        public int ped_op { get; set; }
        public double ped_acres1 { get; set; }
        public double ped_acres2 { get; set; }
        public double ped_acres3 { get; set; }
        public double ped_acres4 { get; set; }
        public double ped_desc1 { get; set; }
        public double ped_desc2 { get; set; }
        public double ped_desc3 { get; set; }
        public double ped_desc4 { get; set; }
        public double ped_vlropfim { get; set; }
        public string ped_nomeop { get; set; }
        public string est_nome2 { get; set; }
        public string est_nome3 { get; set; }
        public string est_nome4 { get; set; }
        public string ped_imp { get; set; }
        public int ped_mesa { get; set; }
        public int ped_comanda { get; set; }
        public string ped_hora { get; set; }
        public string ped_clicida { get; set; }
        public double ped_pfcpst { get; set; }
        public double ped_vfcpst { get; set; }
        public double ped_pfcp { get; set; }
        public double ped_vfcp { get; set; }
        public double ped_picmds { get; set; }
        public double ped_bicmds { get; set; }
        public double ped_vicmds { get; set; }
        public double ped_royalty { get; set; }
        public bool ped_faturar { get; set; }
        public int ped_vend { get; set; }
        public double ped_totEstPend { get; set; }
        public double ped_totalPend { get; set; }
        public string ped_nomefil { get; set; }
        public string ped_dtnotafil { get; set; }
        public int ped_notafil { get; set; }
        public int ped_clicod { get; set; }
        public double ped_comprom { get; set; }
        public int ped_forhomol { get; set; }
        public string ped_nomeforhomol { get; set; }
        public double ped_deposito { get; set; }
        public string ped_vendnome { get; set; }
        public int ped_pfil { get; set; }
        public double ped_vlrfat { get; set; }
        public double ped_estter { get; set; }
        /// <summary>
        /// The four product-name parts joined into one string at the end of the reader constructor.
        /// </summary>
        public string est_nomes { get; set; }
        public byte[] ped_foto { get; set; }
        public double ped_frete { get; set; }
        public string ped_promo { get; set; }
        public string ped_bonif { get; set; }
        public string ped_showroom { get; set; }
        public int ped_filial { get; set; }
        public string ped_origem { get; set; }
        public string ped_cfop { get; set; }
        public string ped_tplct { get; set; }
        public int ped_cor { get; set; }
        public int ped_tamanh { get; set; }
        public string ped_nomecor { get; set; }
        public string ped_nometamanh { get; set; }
        public string ped_cgc { get; set; }
        public int ped_clstrb { get; set; }
        public CL_Pedidos() { }

        /// <summary>
        /// Every column named below must exist in the reader's current row or the indexer throws.
        /// ped_clinome, est, pedido and the other properties not read here keep their default
        /// values. The derived totals come last because they depend on the quantities, price,
        /// discount and taxes copied first.
        /// </summary>
        public CL_Pedidos(NpgsqlDataReader dr)
        {
            ped_id = (dr["ped_id"] is System.DBNull) ? 0 : Convert.ToInt32(dr["ped_id"]);
            ped_cod = (dr["ped_cod"] is System.DBNull) ? 0 : Convert.ToInt32(dr["ped_cod"]);
            // A NULL date falls back to 1 January of year 1; the time from ped_hora is added to it
            // at the end of the constructor.
            ped_data = (dr["ped_data"] is System.DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ped_data"]);
            // Text columns use ToString on the raw value; a NULL column yields DBNull, whose
            // ToString is empty, so NULL text becomes "".
            est_cod = dr["est_cod"].ToString().Trim();
            est_nome = dr["est_nome"].ToString().Trim();
            est_nome2 = dr["est_nome2"].ToString().Trim();
            est_nome3 = dr["est_nome3"].ToString().Trim();
            est_nome4 = dr["est_nome4"].ToString().Trim();
            ped_qtdade = (dr["ped_qtdade"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_qtdade"]);
            ped_preco = (dr["ped_preco"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_preco"]);
            ped_desc = (dr["ped_desc"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_desc"]);
            ped_vldesc = (dr["ped_vldesc"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_vldesc"]);
            ped_qtrec = (dr["ped_qtrec"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_qtrec"]);
            ped_dtrec = (dr["ped_dtrec"] is System.DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ped_dtrec"]);
            ped_nota = (dr["ped_nota"] is System.DBNull) ? 0 : Convert.ToInt32(dr["ped_nota"]);
            ped_qtpend = (dr["ped_qtpend"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_qtpend"]);
            ped_cfisc = dr["ped_cfisc"].ToString().Trim();
            ped_tribut = (dr["ped_tribut"] is System.DBNull) ? 0 : Convert.ToInt32(dr["ped_tribut"]);
            ped_peso = (dr["ped_peso"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_peso"]);
            ped_comis = (dr["ped_comis"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_comis"]);
            ped_comis2 = (dr["ped_comis2"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_comis2"]); 
            ped_comis3 = (dr["ped_comis3"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_comis3"]);
            ped_comis4 = (dr["ped_comis4"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_comis4"]);
            // ped_usuar is filled from the ped_dalbetor column, so both properties hold the same
            // value.
            ped_usuar = dr["ped_dalbetor"].ToString().Trim();
            ped_basest = (dr["ped_basest"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_basest"]);
            ped_icmst = (dr["ped_icmst"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_icmst"]);
            ped_dalbetor = dr["ped_dalbetor"].ToString().Trim();
            ped_movdig = (dr["ped_movdig"] is System.DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ped_movdig"]);
            ped_vlripi = (dr["ped_vlripi"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_vlripi"]);
            ped_ean = dr["ped_ean"].ToString().Trim();
            ped_eantri = dr["ped_eantri"].ToString().Trim();
            ped_refer = dr["ped_refer"].ToString().Trim();
            ped_unid = dr["ped_unid"].ToString().Trim();
            ped_rgarma = dr["ped_rgarma"].ToString().Trim();
            ped_pesolq = (dr["ped_pesolq"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_pesolq"]);
            ped_vltabe = (dr["ped_vltabe"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_vltabe"]);
            ped_vlcust = (dr["ped_vlcust"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_vlcust"]);
            ped_vistex = (dr["ped_vistex"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_vistex"]);
            ped_autori = dr["ped_autori"].ToString().Trim();
            est_tpprod = dr["est_tpprod"].ToString().Trim();
            // Unlike the other numeric columns, these two have no DBNull check: a NULL group or
            // subgroup makes Convert.ToInt32 throw InvalidCastException, so the query must return
            // them non-null.
            est_ngrupo = Convert.ToInt32(dr["est_ngrupo"]);
            est_nsgrup = Convert.ToInt32(dr["est_nsgrup"]);
            ped_mvesto = dr["ped_mvesto"].ToString().Trim();
            // The value passes through Convert.ToInt32 before it is stored in a double, so
            // fractions are rounded to a whole number, half to even: 2.5 becomes 2 and 3.5 becomes
            // 4.
            ped_qtdexp = (dr["ped_qtdexp"] is System.DBNull) ? 0 : Convert.ToInt32(dr["ped_qtdexp"]);
            ped_cubagem = (dr["ped_cubagem"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_cubagem"]);
            ped_nrlote = dr["ped_nrlote"].ToString().Trim();
            ped_fablote = (dr["ped_fablote"] is System.DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ped_fablote"]);
            ped_vallote = (dr["ped_vallote"] is System.DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ped_vallote"]);
            ped_vlrop = (dr["ped_vlrop"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_vlrop"]);
            ped_obs1 = dr["ped_obs1"].ToString().Trim();
            ped_obs2 = dr["ped_obs2"].ToString().Trim();
            ped_acres1 = (dr["ped_acres1"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_acres1"]);
            ped_acres2 = (dr["ped_acres2"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_acres2"]);
            ped_acres3 = (dr["ped_acres3"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_acres3"]);
            ped_acres4 = (dr["ped_acres4"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_acres4"]);
            ped_desc1 = (dr["ped_desc1"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_desc1"]);
            ped_desc2 = (dr["ped_desc2"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_desc2"]);
            ped_desc3 = (dr["ped_desc3"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_desc3"]);
            ped_desc4 = (dr["ped_desc4"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_desc4"]);
            ped_vlropfim = (dr["ped_vlropfim"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_vlropfim"]);
            ped_nomeop = dr["ped_nomeop"].ToString().Trim();
            ped_imp = dr["ped_imp"].ToString().Trim();
            ped_pfcpst = (dr["ped_pfcpst"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_pfcpst"]);
            ped_vfcpst = (dr["ped_vfcpst"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_vfcpst"]);
            ped_pfcp = (dr["ped_pfcp"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_pfcp"]);
            ped_vfcp = (dr["ped_vfcp"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_vfcp"]);
            ped_picmds = (dr["ped_picmds"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_picmds"]);
            ped_bicmds = (dr["ped_bicmds"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_bicmds"]);
            ped_vicmds = (dr["ped_vicmds"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_vicmds"]);
            ped_hora = dr["ped_hora"].ToString().Trim();
            ped_royalty = (dr["ped_royalty"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_royalty"]);
            ped_vend = (dr["ped_vend"] is System.DBNull) ? 0 : Convert.ToInt32(dr["ped_vend"]);
            ped_estter = (dr["ped_estter"] is System.DBNull) ? 0 : Convert.ToDouble(dr["ped_estter"]);
            ped_cor = (dr["ped_cor"] is System.DBNull) ? 0 : Convert.ToInt32(dr["ped_cor"]);
            ped_tamanh = (dr["ped_tamanh"] is System.DBNull) ? 0 : Convert.ToInt32(dr["ped_tamanh"]);
            ped_clstrb = (dr["ped_clstrb"] is System.DBNull) ? 0 : Convert.ToInt32(dr["ped_clstrb"]);

            // Gross value of the full ordered quantity minus the unit discount applied to the
            // pending quantity only, since ped_vldesc / ped_qtdade * ped_qtpend groups left to
            // right. Example: qtdade 10, preco 5, vldesc 4 and qtpend 5 give 50 - 0.4 * 5 = 48.00.
            // With ped_qtdade 0, this double division yields NaN or infinity instead of throwing.
            ped_totEst = (Math.Round(ped_qtdade * ped_preco - ped_vldesc / ped_qtdade * ped_qtpend, 2));
            // Same discount share, but priced on the pending quantity alone; with the numbers
            // above, 5 * 5 - 0.4 * 5 = 23.00.
            ped_totEstPend = (Math.Round(ped_qtpend * ped_preco - (ped_vldesc / ped_qtdade) * ped_qtpend, 2));
            // Built from ped_totEstPend, so it reflects only the pending goods plus the taxes.
            ped_totalPend = Math.Round(ped_totEstPend + ped_icmst + ped_vlripi + ped_vfcpst, 2);
            // Uses ped_icmst, ped_vlripi and ped_vfcpst as read from the row: ped_totEst 48 with
            // 5, 2 and 1 gives 56.00. calculaST later changes ped_icmst without recomputing this
            // total.
            ped_total = (Math.Round(ped_totEst + ped_icmst + ped_vlripi + ped_vfcpst, 2));
            // Ordered minus received quantity, not rounded: 10 ordered and 4 received leave 6.
            ped_baixa = (ped_qtdade - ped_qtrec);
            // Always set to 0 by this constructor, whatever the row holds.
            ped_terceiros = 0;
            // Margin over cost for the full quantity, not rounded: a total of 56 with ped_vlcust 3
            // on 10 units gives 56 - 30 = 26.
            ped_difcust = ped_total - (ped_qtdade * ped_vlcust);

            // An empty time becomes midnight. The short date and the time are joined as text and
            // parsed again under the same culture, so a ped_hora that is not a valid time makes
            // Convert.ToDateTime throw FormatException.
            if (ped_hora == "") ped_hora = "00:00";
            ped_data = Convert.ToDateTime(ped_data.ToShortDateString() + " " + ped_hora);
            // The parts are joined with one space after the first name and two spaces between the
            // rest, even when parts are empty: "A" with three empty parts gives "A" followed by
            // five spaces.
            est_nomes = est_nome + " " + est_nome2 + "  " + est_nome3 + "  " + est_nome4;
        }
        /// <summary>
        /// Recomputes ped_basest and ped_icmst only when the product, the ST rule, its group and
        /// the participant type all qualify. Otherwise it either zeroes them or leaves them as they
        /// are and writes est_mva into objStribest.s_icmst. It returns "OK", a message when
        /// objEstado is null, or the exception text. ped_total and ped_totalPend are not
        /// recalculated here.
        /// </summary>
        public string calculaST(CL_Est objEst, CL_Stribest objStribest, CL_Grupo objGrupo, CL_Empresa objEmpresa, CL_Particip objParticip, CL_Estado objEstado, CL_Tribut objTribut, CL_Condic objCondic)
        {
            try
            {
                if (objEst.est_subtri == "S")
                {
                    if (objStribest.s_st == "S")
                    {
                        if (objStribest.grupo.gru_tplct == "T")
                        {
                            if (objParticip.p_consumid == "R" || objParticip.p_consumid == "N")
                            {
                                // mvalor applies a rate to the discounted pending amount: s_aliq /
                                // s_base when emp_crt is "3", and tri_icmsim percent otherwise. It
                                // stays 0 for CST 203 under any other emp_crt, and it decides
                                // between the NaN branch and the full calculation.
                                double mvalor = 0;
                                double valor = 0;
                                if (objEmpresa.emp_crt == "3")
                                    mvalor = ((ped_qtpend * this.ped_preco) - ped_vldesc) * objStribest.s_aliq / objStribest.s_base;
                                else
                                {
                                    if (objStribest.s_cst != "203")
                                        mvalor = ((ped_qtpend * this.ped_preco) - ped_vldesc) * objStribest.tribut.tri_icmsim / 100;
                                }
                                // NaN appears, for example, when emp_crt is "3", s_base is 0 and
                                // the discounted amount is also 0 (0 / 0). A nonzero amount over a
                                // zero s_base gives infinity and takes the other branch. In this
                                // branch ped_icmst is zeroed, ped_basest keeps its earlier value
                                // and the method still returns OK.
                                if (Double.IsNaN(mvalor))
                                {
                                    this.ped_icmst = 0;
                                    mvalor = 0;
                                }
                                else
                                {
                                    // The default percentages come from the ST rule. For one
                                    // specific emp_emissor value, the participant's i_ramo
                                    // replaces them with the VAREJO rates or with the
                                    // ATACADO/DISTRIBUIDORA rates. A null identificacao or any
                                    // other i_ramo keeps the defaults.
                                    Double BaseST = objStribest.s_basest;
                                    Double ICMSST = objStribest.s_icmst;

                                    if (objEmpresa.emp_emissor == "SOUZAS") 
                                    {
                                        if (objParticip.identificacao != null)
                                        {
                                            if (objParticip.identificacao.i_ramo == "VAREJO") 
                                            {
                                                BaseST = objStribest.s_basestvar;
                                                ICMSST = objStribest.s_icmsstvar;
                                            }
                                            else if (objParticip.identificacao.i_ramo == "ATACADO" || objParticip.identificacao.i_ramo == "DISTRIBUIDORA")
                                            {
                                                BaseST = objStribest.s_basestatac;
                                                ICMSST = objStribest.s_icmsstatac;
                                            }
                                        }
                                    }

                                    if (objEmpresa.emp_emissor == "SOUZAS")
                                        valor = (ped_qtpend * ped_preco);
                                    else
                                        valor = (ped_qtpend * ped_preco);

                                    // valor is the pending quantity times the price, without the
                                    // discount. pVlrCalc is ICMSST percent of it: valor 100 and
                                    // ICMSST 12 give 12.00, which is subtracted from the ST value
                                    // below.
                                    double pVlrCalc = Math.Round((valor) * (ICMSST / 100), 2);

                                    // The base is valor plus ped_vlripi, raised by BaseST percent:
                                    // valor 100, ped_vlripi 10 and BaseST 40 give 110 * 1.4 =
                                    // 154.00.
                                    ped_basest = Math.Round(((valor + ped_vlripi) * (1 + (BaseST / 100))),2);

                                    // When modbc is 1, a pauta value per unit replaces the MVA
                                    // base over the pending quantity.
                                    if (objTribut.tri_modbc == 1)
                                        ped_basest = Math.Round((ped_qtpend * objEst.est_basestpauta), 2);

                                    // The ST value is the base times the state's est_icmst
                                    // percent, minus pVlrCalc: 154 * 18 / 100 - 12 = 15.72.
                                    // Nothing clamps it, so a pVlrCalc above the state share gives
                                    // a negative ped_icmst. Without objEstado, the method returns
                                    // a message after ped_basest has already been overwritten,
                                    // leaving ped_icmst unchanged.
                                    if (objEstado != null)
                                        ped_icmst = Math.Round(ped_basest * (objEstado.est_icmst / 100) - pVlrCalc, 2);
                                    else
                                        return "Não foi possível buscar os dados do Estado para cálculo da ST";
                                }
                                return "OK";
                            }
                            else
                            {
                                // Participants whose p_consumid is neither R nor N get no ST on
                                // this item.
                                ped_icmst = 0;
                                ped_basest = 0;
                                return "OK";
                            }
                        }
                        // Reached when the group's gru_tplct is not "T". ped_basest and ped_icmst
                        // are left as they are, and the ST rule object passed in is changed in
                        // place, its s_icmst taking the product's est_mva.
                        objStribest.s_icmst = objEst.est_mva;
                        return "OK";
                    }
                    // Same outcome when the ST rule's s_st is not "S".
                    objStribest.s_icmst = objEst.est_mva;
                    return "OK";
                }
                // Same outcome when the product's est_subtri is not "S"; these exits return OK
                // without touching the item's ST fields.
                objStribest.s_icmst = objEst.est_mva;
                return "OK";
            }
            catch (Exception ex)
            {
                // Any exception, including a NullReferenceException from a null argument or from a
                // null grupo or tribut on the ST rule, is logged through CL_Funcoes.gravaErro and
                // its full text is returned. Success is therefore known only by comparing the
                // result with "OK".
                CL_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
        }
    }
}
