/*
 * Business layer over stock movements. Most members pass their arguments unchanged to the matching
 * DB_Movest call, together with the connection string con. Only two methods add logic of their
 * own. cadastraMovimentacao fills in default values before it chooses insert, update or delete.
 * calculaCustoMedio replays a product's movements in the order DB_Movest.buscaMovestProduto
 * returns them. It carries a running quantity, stock value and average cost from figures the
 * caller supplies, rewrites row costs through acertaCusto and NG_Funcoes.att, and stores the final
 * totals on the CL_Est it was given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Movest
    {
        /// <summary>
        /// The class has no fields, so any new NG_Movest behaves the same as another;
        /// calculaCustoMedio creates one just to reach buscaMovestProduto.
        /// </summary>
        public static bool ultMov(CL_Est objEst, String con) { return DB_Movest.ultMov(objEst, con); }
        public List<CL_Movest> buscaMovest(String condicao, String con) { return DB_Movest.buscaMovest(condicao, con); }
        public List<CL_Movest> demonstrativo(List<CL_Duprec> objListDuprec, String con) { return DB_Movest.demonstrativo(objListDuprec, con); }
        public static int buscaLcto(String con) { return DB_Movest.buscaLcto(con); }

        /// <summary>
        /// Each movement goes through NG_Funcoes.AtribuirValorPadrao and the result is written back
        /// into the same list slot, so the caller's list holds the defaulted items afterwards. A
        /// null list skips this step. altera picks the operation: 0 inserts, 1 updates, 2 deletes,
        /// and any other value returns a fixed message without touching the database.
        /// </summary>
        public static String cadastraMovimentacao(List<CL_Movest> objListMovest, int altera, String sql, String con)
        {
            if (objListMovest != null)
                for (int q = 0; q < objListMovest.Count; q++)
                    objListMovest[q] = NG_Funcoes.AtribuirValorPadrao(objListMovest[q]);

            if (altera == 0) return DB_Movest.cadastraMovimentacao(objListMovest, sql, con);
            if (altera == 1) return DB_Movest.alteraMovimentacao(objListMovest, sql, con);
            if (altera == 2) return DB_Movest.excluiMovimentacao(objListMovest, sql, con);
            return "Entrar em contato com a dorlanex";
        }

        public List<CL_Movest> buscaMovestProduto(CL_Est objEst, String reduzido, String con) { return DB_Movest.buscaMovestProduto(objEst, reduzido, con); }

        public static double buscaSaldoData(DateTime datainic, DateTime datafim, CL_Est objEst, int ccusto, String con)
        {
            return DB_Movest.buscaSaldoData(datainic, datafim, objEst, ccusto, con);
        }

        public List<CL_Movest> buscaEstoqueArmas(DateTime dataF, int grupoI, int grupoF, String con) { return DB_Movest.buscaEstoqueArmas(dataF, grupoI, grupoF, con); }

        public static string acertaCusto(string sql, string con)
        {
            return DB_Movest.acertaCusto(sql, con);
        }

        /// <summary>
        /// Forwards to DB_Movest.ficaEstoque, which has a different name from this method but
        /// receives the same arguments in the same order.
        /// </summary>
        public List<CL_Movest> fichaEstoque(CL_Est objEst, CL_Particip objParticip, String modelo, String tipo, DateTime dataI, DateTime dataF, String con) { return DB_Movest.ficaEstoque(objEst, objParticip, modelo, tipo, dataI, dataF, con); }
        public List<CL_Movest> mapaVendaArma(DateTime dataI, DateTime dataF, DateTime mesPassado, int grupoI, int grupoF, int subgrupoI, int subgrupoF, String con) { return DB_Movest.mapaVendaArma(dataI, dataF, mesPassado, grupoI, grupoF, subgrupoI, subgrupoF, con); }
        public List<REL_MapaDemo> mapaDemonstrativo(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subGrupoI, int subGrupoF, String con)
        { return DB_Movest.mapaDemonstrativo(dataI, dataF, grupoI, grupoF, subGrupoI, subGrupoF, con); }
        public List<CL_Movest> buscarListaEstoqueMinimo(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subgrupoI, int subgrupoF, int nrdias, int fornec, String serie, String con)
        { return DB_Movest.buscarListarEstoqueMinimo(dataI, dataF, grupoI, grupoF, subgrupoI, subgrupoF, nrdias, fornec, serie, con); }

        public static string baixaPedido(List<CL_Movest> objListMovest, string sql, string con)
        {
            return DB_Movest.baixaPedido(objListMovest, sql, con);
        }

        /// <summary>
        /// All twenty-six arguments pass through in the same order, so a new filter has to be added
        /// to both signatures together.
        /// </summary>
        public List<CL_Movest> buscarListaMovimento(int mov_nfisc, int p_cod, String tpnfe, DateTime dataI, DateTime dataF, String tpmov, int grupoI, int grupoF, int subgrupI, int subgrupF, String est_cod, int vendI, int vendF, String avista, String serieExcluir, String serie, String moddoc, int condic, String cfop, String tpdata, String ajusteInvent, String agrupado, int usuario, String movest, int ccusto, String con) { return DB_Movest.buscarListarMovimento(mov_nfisc, p_cod, tpnfe, dataI, dataF, tpmov, grupoI, grupoF, subgrupI, subgrupF, est_cod, vendI, vendF, avista, serieExcluir, serie, moddoc, condic, cfop, tpdata, ajusteInvent, agrupado, usuario, movest, ccusto, con); }
        public List<CL_Movest> buscarVendasVendedor(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subgrupoI, int subgrupoF, int vendi, int vendf, String con)
        {
            return DB_Movest.buscarVendasVendedor(dataI, dataF, grupoI, grupoF, subgrupoI, subgrupoF, vendi, vendf, con);
        }

        public static double buscaVendaBicoDia(string est_cod, int b_cod, int tanque, DateTime dataI, DateTime dataF, String con)
        {
            return DB_Movest.buscaVendaBicoDia(est_cod, b_cod, tanque, dataI, dataF, con);
        }

        public List<REL_MapaDemo> ctrlVendasCartuchos(DateTime dataI, DateTime dataF, String tipo, String con)
        { return DB_Movest.ctrlVendasCartuchos(dataI, dataF, tipo, con); }

        public List<CL_Movest> buscarListaCompraFornec(int p_cod, DateTime datai, DateTime dataf, String tpmov, int grupoi, int grupof, int subgrupoi, int subgrupof, String estcod, String con)
        {
            return DB_Movest.buscarListaCompraFornec(p_cod, datai, dataf, tpmov, grupoi, grupof, subgrupoi, subgrupof, estcod, con);
        }

        public List<REL_MapaDemo> ctrlVendasMunicao(DateTime dataI, DateTime dataF, String tipo, String con)
        { return DB_Movest.ctrlVendasMunicao(dataI, dataF, tipo, con); }

        /// <summary>
        /// qtdade, vlrest, medio and vulten are the starting quantity, stock value, average unit
        /// cost and last entry cost. The loop changes these local copies and writes them onto
        /// objEst only at the end. An empty movement list returns objEst with the starting figures
        /// unchanged. A null list or any exception shows an error box and returns null.
        /// </summary>
        public static CL_Est calculaCustoMedio(CL_Est objEst, DateTime datafn, Double qtdade, Double vlrest, Double medio, Double vulten, String tipo, String emissor, String con)
        {
            try
            {
                // PercDisp keeps the last positive average from just before stock ran out, so an
                // exit that empties the stock still gets a nonzero cost further down.
                Double PercDisp = 0;
                String sair = "N";
                bool mudarcustos = true;
                // Emitter "PEZINHO" passes "S" instead of "N" as the second argument of
                // buscaMovestProduto.
                if (emissor == "PEZINHO") sair = "S";
                List<CL_Movest> listMovest = new NG_Movest().buscaMovestProduto(objEst, sair, con);

                if (listMovest != null && listMovest.Count > 0)
                {
                    foreach (CL_Movest ctrl in listMovest)
                    {
                        GC.Collect();
                        // A negative unit cost is set to zero both in memory, so the arithmetic
                        // below uses zero, and in the stored row. If that update fails, a message
                        // is shown and the loop goes on.
                        if (ctrl.mov_vcussd < 0)
                        {
                            ctrl.mov_vcussd = 0;
                            string erro = acertaCusto("UPDATE movest SET mov_vcussd=0 WHERE mov_lcto=" + ctrl.mov_lcto, con);
                            if (erro != "OK")
                                MessageBox.Show("Erro ao acertar o custo no movest, ERRO: " + erro, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Rows whose mov_sitdoc is not empty take no part in the quantity or cost
                        // calculation and are not rewritten.
                        if (ctrl.mov_sitdoc == "") //Avalia cancelamento
                        {
                            // An exit dated on or before datafn that moves stock lowers the
                            // quantity. While stock stays positive, the value drops by quantity
                            // times the average, which leaves the average as it was: with 10 units
                            // worth 100, an exit of 4 leaves 6 units worth 60, still averaging 10.
                            if (ctrl.mov_tipo == 2 && Convert.ToDateTime(ctrl.mov_data) <= datafn && ctrl.mov_mvesto != "N")//tipo==N significa que não baixa do estoque
                            {
                                qtdade -= ctrl.mov_qtdade;
                                if (qtdade <= 0)
                                {
                                    if (medio > 0) PercDisp = medio;
                                    vlrest = 0;
                                    medio = 0;
                                }
                                else
                                {
                                    vlrest -= ctrl.mov_qtdade * medio;
                                    medio = vlrest / qtdade;
                                    if (Double.IsNaN(medio)) medio = 0;
                                }

                            }//Saída
                            // An entry is priced according to the group looked up from mov_ntoper.
                            // If no group is found, a message is shown and the row adds nothing.
                            if (ctrl.mov_tipo == 1 && Convert.ToDateTime(ctrl.mov_data) <= datafn && ctrl.mov_mvesto != "N")//tipo==N significa que não baixa do estoque
                            {
                                CL_Grupo Grupo = new NG_Grupo().buscaGrupo(ctrl.mov_ntoper, con);
                                if (Grupo != null)
                                {
                                    String consider;
                                    // For groups other than "D" and "O", an entry that arrives
                                    // when stock is zero or below restarts the average at its own
                                    // cost (consider "S"). Otherwise the entry adds quantity times
                                    // cost to the value: 6 units worth 60 plus 4 units at 15 gives
                                    // 10 units worth 120, an average of 12.
                                    if (Grupo.gru_tplct != "D" && Grupo.gru_tplct != "O")
                                    {
                                        if (qtdade <= 0)
                                        {
                                            medio = ctrl.mov_vcussd;
                                            consider = "S";
                                        }
                                        else consider = "N";
                                        if (consider == "N") vlrest += ctrl.mov_qtdade * ctrl.mov_vcussd;

                                    }
                                    else
                                    {
                                        consider = "N";
                                        vlrest += ctrl.mov_qtdade * ctrl.mov_vcussd;
                                    }

                                    qtdade += ctrl.mov_qtdade;

                                    // If stock was negative before this entry and is positive
                                    // after it, the value is rebuilt from this entry's cost:
                                    // starting at -2 units, an entry of 5 at 8 gives 3 units worth
                                    // 24.
                                    if (qtdade <= 0)
                                    {
                                        if (medio > 0) PercDisp = medio;
                                        medio = 0;
                                        vlrest = 0;
                                    }
                                    else if (qtdade - ctrl.mov_qtdade < 0) vlrest = qtdade * ctrl.mov_vcussd; //Eu peguei negativo agora vou criar o custo!
                                    // vulten takes the cost of the first entry reached, unless the
                                    // caller passed a nonzero value.
                                    if (vulten == 0) vulten = ctrl.mov_vcussd;
                                    if (consider != "N")
                                        vlrest = qtdade * medio;

                                    Double mediocalc = vlrest / qtdade;
                                    // A zero quantity makes the division invalid, and medio is
                                    // then left unchanged.
                                    if (Double.IsNaN(mediocalc) || Double.IsInfinity(mediocalc)) { }
                                    else
                                    {
                                        if (qtdade > 0)
                                        {
                                            // Runs once per call, and only with tipo "MOVIMENTO"
                                            // and emissor "PEDAL". Earlier zero-cost entries of
                                            // the same est_cod, up to this entry's date, get the
                                            // running value divided by this entry's quantity,
                                            // rounded to four places: a value of 120 over 4 units
                                            // gives 30. Quotes in est_cod are doubled, and a
                                            // decimal comma becomes a point.
                                            if (vlrest > 0 & mudarcustos && tipo == "MOVIMENTO" && emissor == "PEDAL") //Primeira compra depois de entrar com estoque inicial vai mudar os anteriores que estão zero
                                            {
                                                mudarcustos = false;
                                                Double qtdest = Math.Round(vlrest / ctrl.mov_qtdade, 4);
                                                string estCod = ctrl.est_cod == null ? null : ctrl.est_cod.Replace("'", "''");
                                                string erro = NG_Funcoes.att("UPDATE movest SET mov_vcussd=" + (qtdest).ToString().Replace(",", ".") + " WHERE est_cod='" + estCod + "' AND mov_vcussd=0 AND mov_data<='" + ctrl.mov_data.ToString("yyyy-MM-dd") + "' AND mov_tipo=1", con);

                                                if (erro != "OK")
                                                    MessageBox.Show("Não foi possível atualizar os custos anteriores à data " + ctrl.mov_data.ToString("yyyy-MM-dd") + ".Erro: " + erro, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            medio = vlrest / qtdade;
                                        }
                                        else medio = 0;
                                    }

                                }
                                else
                                    MessageBox.Show("Não foi possível buscar os dados da CFOP: " + ctrl.mov_ntoper + " , do lançamento: " + ctrl.mov_lcto, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            // With tipo "MOVIMENTO", every exit row reached here, whatever its
                            // date or mov_mvesto, has its unit and total cost rewritten to the
                            // current average, or to PercDisp when the average is zero.
                            if (tipo == "MOVIMENTO" && ctrl.mov_tipo == 2)
                            {
                                Double custousado = medio;
                                if (medio == 0) custousado = PercDisp;
                                string erro = acertaCusto(("UPDATE movest SET mov_vcussd=@custo, mov_totcus=mov_qtdade * @custo WHERE mov_lcto=" + ctrl.mov_lcto).Replace("@custo", custousado.ToString().Replace(",", ".")), con);
                                if (erro != "OK")
                                    MessageBox.Show("Erro ao acertar o custo no movest, ERRO: " + erro, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }//Valor de saída é igual o custo médio
                        }

                    }

                    objEst.est_qtde = qtdade;
                    objEst.est_medio = medio;
                    objEst.est_vulten = vulten;
                    return objEst;
                }
                if (listMovest != null && listMovest.Count == 0)
                {
                    objEst.est_qtde = qtdade;
                    objEst.est_medio = medio;
                    objEst.est_vulten = vulten;
                    return objEst;
                }
                if (listMovest == null)
                {
                    MessageBox.Show("Erro ao buscar a movimentação do produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                else return objEst;
            }
            catch (Exception ex)
            {
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        public static string calculaQtdeEst(CL_Est objEst, DateTime datain, DateTime datafn, String con) { return DB_Movest.calculaQtdEst(objEst, datain, datafn, con); }
        /// <summary>
        /// Unlike the members around it, this one calls an instance method on a new DB_Movest.
        /// </summary>
        public List<CL_Movest> BuscaMovLivros(DateTime datai, DateTime dataf, String con) { return new DB_Movest().BuscaMovLivros(datai, dataf, con); }

        public static Double totalVendaDia(CL_Est objEst, DateTime dataI, DateTime dataF, String con)
        {
            return DB_Movest.totalVendaDia(objEst, dataI, dataF, con);
        }

        public List<CL_Movest> movimentoTanque(CL_Est objEst, DateTime data, String con) { return DB_Movest.movimentoTanque(objEst, data, con); }

        /// <summary>
        /// Uses the buscarListaCompraFornec overload that takes only the product, without the
        /// supplier, date and group filters.
        /// </summary>
        public List<CL_Movest> buscaComprasProduto(CL_Est objEst, String con)
        {
            return DB_Movest.buscarListaCompraFornec(objEst, con);
        }

        public static double buscaValorIDItemPedido(int ped_id, string con)
        {
            return DB_Movest.buscaValorIDItemPedido(ped_id, con);
        }
    }
}
