/*
 * Business-layer access to CL_Conctb records keyed by the string code con_cod. Lookups, filtered
 * listing and the saldo recalculations are sent to DB_Conctb, most of them after
 * NG_Funcoes.AtribuirValorPadrao is applied to the objects involved. gravaConctb dispatches on
 * altera, and verificaConctbParticip checks two objects in sequence. The saldo methods return
 * either a computed double or a status string from DB_Conctb.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using CLASSE;
using BANCO;
using System.Web.UI.WebControls;

namespace NEGOCIO
{
    public class NG_Conctb
    {       
        public CL_Conctb buscaConctb(string con_cod, string modbusca, string con)
        {
            return DB_Conctb.buscaConctb(con_cod, modbusca, con);
        }
        public List<CL_Conctb> listar(string pesquisa, string tipo, string ctaI, string ctaF, string grau, string saldo, string saldoCred, string con)
        {
            return DB_Conctb.listar(pesquisa, tipo, ctaI, ctaF, grau, saldo, saldoCred, con);
        }
        public static string gravaConctb(CL_Conctb objConctb, int altera, string con)
        {
            objConctb = NG_Funcoes.AtribuirValorPadrao(objConctb);
            // Only the code is validated here, as a non-empty string. altera 0 creates, 1 updates
            // and 2 deletes; any other value returns a fixed upper-case contact message.
            if (objConctb.con_cod != "")
            {
                if (altera == 0)
                    return DB_Conctb.cadastraConctb(objConctb, con);
                else
                {
                    if (altera == 1)
                        return DB_Conctb.alteraConctb(objConctb, con);
                    else
                    {
                        if (altera == 2)
                            return DB_Conctb.excluiConctb(objConctb, con);
                        else
                            return "ENTRAR EM CONTATO COM A VORTALIS";
                    }
                }
            }
            else
                return "PREENCHER CÓDIGO";
        }
        public static double acertaSaldoDemores(string d_conta, int d_cod, DateTime dataI, DateTime dataF, string con)
        {
            return DB_Conctb.acertaSaldoDemores(d_conta, d_cod, dataI, dataF, con);
        }
        public static string acertaSaldoAnterior(List<CL_Conctb> objListConctb, string dataAnt, string dataI, string dataF, int ccusto, int ccusto2, string con)
        {
            if (objListConctb != null)
            {
                // Each element is replaced in place by its AtribuirValorPadrao result, so the
                // caller's list is modified. A null list skips this loop and is still handed to
                // DB_Conctb.
                for (int q = 0; q < objListConctb.Count; q++)
                {
                    objListConctb[q] = NG_Funcoes.AtribuirValorPadrao(objListConctb[q]);
                }
            }
            return DB_Conctb.acertaSaldoAnterior(objListConctb, dataAnt, dataI, dataF, ccusto, ccusto2, con);
        }
        public static string atualizaSaldosBalancete(CL_Conctb objConctb, string con)
        {
            objConctb = NG_Funcoes.AtribuirValorPadrao(objConctb);
            return DB_Conctb.atualizaSaldosBalancete(objConctb, con);
        }
        public static string verificaConctbParticip(CL_Conctb objConctbCre, CL_Conctb objConctbDeb, string sql, string con)
        {
            try
            {
                objConctbCre = NG_Funcoes.AtribuirValorPadrao(objConctbCre);
                objConctbDeb = NG_Funcoes.AtribuirValorPadrao(objConctbDeb);
                // objConctbCre is checked first. objConctbDeb is checked only when that first
                // check returns exactly "OK", so the first non-OK message is the one returned.
                string retorno = DB_Conctb.verificaConctbParticip(objConctbCre, sql, con);
                if (retorno == "OK")
                {
                    retorno = DB_Conctb.verificaConctbParticip(objConctbDeb, sql, con);
                }
                return retorno;
            }
            catch (Exception ex)
            {
                // Any exception from the defaults or from either check is logged through
                // DB_Funcoes.gravaErro. Its full text, stack trace included, is then returned as
                // the result string.
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
        }

        public static string acertaSaldoMes(CL_Conctb objConctb, DateTime dataI, DateTime dataF, int mes, string con)
        {
            objConctb = NG_Funcoes.AtribuirValorPadrao(objConctb);
            return DB_Conctb.acertaSaldoMes(objConctb, dataI, dataF,mes, con);
        }
    }
}
