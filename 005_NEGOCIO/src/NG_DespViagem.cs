/*
 * Travel-expense header records. Lookups cover a trip, an entry number, and a salesperson within a
 * date range, plus a paged list and its total count. Saves fill defaults, require a nonzero
 * d_viagem and are routed by altera.
 */
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_DespViagem
    {
        public static int buscaLcto(string con)
        {
            return BANCO.DB_DespViagem.buscaLcto(con);
        }

        public CL_DespViagem buscaViagem(int viagem, string con)
        {
            return BANCO.DB_DespViagem.buscaViagem(viagem, con);
        }

        public static string gravaDespViagem(CL_DespViagem objDespViagem, int altera, string con)
        {
            objDespViagem = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_DespViagem>(objDespViagem);
            if (objDespViagem.d_viagem != 0)
            {
                // 0 inserts, 1 updates, 2 deletes and 3 finalizes the trip; other values return a
                // fixed contact message.
                switch (altera)
                {
                    case 0:
                        return BANCO.DB_DespViagem.cadastraDespViagem(objDespViagem, con);

                    case 1:
                        return BANCO.DB_DespViagem.AlteraDespViagem(objDespViagem, con);

                    case 2:
                        return BANCO.DB_DespViagem.ExcluiDespViagem(objDespViagem, con);

                    case 3:
                        return BANCO.DB_DespViagem.FinalizaDespViagem(objDespViagem, con);

                    default:
                        return "ENTRAR EM CONTATO COM A SOFTEXEMPLO";
                }
            }
            else
            {
                return "PREENCHER CÓDIGO";
            }
        }

        /// <summary>
        /// Row, page size, sort column index and name, sort order and search text describe the
        /// requested grid page. They go unchanged to the data layer, together with the salesperson,
        /// modelo and date filters.
        /// </summary>
        public List<CL_DespViagem> listarServerSide(string con, int row, int rowerperpage, int columnIndex, string columnName, string columnSortOrder, string searchValue, int d_vend, string modelo, DateTime datai, DateTime dataf)
        {
            return BANCO.DB_DespViagem.listarServerSide(con, row, rowerperpage, columnIndex, columnName, columnSortOrder, searchValue, d_vend, modelo, datai, dataf);
        }

        public CL_DespViagem buscaLctoDespViagem(int lcto, string con)
        {
            return BANCO.DB_DespViagem.buscaLctoDespViagem(lcto, con);
        }

        public List<CL_DespViagem> buscaViagem_vendedor(int vendedor, DateTime datai, DateTime dataf, string con)
        {
            return BANCO.DB_DespViagem.buscaViagem_vendedor(vendedor, datai, dataf, con);
        }

        /// <summary>
        /// Count for the same modelo and search text, used alongside the paged list.
        /// </summary>
        public static long contaTotalViagensCadastrado(string con, string modelo, string searchValue)
        {
            return BANCO.DB_DespViagem.contaTotalViagensCadastrado(con, modelo, searchValue);
        }
    }
}
