using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NEGOCIO
{
    public class NG_Est
    {
        /// <summary>
        /// The product with this code, or null.
        /// </summary>
        public CL_Est buscaProd(string est_cod, string con)
        {
            return DB_Est.buscaProd(est_cod, con);
        }

        /// <summary>
        /// campo "1" searches texto inside the name, any other campo the exact code.
        /// </summary>
        public List<CL_Est> listar(string texto, string campo, string situacao, int grupo, int subgrupo, string ordem, string comSaldo, string con)
        {
            return DB_Est.listar(texto, campo, situacao, grupo, subgrupo, ordem, comSaldo, con);
        }

        public List<CL_Est> RelProdutos(int grupoI, int subgrupoI, int grupoF, int subgrupoF, string nome, string modelo, string filtro, string situacao, string codigo, int fornec, string saldo, string con)
        {
            return DB_Est.RelProdutos(grupoI, subgrupoI, grupoF, subgrupoF, nome, modelo, filtro, situacao, codigo, fornec, saldo, con);
        }

        public List<CL_Est> buscaComprasPeriodo(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subgrupoI, int subgrupoF, string tipCusto, string con)
        {
            return DB_Est.buscaComprasPeriodo(dataI, dataF, grupoI, grupoF, subgrupoI, subgrupoF, tipCusto, con);
        }

        /// <summary>
        /// Inserts the product; sqlExtra (the next-code update, or "") runs in the same
        /// transaction.
        /// </summary>
        public static string cadEst(CL_Est objEst, string sqlExtra, string con)
        {
            if (string.IsNullOrWhiteSpace(objEst.est_cod)) return "PREENCHER CÓDIGO";
            return DB_Est.cadEst(objEst, sqlExtra, con);
        }

        public static string alteraEst(CL_Est objEst, string con)
        {
            if (string.IsNullOrWhiteSpace(objEst.est_cod)) return "PREENCHER CÓDIGO";
            return DB_Est.alteraEst(objEst, con);
        }

        public static string excluiEst(CL_Est objEst, string con)
        {
            return DB_Est.excluiEst(objEst, con);
        }

        /// <summary>
        /// Checks what an invoice item needs from the product: an NCM (est_cfisc) of 8 digits, a tax
        /// situation, a unit and the goods origin (0 to 8). Returns "OK", or the problems found
        /// separated by " - ".
        /// </summary>
        public static string validaItem(CL_Est objEst)
        {
            if (objEst == null) return "PRODUTO NÃO ENCONTRADO";
            List<string> erros = new List<string>();
            string ncm = new string((objEst.est_cfisc ?? "").Where(char.IsDigit).ToArray());
            if (ncm.Length != 8) erros.Add("NCM INVÁLIDA");
            if (objEst.est_tribut <= 0) erros.Add("TRIBUTAÇÃO NÃO INFORMADA");
            if (string.IsNullOrWhiteSpace(objEst.est_unid)) erros.Add("UNIDADE NÃO INFORMADA");
            if ((objEst.est_origem ?? "").Trim().Length != 1 || "012345678".IndexOf(objEst.est_origem.Trim()) < 0) erros.Add("ORIGEM INVÁLIDA");
            return erros.Count == 0 ? "OK" : string.Join(" - ", erros);
        }

        /// <summary>
        /// Total of an order line for the quantity still to invoice (ped_qtpend), with the ICMS
        /// substitution when its tax rule has ST ("S") for the company's and the customer's states.
        /// The line's tax situation (or the payment condition's, when the line has none) gives the
        /// rule. The ST base is the goods value (unit price less unit discount, plus the line's IPI
        /// in proportion) raised by the product's MVA; the ST is that base at the rule's ST rate (the
        /// product's when the rule has none) less the own ICMS at the rule's rate. ped_basest and
        /// ped_icmst are set for the pending quantity. Example: 10 x 10.00 with MVA 40%, ST 18% and
        /// own ICMS 12% gives base 140.00, ST 25.20 - 12.00 = 13.20 and a total of 113.20.
        /// </summary>
        public static double calculaIcmsST(CL_Pedidos ped, CL_Empresa objEmpresa, CL_Particip objParticip, CL_Condic objCondic, string con)
        {
            double valor = ped.ped_qtpend * (ped.ped_preco - ped.ped_vldesc);
            if (ped.ped_qtdade > 0) valor += ped.ped_vlripi / ped.ped_qtdade * ped.ped_qtpend;
            valor = Math.Round(valor, 2);
            ped.ped_basest = 0;
            ped.ped_icmst = 0;

            int tribut = ped.ped_tribut > 0 ? ped.ped_tribut : (objCondic != null ? objCondic.c_tribut : 0);
            CL_Stribest objStribest = tribut > 0 && objParticip != null ? DB_Stribest.buscaStribest(tribut, objEmpresa.emp_est, objParticip.p_est, con) : null;
            if (objStribest == null || objStribest.s_st != "S") return valor;

            CL_Est objEst = DB_Est.buscaProd(ped.est_cod, con);
            double mva = objEst != null ? objEst.est_mva : 0;
            double aliqST = objStribest.s_icmst > 0 ? objStribest.s_icmst : (objEst != null ? objEst.est_aliqst : 0);
            double baseST = Math.Round(valor * (1 + mva / 100), 2);
            double icmsST = Math.Round(baseST * aliqST / 100 - valor * objStribest.s_aliq / 100, 2);
            if (icmsST < 0) icmsST = 0;
            ped.ped_basest = baseST;
            ped.ped_icmst = icmsST;
            return Math.Round(valor + icmsST, 2);
        }
    }
}
