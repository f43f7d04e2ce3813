/*
 * Business-layer access to CL_Compra records, forwarding lookups, deletions and order writes to
 * DB_Compra. gravaOrdemCompra, gravaFinalOrdemCompra and baixaOrdemCompra first pass the object
 * through NG_Funcoes.AtribuirValorPadrao. deletaProduto and apagaOrdemCompra send the caller's
 * object on unchanged.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using CLASSE;
using BANCO;
using System.Web.UI.WebControls;


namespace NEGOCIO
{
    public class NG_Compra
    {
        public static int buscacod(string con)
        {
            return DB_Compra.buscacod(con);
        }
        public List<CL_Compra> buscaCompra(int codigo, string con)
        {
            return DB_Compra.buscaCompra(codigo, con);
        }
        public static string gravaOrdemCompra(CL_Compra objCompra, int altera, string con)
        {
            objCompra = NG_Funcoes.AtribuirValorPadrao(objCompra);
            // The null test runs on the object returned by AtribuirValorPadrao, so a null result
            // gives "Dados invalido". Otherwise the altera value does not change which DB_Compra
            // method is called.
            if (objCompra != null)
            {
                if (altera != 0)
                {
                    return DB_Compra.incluiOrdemCompra(objCompra, con);
                }
                else
                {
                    return DB_Compra.incluiOrdemCompra(objCompra, con);
                }
            }
            else
            {
                return "Dados invalido";
            }
        }
        public static string deletaProduto(CL_Compra objcompra, string con)
        {
            return DB_Compra.deletaProduto(objcompra, con);
        }
        public static string apagaOrdemCompra(CL_Compra objCompra, string con)
        {
            return DB_Compra.apagaOrdemCompra(objCompra, con);
        }
        public static string gravaFinalOrdemCompra(CL_Compra objCompra, string con)
        {
            objCompra = NG_Funcoes.AtribuirValorPadrao(objCompra);
            return DB_Compra.gravaFinalOrdemCompra(objCompra, con);
        }
        public static string baixaOrdemCompra(CL_Compra objCompra, string con)
        {
            objCompra = NG_Funcoes.AtribuirValorPadrao(objCompra);
            return DB_Compra.baixaOrdemCompra(objCompra, con);
        }

        /// <summary>
        /// Takes a CL_Est object plus the modelo and fornec filters, and returns the matching list
        /// from DB_Compra without changes.
        /// </summary>
        public List<CL_Compra> buscaCompraProduto(CL_Est objEst, string modelo, int fornec, string con)
        {
            return DB_Compra.buscaCompraProduto(objEst, modelo, fornec, con);

        }
    }
}
