/*
 * Fronts DB_PagamentoNota for payment entries tied to notes. It covers listing with date, form,
 * user, closing id, cost-center and tipo filters; saving a payment form with note data; deleting
 * an entry with history text and email; updating; summing cash entries; and fetching the payments
 * of a note or a receipt. Write methods except excluiLcto pass objects through
 * NG_Funcoes.AtribuirValorPadrao first.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_PagamentoNota
    {
        public List<CL_PagamentoNota> listar(DateTime dataI, DateTime dataF, Int32 forma, int usuario, Int32 idfechamento, Int32 ccusto, String tipo, string con)
        {
            return DB_PagamentoNota.listar(dataI, dataF, forma, usuario, idfechamento, ccusto, tipo, con);
        }

        public static String gravaForma(CL_FormaPgto objForma, Int32 altera, Int32 nota, String serie, String data, String moddoc, Int32 tipo, Int32 cliente, Int32 codend, Int32 dupl, string con)
        {
            objForma = NG_Funcoes.AtribuirValorPadrao(objForma);
            // Only altera 0 saves. The nota, serie, data, moddoc, tipo, cliente, codend and dupl
            // values go through unchanged, and any other altera value returns "ERRO".
            if (altera == 0)
            {
                return DB_PagamentoNota.gravaForma(objForma, nota, serie, data, moddoc, tipo, cliente, codend, dupl, con);
            }
            else return "ERRO";
        }

        public static String excluiLcto(CL_PagamentoNota objPgtoNota, String hist, String email, string con)
        {
            return DB_PagamentoNota.excluiLcto(objPgtoNota, hist, email, con);
        }

        public static String alteraForma(CL_PagamentoNota objPgtoNota, string con)
        {
            objPgtoNota = NG_Funcoes.AtribuirValorPadrao(objPgtoNota);
            // The database method is named alteraFora, and this wrapper uses that name as it
            // stands.
            return DB_PagamentoNota.alteraFora(objPgtoNota, con);
        }

        /// <summary>
        /// Returns the Double that DB_PagamentoNota computes for the date range and cost center,
        /// without changing it.
        /// </summary>
        public static Double calculaLctosCaixa(DateTime dataI, DateTime dataF, Int32 d_ccusto, string con)
        {
            return DB_PagamentoNota.calculaLctosCaixa(dataI, dataF, d_ccusto, con);
        }

        public List<CL_PagamentoNota> buscaPgto(CL_Movnf objMovnf, string con)
        {
            return DB_PagamentoNota.buscaPgto(objMovnf, con);
        }

        /// <summary>
        /// Calls the integer overload of DB_PagamentoNota.buscaPgto, so receipt lookups and note
        /// lookups share one database method name.
        /// </summary>
        public List<CL_PagamentoNota> buscaPgtoRecibo(Int32 r_codigo, string con)
        {
            return DB_PagamentoNota.buscaPgto(r_codigo, con);
        }
    }
}
