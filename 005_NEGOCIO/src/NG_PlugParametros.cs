/*
 * Business layer for CL_PlugParametros records. Reads forward directly to DB_PlugParametros.
 * gravaPlugParametros first normalizes the object, then sends it to insert, update or delete
 * according to the altera code. Its rejections come back as fixed strings rather than exceptions,
 * so callers handle the status text either way.
 */
using BANCO;
using CLASSE.Plug4Market;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_PlugParametros
    {
        public List<CL_PlugParametros> listar(string nomepesq, string ctipo, string con)
        {
            return DB_PlugParametros.listar(nomepesq, ctipo, con);
        }

        public static int buscaCod(string con)
        {
            return DB_PlugParametros.buscaCod(con);
        }

        /// <summary>
        /// Checks run in this order. pp_id must be positive, or "PREENCHER CÓDIGO" is returned
        /// before altera is read. Then altera 0 inserts, 1 updates and 2 deletes. Any other value
        /// returns a fixed contact message without a database call: pp_id 5 with altera 3 gets that
        /// message.
        /// </summary>
        public static string gravaPlugParametros(CL_PlugParametros objPlugParametros, int altera, string con)
        {
            objPlugParametros = NG_Funcoes.AtribuirValorPadrao(objPlugParametros);

            // pp_id is tested after AtribuirValorPadrao, so the check sees the value that call
            // leaves in the object.
            if (objPlugParametros.pp_id > 0)
            {
                if (altera == 0)
                {
                    return DB_PlugParametros.cadastraPlugParametros(objPlugParametros, con);
                }
                else if (altera == 1)
                {
                    return DB_PlugParametros.alteraPlugParametros(objPlugParametros, con);
                }
                else if (altera == 2)
                {
                    return DB_PlugParametros.excluiPlugParametros(objPlugParametros, con);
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

        public CL_PlugParametros buscaPlugParametros(int Id, string con)
        {
            return DB_PlugParametros.buscaPlugParametros(Id, con);
        }

            /// <summary>
            /// Looks up by IdPlugParametro and TipoPlugParametro together, as strings.
            /// buscaPlugParametros instead uses a single int Id.
            /// </summary>
            public CL_PlugParametros BuscaCadPlugParametros(string IdPlugParametro, string TipoPlugParametro, string con)
        {
            return DB_PlugParametros.BuscaCadPlugParametros(IdPlugParametro, TipoPlugParametro, con);

        }

    }
}
