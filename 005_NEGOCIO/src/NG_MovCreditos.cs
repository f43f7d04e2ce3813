/*
 * Business layer over DB_MovCreditos for credit movements. gravaMovCredito and baixaSaldoPedidos
 * pass their records, and every item of any list, through NG_Funcoes.AtribuirValorPadrao before
 * choosing the database call, while the listing, balance and report methods forward their filters
 * unchanged. The second listar overload fixes the balance filter and delegates to the first.
 */
using System;
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_MovCreditos
    {
        public static int buscaId(string con)
        {
            return DB_MovCreditos.buscaID(con);
        }

        /// <summary>
        /// The credit header, the history entry and each CL_Movim item are all replaced by the
        /// returned objects before the write, and a null list is passed on as null.
        /// </summary>
        public static string gravaMovCredito(CL_MovCreditos objMovCred, List<CL_Movim> objListMovim, CL_HistUsuario objHistUsuario, int altera, string con)
        {
            objMovCred = NG_Funcoes.AtribuirValorPadrao<CL_MovCreditos>(objMovCred);
            objHistUsuario = NG_Funcoes.AtribuirValorPadrao<CL_HistUsuario>(objHistUsuario);

            if (objListMovim != null)
            {
                for (int q = 0; q < objListMovim.Count; q++ )
                {
                    objListMovim[q] = NG_Funcoes.AtribuirValorPadrao<CL_Movim>(objListMovim[q]);
                }
            }

            // altera 0 inserts with the history entry, 1 updates without it, and any other value,
            // such as 2 or -1, deletes with it.
            if (altera == 0)
            {
                return DB_MovCreditos.gravaMovCredito(objMovCred, objListMovim, objHistUsuario, con);
            }
            else if (altera == 1)
            {
                return DB_MovCreditos.alteraMovCredito(objMovCred, objListMovim, con);
            }
            else
            {
                return DB_MovCreditos.excluiMovCredito(objMovCred, objListMovim, objHistUsuario, con);
            }

        }

        public CL_MovCreditos buscaMovCreditos(int id, string con)
        {
            return DB_MovCreditos.buscaMovCredito(id, con);
        }

        public List<CL_MovCreditos> listar(int p_clicod, int formaPgto, string tipo, int pedido, string obs, DateTime dataI, DateTime dataF, string cgc, string somenteSaldo, string con)
        {
            return DB_MovCreditos.listar(p_clicod, formaPgto, tipo, pedido, obs, dataI, dataF, cgc, somenteSaldo,  con);
        }

        /// <summary>
        /// The form the credit screens call, without the "only open balance" filter.
        /// </summary>
        public List<CL_MovCreditos> listar(int p_clicod, int formaPgto, string tipo, int pedido, string obs, DateTime dataI, DateTime dataF, string cgc, string con)
        {
            // Passes "N" as somenteSaldo, so callers of this overload always use that same value
            // for the filter.
            return listar(p_clicod, formaPgto, tipo, pedido, obs, dataI, dataF, cgc, "N", con);
        }

        public static double buscaSaldo(int p_clicod, DateTime dataF, string con)
        {
            return DB_MovCreditos.buscaSaldo(p_clicod, dataF, con);
        }
        /// <summary>
        /// Takes fifteen separate cost-center codes plus seller, code-range and representative
        /// filters, and passes them in the same order to DB_MovCreditos.recebiveis together with
        /// the caller's objListRecebiveis.
        /// </summary>
        public List<CL_RelRecebiveis> recebiveis(DateTime dataI, DateTime dataF, int ccentro1, int ccentro2, int ccentro3, int ccentro4,
            int ccentro5, int ccentro6, int ccentro7, int ccentro8, int ccentro9, int ccentro10, int ccentro11, int ccentro12, int ccentro13, int ccentro14, int ccentro15,
          int vend, List<CL_RelRecebiveis> objListRecebiveis, int p_codi, int p_codf, int vendTitulo, int p_representante, string con)
        {
            return DB_MovCreditos.recebiveis(dataI, dataF, ccentro1, ccentro2, ccentro3, ccentro4, ccentro5, ccentro6, ccentro7, ccentro8, ccentro9, ccentro10, ccentro11,
                ccentro12, ccentro13, ccentro14, ccentro15, vend, objListRecebiveis, p_codi, p_codf, vendTitulo,p_representante, con);
        }

        /// <summary>
        /// The client range clicodI to clicodF and the zerada flag are forwarded unchanged to
        /// DB_MovCreditos.balanceteSaldo.
        /// </summary>
        public List<CL_MovCreditos> balanceteSaldo(DateTime dataI, DateTime dataF, int clicodI, int clicodF, string zerada, string con)
        {
            return DB_MovCreditos.balanceteSaldo(dataI, dataF, clicodI, clicodF, zerada, con);
        }

        public static double buscaSaldoPedido(int p_cod, string con)
        {
            return DB_MovCreditos.buscaSaldoPedido(p_cod, con);
        }

        public static string baixaSaldoPedidos(List<CL_MovCreditos> objListDepositosMovCreditos, string con)
        {
            // Each deposit in the list is replaced in place by its processed copy; a null list
            // skips the loop and is still handed to the database call.
            if (objListDepositosMovCreditos != null)
            {
                for (int q = 0; q < objListDepositosMovCreditos.Count; q++)
                {
                    objListDepositosMovCreditos[q] = NG_Funcoes.AtribuirValorPadrao<CL_MovCreditos>(objListDepositosMovCreditos[q]);
                }
            }
            
            return DB_MovCreditos.baixaSaldoPedidos(objListDepositosMovCreditos, con);
        }
    }
}
