/*
 * Business layer for CL_VeiculoTransp. It forwards listing, next-code and single-vehicle lookups
 * to DB_VeiculoTransp, and routes saves by an action code after defaults are applied.
 */
using CLASSE;
using BANCO;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_VeiculoTransp
    {

        public List<CL_VeiculoTransp> listar(string con)
        {
            return DB_VeiculoTransp.listar(con);
        }

        /// <summary>
        /// Static, like gravaVeiculo, while listar and buscaVeiculo need an instance.
        /// </summary>
        public static int buscaCod(string con)
        {
            return DB_VeiculoTransp.buscaCod(con);
        }

        public CL_VeiculoTransp buscaVeiculo(int v_codigo, string con)
        {
            return DB_VeiculoTransp.buscaVeiculo(v_codigo, con);
        }

        /// <summary>
        /// 0 registers, 1 updates and 2 deletes; any other value returns "Erro". No field is
        /// checked before the call, unlike NG_Veiculos, which requires ve_chassi.
        /// </summary>
        public static string gravaVeiculo(CL_VeiculoTransp objVeiculo, int altera, string con)
        {
            objVeiculo = NG_Funcoes.AtribuirValorPadrao<CL_VeiculoTransp>(objVeiculo);

            if (altera == 0)
            {
                return DB_VeiculoTransp.cadastraVeiculo(objVeiculo, con);
            }
            else if (altera == 1)
            {
                return DB_VeiculoTransp.alteraVeiculo(objVeiculo, con);
            }
            else if (altera == 2)
            {
                return DB_VeiculoTransp.excluiVeiculo(objVeiculo, con);
            }
            return "Erro";
        }
    }
}
