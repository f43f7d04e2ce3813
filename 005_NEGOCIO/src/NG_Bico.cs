/*
 * Routes Bico operations to DB_Bico: fetch by number and date, listings, a date-existence check,
 * and a save that selects insert (altera 0), update (1) or delete (anything else). atualizarBicos
 * fills defaults in every CL_Movest of a list in place, then hands the whole list to DB_Bico.
 */
using System;
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Bico
    {
        public CL_Bico buscaBico(int nBico, DateTime data, string con)
        {
            return DB_Bico.buscaBico(nBico, data, con);
        }

        public List<CL_Bico> listar(int bico, string con)
        {
            return DB_Bico.listar(bico, con);
        }

        public static string gravaBico(CL_Bico objBico, int altera, string con)
        {
            objBico = NG_Funcoes.AtribuirValorPadrao<CL_Bico>(objBico);

            if (altera == 0)
                return DB_Bico.cadastraBico(objBico, con); // cadastrar
            else if (altera == 1)
                return DB_Bico.alteraBico(objBico, con); // alterar
            else
                return DB_Bico.excluiBico(objBico, con); // excluir
        }

        public List<CL_Bico> listarTodosBicos(string con)
        {
            return DB_Bico.listarTodosBicos(con);
        }

        public static bool existeData(DateTime data, int bico, string con)
        {
            return DB_Bico.existeData(data, bico, con);
        }

        public List<CL_Bico> listarBicosCombData(string est_cod, DateTime data, string con)
        {
            return DB_Bico.listarbicosCombData(est_cod, data, con);
        }

        public static string atualizarBicos(List<CL_Movest> objListMovest, string con)
        {
            // A null list skips the loop and is still passed on to DB_Bico.atualizarBicos. An
            // empty list also reaches it, after zero iterations.
            if (objListMovest != null)
            {
                for (int q = 0; q < objListMovest.Count; q++)
                {
                    // Each slot is reassigned with the returned object, so afterwards the caller's
                    // own list holds the defaulted entries.
                    objListMovest[q] = NG_Funcoes.AtribuirValorPadrao<CL_Movest>(objListMovest[q]);
                }
            }
            return DB_Bico.atualizarBicos(objListMovest, con);
        }
    }
}
