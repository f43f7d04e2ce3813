/*
 * Business layer over DB_Moldes: the read methods pass their arguments straight through, while
 * gravaMoldes first runs the mold record through NG_Funcoes.AtribuirValorPadrao and then picks an
 * insert, update, delete or maintenance call by the altera code.
 */
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Moldes
    {
        public List<CL_Moldes> listar(string nome, string con)
        {
            return DB_Moldes.listar(nome, con);
        }

        public static int buscaid(string con)
        {
            return DB_Moldes.buscaid(con);
        }


        /// <summary>
        /// Only a record with a nonzero m_id reaches the database; an m_id of 0 returns a fixed
        /// message, and an altera outside 0 to 3 (for example 4) returns another fixed message with
        /// nothing written.
        /// </summary>
        public static string gravaMoldes(CL_Moldes objMoldes, int altera, string con)
        {
            objMoldes = NG_Funcoes.AtribuirValorPadrao<CL_Moldes>(objMoldes);

            if (objMoldes.m_id != 0)
            {
                if (altera == 0)
                {
                    return DB_Moldes.IncluiMoldes(objMoldes, con);
                }

                else if (altera == 1)
                {
                    return DB_Moldes.alteraMoldes(objMoldes, con);
                }

                else if (altera == 2)
                {
                    return DB_Moldes.excluiMoldes(objMoldes, con);
                }
                else if (altera == 3)
                {
                    return DB_Moldes.manutencaoMoldes(objMoldes, con);
                }
                return "ENTRAR EM CONTATO COM A DORLANEX";
            }
            return "PREENCHER CÓDIGO";
        }

        public CL_Moldes buscaIdMoldes(int id, string con)
        {
            return DB_Moldes.buscaIdMoldes(id, con);
        }

        public CL_Moldes buscaCodMoldes(int cod, string con )
        {
            return DB_Moldes.buscaCodMoldes(cod, con);
        }
    }
}
