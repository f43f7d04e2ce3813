using Newtonsoft.Json;
using Operacoes;
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Movim
    {
        public int mv_lcto { get; set; }                 // Lote
        public string mv_data { get; set; }              // Data da movimentação
        public string mv_conta { get; set; }             // Código da conta principal da movimentação
        public double mv_valor { get; set; }             // Valor da movimentação. Em movimentos de Crédito o valor fica positivo. Em movimentos de Débito, fica negativo
        public string mv_tipo { get; set; }              // Tipo. C => Crédito, D => Débito. Este campo não indica se o valor é negativo ou positivo. Apenas o tipo da operação
        public string mv_indlcto { get; set; }           // Indica se é um lançamento manual ou automático
        public string mv_ccontra { get; set; }           // Conta contrapartida
        public string mv_hist1 { get; set; }             // Histórico
        public string mv_hist2 { get; set; }             // Histórico
        public string mv_hist3 { get; set; }             // Histórico
        public string mv_hist4 { get; set; }             // Histórico
        public string mv_hist5 { get; set; }             // Histórico
        public string mv_hist6 { get; set; }             // Histórico
        public string mv_hist7 { get; set; }             // Histórico
        public string mv_hist8 { get; set; }             // Histórico
        public string mv_hist9 { get; set; }             // Histórico
        public string mv_hist10 { get; set; }            // Histórico
        public int mv_dpto { get; set; }                 // Código centro de custo
        public string mv_altera { get; set; }            // Indica se o lançamento foi alterado
        public int mv_arquiva { get; set; }              // Número do arquivo físico onde comprovante da transação foi arquivado 
        public DateTime mv_vcto { get; set; }            // Data do vencimento. Indica a data em que a parcela associada a esta movimentação deveria ser liquidada. Caso não se aplique a nenhuma parcela em específico, fica zerado
        public string mv_compl { get; set; }             // Campo texto livre. Pode ser documento ou número do cheque.
        public int mv_pedido { get; set; }               // Código do pedido
        public string mv_cfop { get; set; }              // Código CFOP da operação
        public int mv_qtdade { get; set; }               // Quantidade de itens movimentada
        public string mv_unid { get; set; }              // Unidade de movimentação (KG, UN, M3, MT...)
        public string mv_codagro { get; set; }           // Código agrupador. Este código será compartilhado com outras movimentações que não são necessariamente deste plano de contas
        public string mv_codterc { get; set; }           // Código de cada terceiro. Dirigir o código para o plano de contas de clientes ou fornecedores (por exemplo) a depender da movimentação
        public string mv_clasif { get; set; }            // Classificação (Identificador de Contas no ECD)
        public double mv_frete { get; set; }             // Percentual de frete. Apenas para operações relacionadas ao NFe/NFCe
        public int mv_aliqicm { get; set; }              // Percentual de alíquota de impostos. Apenas para operações relacionadas ao NFe/NFCe
        public int mv_aliqipi { get; set; }              // Percentual de alíquota de IPI (Imposto Sobre Produtos Industrializados). Apenas para operações relacionadas ao NFe/NFCe
        public int mv_tpmov { get; set; }                // Tipo do movimento. Apenas para operações relacionadas ao NFe/NFCe
        public bool mv_rpa { get; set; }                 // Indica se o movimento será escriturado no LALUR
        public string mv_importa { get; set; }           // Adicionalmente não pode ser importado para SPED contábil. _XX
        public int mv_lclvct { get; set; }               // Número de lançamento que indica a origem de lançamento de fechamento de lotes de vendas em cartão
        public DateTime mv_movdig { get; set; }          // Data em que foi gravado este movimento no sistema
        public int mv_lcsped { get; set; }               // Lote contábil no SPED
        public string mv_gersped { get; set; }           // Indica se linha deve ser inclusa no SPED contábil
        public double mv_bsdacon { get; set; }           // Base DACON para tratar recebimentos de vendas faturadas
        public double mv_vlpis { get; set; }             // Valor do PIS, quando utilizado
        public double mv_vlcof { get; set; }             // Valor do COFINS, quando utilizado
        public string mv_cnpj { get; set; }              // CNPJ/CPF do favorecido
        public string mv_dacon { get; set; }             // Indica se o lançamento será computado para DACON
        public long mv_nota { get; set; }                // Campo número do como primary key para NFe
        public string mv_serie { get; set; }             // Série da nota fiscal associada
        public DateTime mv_emissao { get; set; }         // Data de emissão da nota
        public int mv_tpnota { get; set; }
        public string mv_emitent { get; set; }           // Empresa/Pessoa que emitiu a nota, indicando se é venda normal (N), Transferência por origem (R) ou Transferência por Destino (T)
        public string mv_dalbetor { get; set; }            // Usuário que enviou ou alterou registros para o DACON
        public int mv_usuario { get; set; }              // Código do usuário
        public DateTime mv_diaalt { get; set; }          // Data de alteração do lançamento
        public int mv_clicod { get; set; }               // Código do cliente
        public string mv_status { get; set; }
        public string mv_bco { get; set; }               // Código do banco
        public string mv_ctabco { get; set; }            // Código conta do banco

        // Class tambem com os objetos de Credito e de Debito
        public double mv_credito { get; set; }           // Valor do Crédito, zerado se mv_tipo não for C
        public double mv_debito { get; set; }            // Valor do Débito, zerado se mv_tipo não for D
        public string mv_nomeconta { get; set; }         // Descrição da Conta Principal
        public string mv_nomecentro { get; set; }        // Descrição do centro de custo
        public int mv_linha { get; set; }                // Numeração sequencial para servir de contador de linha no DataGrid
        public string mv_documento { get; set; }         // Campo texto livre de 20 caracteres para o número do documento
        public int mv_formapgto { get; set; }            // Forma de Pagamento
        public string mv_nomeformapgto { get; set; }     // Descrição da Forma de Pagamento
        public int mv_chequecod { get; set; }            // Raffisação do cheque detalhado para esta movimentação
        public int mv_duprecid { get; set; }             // Parcela da NF que originou contas a receber
        public int mv_duppagid { get; set; }             // Raffisação da duplicata da conta a pagar
        public int mv_nfid { get; set; }                 // Raffisação da nota fiscal (mv_nota)
        public string mv_caddup { get; set; }            // Indica se a conta a pagar/receber deve ser criada manualmente
        public string mv_deposito { get; set; }          // Código da conta de depósito do cheque (mc_depoconta)
        public int mv_movcrid { get; set; }              // Raffisação do movimento de crédito, se a origem deste movimento for o preenchimento do campo detalhado de cheques
        public int mv_pgnotaid { get; set; }             // Raffisação do pagamento da nota fiscal de serviço
        public int mv_notafil { get; set; }              // Raffisação do movimento da empresa (filial) relacionada a nota fiscal
        public int mv_movdbid { get; set; }              // Raffisação do movimento de débito

        /// <summary>
        /// Empty constructor for building or deserializing a movement by hand; every property keeps
        /// its type default, so strings stay null here unlike the reader constructor.
        /// </summary>
        public CL_Movim()
        {

        }

        /// <summary>
        /// Expects a reader already positioned on a row that carries every column read below; a
        /// missing column throws instead of defaulting. Numeric nulls become 0, date nulls
        /// DateTime.MinValue, and text nulls become empty strings because Convert.ToString maps
        /// DBNull to empty before Trim.
        /// </summary>
        public CL_Movim(NpgsqlDataReader dr)
        {
            mv_lcto = dr["mv_lcto"] is DBNull ? 0 : Convert.ToInt32(dr["mv_lcto"]);
            // The date comes from the provider's string form with the midnight time text removed
            // and trimmed, so the result depends on the current culture's date format. A time
            // other than midnight stays in the string. A null column becomes an empty string here
            // rather than null.
            mv_data = dr["mv_data"].ToString().Replace("00:00:00", "").Trim();
            mv_valor = dr["mv_valor"] is DBNull ? 0 : Convert.ToDouble(dr["mv_valor"]);
            mv_dpto = dr["mv_dpto"] is DBNull ? 0 : Convert.ToInt32(dr["mv_dpto"]);
            mv_arquiva = dr["mv_arquiva"] is DBNull ? 0 : Convert.ToInt32(dr["mv_arquiva"]);
            // DateTime.MinValue stands for "no due date" in the object, so callers test against it
            // instead of null.
            mv_vcto = dr["mv_vcto"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["mv_vcto"]);
            // Trim removes padding from fixed-width character columns, so comparisons such as the
            // mv_tipo check work on the bare code.
            mv_compl = Convert.ToString(dr["mv_compl"]).Trim();
            mv_importa = Convert.ToString(dr["mv_importa"]).Trim();
            mv_pedido = dr["mv_pedido"] is DBNull ? 0 : Convert.ToInt32(dr["mv_pedido"]);
            mv_qtdade = dr["mv_qtdade"] is DBNull ? 0 : Convert.ToInt32(dr["mv_qtdade"]);
            mv_frete = dr["mv_frete"] is DBNull ? 0 : Convert.ToDouble(dr["mv_frete"]);
            mv_aliqicm = dr["mv_aliqicm"] is DBNull ? 0 : Convert.ToInt32(dr["mv_aliqicm"]);
            mv_aliqipi = dr["mv_aliqipi"] is DBNull ? 0 : Convert.ToInt32(dr["mv_aliqipi"]);
            mv_tpmov = dr["mv_tpmov"] is DBNull ? 0 : Convert.ToInt32(dr["mv_tpmov"]);
            // A null flag reads as false; the null check short-circuits so Convert.ToBoolean never
            // sees DBNull.
            mv_rpa = !(dr["mv_rpa"] is DBNull) && Convert.ToBoolean(dr["mv_rpa"]);
            mv_lclvct = dr["mv_lclvct"] is DBNull ? 0 : Convert.ToInt32(dr["mv_lclvct"]);
            mv_movdig = dr["mv_movdig"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["mv_movdig"]);
            mv_lcsped = dr["mv_lcsped"] is DBNull ? 0 : Convert.ToInt32(dr["mv_lcsped"]);
            mv_bsdacon = dr["mv_bsdacon"] is DBNull ? 0 : Convert.ToDouble(dr["mv_bsdacon"]);
            mv_vlpis = dr["mv_vlpis"] is DBNull ? 0 : Convert.ToDouble(dr["mv_vlpis"]);
            mv_vlcof = dr["mv_vlcof"] is DBNull ? 0 : Convert.ToDouble(dr["mv_vlcof"]);
            // mv_nota is read as a 64-bit value, while the other numeric codes go through
            // Convert.ToInt32 and would throw on values above int range.
            mv_nota = dr["mv_nota"] is DBNull ? 0 : Convert.ToInt64(dr["mv_nota"]);
            mv_emissao = dr["mv_emissao"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["mv_emissao"]);
            mv_tpnota = dr["mv_tpnota"] is DBNull ? 0 : Convert.ToInt32(dr["mv_tpnota"]);
            mv_usuario = dr["mv_usuario"] is DBNull ? 0 : Convert.ToInt32(dr["mv_usuario"]);
            mv_diaalt = dr["mv_diaalt"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["mv_diaalt"]);
            mv_clicod = dr["mv_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["mv_clicod"]);
            mv_conta = Convert.ToString(dr["mv_conta"]).Trim();
            mv_altera = Convert.ToString(dr["mv_altera"]).Trim();
            mv_cfop = Convert.ToString(dr["mv_cfop"]).Trim();
            mv_tipo = Convert.ToString(dr["mv_tipo"]).Trim();
            mv_indlcto = Convert.ToString(dr["mv_indlcto"]).Trim();
            mv_ccontra = Convert.ToString(dr["mv_ccontra"]).Trim();
            mv_hist1 = Convert.ToString(dr["mv_hist1"]).Trim();
            mv_hist2 = Convert.ToString(dr["mv_hist2"]).Trim();
            mv_hist3 = Convert.ToString(dr["mv_hist3"]).Trim();
            mv_hist4 = Convert.ToString(dr["mv_hist4"]).Trim();
            mv_hist5 = Convert.ToString(dr["mv_hist5"]).Trim();
            mv_hist6 = Convert.ToString(dr["mv_hist6"]).Trim();
            mv_hist7 = Convert.ToString(dr["mv_hist7"]).Trim();
            mv_hist8 = Convert.ToString(dr["mv_hist8"]).Trim();
            mv_hist9 = Convert.ToString(dr["mv_hist9"]).Trim();
            mv_hist10 = Convert.ToString(dr["mv_hist10"]).Trim();
            mv_unid = Convert.ToString(dr["mv_unid"]).Trim();
            mv_codagro = Convert.ToString(dr["mv_codagro"]).Trim();
            mv_codterc = Convert.ToString(dr["mv_codterc"]).Trim();
            mv_clasif = Convert.ToString(dr["mv_clasif"]).Trim();
            mv_gersped = Convert.ToString(dr["mv_gersped"]).Trim();
            mv_cnpj = Convert.ToString(dr["mv_cnpj"]).Trim();
            mv_dacon = Convert.ToString(dr["mv_dacon"]).Trim();
            mv_serie = Convert.ToString(dr["mv_serie"]).Trim();
            mv_emitent = Convert.ToString(dr["mv_emitent"]).Trim();
            mv_dalbetor = Convert.ToString(dr["mv_dalbetor"]).Trim();
            mv_status = Convert.ToString(dr["mv_status"]).Trim();
            mv_bco = Convert.ToString(dr["mv_bco"]).Trim();
            mv_ctabco = Convert.ToString(dr["mv_ctabco"]).Trim();
            mv_documento = Convert.ToString(dr["mv_documento"]).Trim();
            // The credit and debit columns are derived from mv_tipo and mv_valor, so they must run
            // after both are read. mv_valor is copied with its sign unchanged; only the type
            // decides which column gets it. Example: tipo "C", valor 150.0 gives credito 150.0 and
            // debito 0; tipo "D", valor -80.0 gives credito 0 and debito -80.0. Any tipo other
            // than exactly "C" or "D", including empty or lowercase, leaves both at 0.
            mv_credito = mv_tipo == "C" ? mv_valor : 0;
            mv_debito = mv_tipo == "D" ? mv_valor : 0;
            mv_formapgto = dr["mv_formapgto"] is DBNull ? 0 : Convert.ToInt32(dr["mv_formapgto"]);
            // f_descri is not a movement column, so the query feeding this reader must join the
            // payment method description; if the column is absent the indexer throws. A null
            // description becomes an empty string.
            mv_nomeformapgto = Convert.ToString(dr["f_descri"]).Trim();
            mv_chequecod = dr["mv_chequecod"] is DBNull ? 0 : Convert.ToInt32(dr["mv_chequecod"]);
            mv_duprecid = dr["mv_duprecid"] is DBNull ? 0 : Convert.ToInt32(dr["mv_duprecid"]);
            mv_duppagid = dr["mv_duppagid"] is DBNull ? 0 : Convert.ToInt32(dr["mv_duppagid"]);
            mv_nfid = dr["mv_nfid"] is DBNull ? 0 : Convert.ToInt32(dr["mv_nfid"]);
            mv_caddup = Convert.ToString(dr["mv_caddup"]).Trim();
            mv_deposito = Convert.ToString(dr["mv_deposito"]).Trim();
        }
    }

    /// <summary>
    /// One row of the daily financial summary: receivables, payables, sales, purchases, overdue
    /// amounts and 30, 60 and over-60 day forecasts.
    /// </summary>
    public class CL_MovimentoDiario
    {
        public string data { get; set; }
        public double ativoareceber { get; set; }
        public double ativorecebido { get; set; }
        public double passivopago { get; set; }
        public double passivopagar { get; set; }
        public double vendasvista { get; set; }
        public double vendaprazo { get; set; }
        public double vendascartao { get; set; }
        public double comprasvista { get; set; }
        public double comprasprazo { get; set; }
        public double atrasosreceber { get; set; }
        public double atrasospagar { get; set; }
        public double previsoesrec30 { get; set; }
        public double previsoesrec60 { get; set; }
        public double previsoesrec60mais { get; set; }
        public double previsoespag30 { get; set; }
        public double previsoespag60 { get; set; }
        public double previsoespag60mais { get; set; }

        public CL_MovimentoDiario()
        {

        }

        public CL_MovimentoDiario(NpgsqlDataReader dr)
        {
            // Kept as the provider's string form of r_data, time part included, unlike mv_data in
            // CL_Movim.
            data = dr["r_data"].ToString();
            ativoareceber = Convert.ToDouble(dr["r_vlrreceber"].ToString());
            ativorecebido = Convert.ToDouble(dr["r_vlrrecebido"].ToString());
            passivopagar = Convert.ToDouble(dr["r_vlrpagar"].ToString());
            passivopago = Convert.ToDouble(dr["r_vlrpago"].ToString());
            vendasvista = Convert.ToDouble(dr["r_vdaavista"].ToString());
            vendaprazo = Convert.ToDouble(dr["r_vdaaprazo"].ToString());
            vendascartao = Convert.ToDouble(dr["r_vdacartao"].ToString());
            comprasvista = Convert.ToDouble(dr["r_cpaavista"].ToString());
            comprasprazo = Convert.ToDouble(dr["r_cpaaprazo"].ToString());
            atrasosreceber = Convert.ToDouble(dr["r_receberatrazo"].ToString());
            atrasospagar = Convert.ToDouble(dr["r_pagaratrazo"].ToString());
            previsoesrec30 = Convert.ToDouble(dr["r_previsao30dd"].ToString());
            previsoesrec60 = Convert.ToDouble(dr["r_previsao60dd"].ToString());
            previsoesrec60mais = Convert.ToDouble(dr["r_previsaomais60dd"].ToString());
            previsoespag30 = Convert.ToDouble(dr["r_pagar30dd"].ToString());
            previsoespag60 = Convert.ToDouble(dr["r_pagar60dd"].ToString());
            previsoespag60mais = Convert.ToDouble(dr["r_pagarmais60dd"].ToString());
        }
    }
}
