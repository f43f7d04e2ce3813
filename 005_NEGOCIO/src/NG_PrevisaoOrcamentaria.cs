/*
 * Business layer for CL_PrevisaoOrcamentaria over DB_PrevisaoOrcamentaria. Reads, listings and
 * SomaVendas forward directly with the connection string. gravaPrevisaoOrcamentaria normalizes the
 * record, requires a non-zero p_id, and picks insert, update or delete from altera.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;


namespace NEGOCIO
{
    public class NG_PrevisaoOrcamentaria
    {
        public static int buscaCod(string con)
        {
            return DB_PrevisaoOrcamentaria.buscaCod(con);
        }

        /// <summary>
        /// codigo is a string here, while the record's p_id is compared as a number in
        /// gravaPrevisaoOrcamentaria.
        /// </summary>
        public CL_PrevisaoOrcamentaria buscaPrevisaoOrcamentaria(string codigo, string con)
        {
            return DB_PrevisaoOrcamentaria.buscaPrevisaoOrcamentaria(codigo, con);
        }

        /// <summary>
        /// Filters by mes, ano and dpto. listarPrevisao uses loja in place of mes.
        /// </summary>
        public List<CL_PrevisaoOrcamentaria> listar(int mes, int ano, int dpto, string con)
        {
            return DB_PrevisaoOrcamentaria.listar(mes, ano, dpto, con);
        }

        public static string gravaPrevisaoOrcamentaria (CL_PrevisaoOrcamentaria objPrevisaoOrcamentaria, int altera, string con)
        {
            objPrevisaoOrcamentaria = NG_Funcoes.AtribuirValorPadrao(objPrevisaoOrcamentaria);

            // The test is != 0, not > 0 as in the Plug writers, so a negative p_id is accepted:
            // p_id -1 with altera 0 reaches cadPrevisaoOrcamentaria. Only p_id 0 returns
            // "PREENCHER CÓDIGO".
            if (objPrevisaoOrcamentaria.p_id != 0)
            {
                if (altera == 0)
                {
                    return DB_PrevisaoOrcamentaria.cadPrevisaoOrcamentaria(objPrevisaoOrcamentaria, con);
                    
                }
                else if (altera == 1)
                {
                    return DB_PrevisaoOrcamentaria.alterarPrevisaoOrcamentaria(objPrevisaoOrcamentaria, con); 
                }
                else if (altera == 2)
                {
                    return DB_PrevisaoOrcamentaria.excluirPrevisaoOrcamentaria(objPrevisaoOrcamentaria, con);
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

        /// <summary>
        /// Static and forwarded unchanged. The returned list comes from DB_PrevisaoOrcamentaria.
        /// </summary>
        public static List<CL_PrevisaoOrcamentaria> SomaVendas(List<CL_PrevisaoOrcamentaria> objListPrevisaoOrcamentaria, string con)
        {
            return DB_PrevisaoOrcamentaria.SomaVendas(objListPrevisaoOrcamentaria, con);
        }

        public List<CL_PrevisaoOrcamentaria> listarPrevisao(int loja, int ano, int dpto, string con)
        {
            return DB_PrevisaoOrcamentaria.listarPrevisao(loja, ano, dpto, con);
        }
    }
}
