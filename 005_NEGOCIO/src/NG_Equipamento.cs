/*
 * Business layer for equipment: next code, lookup by code, lookup by serial number and filtered
 * listing pass straight to DB_Equipamento, and gravaEquip routes insert, update or delete.
 */
using BANCO;
using CLASSE;
using NEGOCIO;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Equipamento
    {
        public static int buscaCod(string con)
        {
            return DB_Equipamento.buscaCod(con);
        }

        public CL_Equipamento buscaEquip(int e_cod, string con)
        {
            return DB_Equipamento.buscaEquip(e_cod, con);
        }

        public List<CL_Equipamento> listar(CL_ComlModelo objComlModelo, string tipo, string pesquisa, string con)
        {
            return DB_Equipamento.listar(objComlModelo, tipo, pesquisa,con);
        }

        /// <summary>
        /// altera chooses the operation: 0 inserts, 1 updates, 2 deletes; any other value returns a
        /// fixed contact message without touching the database. Defaults are filled before each
        /// branch.
        /// </summary>
        public static string gravaEquip(CL_Equipamento objEquipamento, int altera,string con)
        {
            objEquipamento = NG_Funcoes.AtribuirValorPadrao(objEquipamento);
            if (altera == 0)
            {
                return DB_Equipamento.cadEquip(objEquipamento,con);
            }
            else if (altera == 1)
            {
                return DB_Equipamento.alteraEquip(objEquipamento,con);
            }
            else if (altera == 2)
            {
                return DB_Equipamento.excluiEquip(objEquipamento,con);
            }

            return "Entrar em contato com a SOFTVALE";
        }

        /// <summary>
        /// Looks equipment up by its serial number string, as opposed to buscaEquip, which uses the
        /// numeric code.
        /// </summary>
        public CL_Equipamento buscaEquipamento(string nserie, string con)
        {
            return DB_Equipamento.buscaEquipamento(nserie, con);
        }
    }
}
