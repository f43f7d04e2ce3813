/*
 * Business layer over accounting entries, which are kept as a debit CL_Movim and a credit
 * CL_Movim. Queries and balance calculations pass straight to DB_Movim with the connection string
 * con. Each method that writes a debit/credit pair first runs NG_Funcoes.AtribuirValorPadrao on
 * both objects. gravaLcto also asks the user, through a modal dialog, to confirm a deletion before
 * making it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Movim
    {
        /// <summary>
        /// altera 0 inserts both sides of the pair. altera 1 updates and altera 2 deletes, and
        /// these two pass only the credit object plus u_email to DB_Movim. Any other value returns
        /// an empty string without touching the database.
        /// </summary>
        public static String gravaLcto(CL_Movim objContaDeb, CL_Movim objContaCre, String u_email, int altera, String con)
        {
            objContaDeb = NG_Funcoes.AtribuirValorPadrao(objContaDeb);
            objContaCre = NG_Funcoes.AtribuirValorPadrao(objContaCre);

            if (altera == 0) return DB_Movim.gravaLcto(objContaDeb, objContaCre, con);
            else if (altera == 1) return DB_Movim.alteraLcto(objContaCre, u_email, con);
            else if (altera == 2)
            {
                // If the user declines, the method returns "OK" even though nothing was deleted.
                if (MessageBox.Show("Confirma a exclusão do lançamento?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    return DB_Movim.excluiLcto(objContaCre, u_email, con);
                else return "OK";
            }
            return "";
        }

        /// <summary>
        /// This overload finds an entry by its mv_lcto number; the overload further down finds one
        /// by id, campo and mv_tipo.
        /// </summary>
        public CL_Movim buscaMovim(int mv_lcto, String con) { return DB_Movim.buscaMovim(mv_lcto, con); }

        public List<CL_Movim> geraRazao(String con_cod, DateTime dataI, DateTime dataF, int ccentro, int ccentro2, String con) { return DB_Movim.geraRazao(con_cod, dataI, dataF, ccentro, ccentro2, con); }
        public static Double calculaSaldoInicial(String con_cod, DateTime dataI, int ccentro, int ccentro2, String con) { return DB_Movim.calculaSaldoInicial(con_cod, dataI, ccentro, ccentro2, con); }

        public List<CL_Movim> geraDiario(DateTime dataI, DateTime dataF, String con_codI, String con_codF, String u_gerctb, String con) { return DB_Movim.geraDiario(dataI, dataF, con_codI, con_codF, u_gerctb, con); }
        public List<CL_Movim> geraLivroCaixa(String con_cod, DateTime dataI, DateTime dataF, String u_gerctb, String con)
        {
            return DB_Movim.geraLivroCaixa(con_cod, dataI, dataF, u_gerctb, con);
        }

        public static Double buscaSaldo(String conta, DateTime dataI, DateTime dataF, String con) { return DB_Movim.buscaSaldo(conta, dataI, dataF, con); }
        //Lista de nota
        public List<CL_Movim> buscaMovimNota(Int64 nf_nota, String serie, int id, String con) { return DB_Movim.buscaMovimNota(nf_nota, serie, id, con); }
        public static int buscaCodLclvcto(String con) { return DB_Movim.buscaCodLclvcto(con); }
        public static Double buscaTotalDia(String data, String tipo, String con)
        {
            return DB_Movim.buscaTotalDia(data, tipo, con);
        }

        /// <summary>
        /// The fifteen cost-centre codes and the other filters pass to DB_Movim.recebiveis in the
        /// same order.
        /// </summary>
        public List<CL_Movim> recebiveis(DateTime dataI, DateTime dataF, int ccentro1, int ccentro2, int ccentro3, int ccentro4, int ccentro5, int ccentro6, int ccentro7, int ccentro8, int ccentro9, int ccentro10, int ccentro11, int ccentro12, int ccentro13, int ccentro14, int ccentro15, String ctaI, String ctaF, String obs, int vend, String data, String tipo, string duplic, String con)
        {
            return DB_Movim.recebiveis(dataI, dataF, ccentro1, ccentro2, ccentro3, ccentro4, ccentro5, ccentro6, ccentro7, ccentro8, ccentro9, ccentro10, ccentro11, ccentro12, ccentro13, ccentro14, ccentro15, ctaI, ctaF, obs, vend, data, tipo, duplic, con);
        }

        public static string DeletaLctoContabil(int lclvct, String serie, String con)
        {
            return DB_Movim.DeletaLctoContabil(lclvct, serie, con);
        }

        public static int buscaCodLcto(String con) { return DB_Movim.buscaCodLcto(con); }
        public static string attMovID(int id, String mv_tabela, CL_Movim objDebito, CL_Movim objCredito, String con)
        {
            objDebito = NG_Funcoes.AtribuirValorPadrao(objDebito);
            objCredito = NG_Funcoes.AtribuirValorPadrao(objCredito);

            return DB_Movim.attMovID(id, mv_tabela, objDebito, objCredito, con);
        }

        public CL_Movim buscaMovim(int id, String campo, String mv_tipo, String con)
        {
            return DB_Movim.buscaMovim(id, campo, mv_tipo, con);
        }

        public static string atualizaMovim(CL_Movim objDebito, CL_Movim objCredito, String caddup, String email, String con)
        {
            objDebito = NG_Funcoes.AtribuirValorPadrao(objDebito);
            objCredito = NG_Funcoes.AtribuirValorPadrao(objCredito);
            return DB_Movim.atualizaMovim(objDebito, objCredito, caddup, email, con);
        }
    }
}
