/*
 * Business layer for CL_Veiculos, keyed by chassis, that forwards lookups by chassis, plate or
 * search type to DB_Veiculos. gravaVeiculos applies defaults and requires ve_chassi before
 * dispatching by action code. gravaKmVeiculo passes kmf and chassi straight through without that
 * step.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Veiculos
    {
        public List<CL_Veiculos> listar(string con)
        {
            return DB_Veiculos.listar(con);
        }

        public CL_Veiculos buscaVeiculo(string chassi, string con)
        {
            return DB_Veiculos.buscaVeiculo(chassi, con);
        }

        /// <summary>
        /// The codes differ from NG_Dalbetor: 0 inserts, 1 updates and 2 deletes. Any other value
        /// returns the contact message.
        /// </summary>
        public static string gravaVeiculos(CL_Veiculos objVeiculos, int altera, string con)
        {
            objVeiculos = NG_Funcoes.AtribuirValorPadrao(objVeiculos);
            // Only a null ve_chassi is rejected, and the check runs after defaults are applied, so
            // an empty string still reaches the data layer.
            if (objVeiculos.ve_chassi != null)
            {
                if (altera == 0)
                {
                    return DB_Veiculos.cadastraVeiculos(objVeiculos,con);
                }
                else if (altera == 1)
                {
                    return DB_Veiculos.alteraVeiculos(objVeiculos,con);
                }
                else if (altera == 2)
                {
                    return DB_Veiculos.excluiVeiculos(objVeiculos,con);
                }
                return "ENTRAR EM CONTATO COM A DORLANEX";
            }
            return "PREENCHER CÓDIGO";
        }

        /// <summary>
        /// tipopesq is passed on unchanged; how it selects the search is decided in DB_Veiculos.
        /// </summary>
        public List<CL_Veiculos> pesquisaVeiculo(string chassi, string tipopesq, string con)
        {
            return DB_Veiculos.pesquisaVeiculo(chassi, tipopesq, con);
        }

        public CL_Veiculos BuscaVeiculoPlaca(string placa, string con)
        {
            return DB_Veiculos.buscaVeiculoPlaca(placa, con);
        }

        /// <summary>
        /// No object is built and no defaults are applied; kmf and chassi reach the data layer
        /// exactly as given.
        /// </summary>
        public static string gravaKmVeiculo(int kmf, string chassi, string con)
        {
            return DB_Veiculos.gravaKmVeiculo(kmf, chassi, con);
        }
    }
}
