/*
 * Business layer for CL_PlugSKU records over DB_PlugSKU. The two code readers, the lookups and
 * listar forward directly. gravaPlugSKU normalizes the record, rejects a non-positive s_id, and
 * then chooses insert, update or delete from altera. No method here keeps state between calls.
 */
using BANCO;
using CLASSE.Plug4Market;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_PlugSKU
    {

        /// <summary>
        /// buscaCod and buscaCodSKU call different DB_PlugSKU methods, so their numbers are not
        /// interchangeable.
        /// </summary>
        public static int buscaCod(string con)
        {
            return DB_PlugSKU.buscaCod(con);
        }

        public static int buscaCodSKU(string con)
        {
            return DB_PlugSKU.buscaCodSKU(con);
        }

        public CL_PlugSKU buscaPlugIdSku(int IdSku, string con)
        {
            return DB_PlugSKU.buscaPlugIdSku(IdSku, con);
        }
        
        /// <summary>
        /// Needs both idsku and estcod, unlike buscaPlugIdSku, which takes only the id.
        /// </summary>
        public CL_PlugSKU buscaPlugProduto(int idsku, string estcod, string con)
        {
            return DB_PlugSKU.buscaPlugProduto(idsku, estcod, con);
        }

        /// <summary>
        /// Calls the same DB_PlugSKU.buscaPlugIdSku as buscaPlugIdSku, so both methods return the
        /// same record for the same number.
        /// </summary>
        public CL_PlugSKU buscaId(int id, string con)
        {
            return DB_PlugSKU.buscaPlugIdSku(id, con);
        }

        /// <summary>
        /// s_id is checked after normalization and must be above zero. Then altera 0 inserts, 1
        /// updates and 2 deletes. s_id 0 returns "PREENCHER CÓDIGO", and s_id 4 with altera 9
        /// returns the fixed contact message, neither touching the database.
        /// </summary>
        public static string gravaPlugSKU(CL_PlugSKU objPlugSKU, int altera, string con)
        {
            objPlugSKU = NG_Funcoes.AtribuirValorPadrao(objPlugSKU);

            if (objPlugSKU.s_id > 0)
            {
                if (altera == 0)
                {
                    return DB_PlugSKU.cadastraPlugSKU(objPlugSKU, con);
                }
                else if (altera == 1)
                {
                    return DB_PlugSKU.alteraPlugSKU(objPlugSKU, con);
                }
                else if (altera == 2)
                {
                    return DB_PlugSKU.excluiPlugSKU(objPlugSKU, con);
                }
                else
                {
                    return "ENTRAR EM CONTATO COM A ZENTRIX";
                }
            }
            else
            {
                return "PREENCHER CÓDIGO";
            }
        }

        public List<CL_PlugSKU> listar(string nomesku, int idsku, string con)
        {
            return DB_PlugSKU.listar(nomesku, idsku, con);
        }

        /// <summary>
        /// The produto text is the only filter passed on.
        /// </summary>
        public List<CL_PlugSKU> BuscarProdutosAtivo(string produto, string con)
        {
            return DB_PlugSKU.BuscarProdutosAtivo(produto, con);
        }
    }
}
