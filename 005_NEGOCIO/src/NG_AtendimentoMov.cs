/*
 * Forwards CL_PetAtendimentoMov items to DB_AtendimentoMov. A save fills defaults only on the
 * movement object; the CL_Est, CL_Animal and CL_Lote objects reach the database layer as received.
 * The other methods delete a movement by mid, or query movements by attendance id and item type,
 * by vacinas due dates within a range, or by animal.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_AtendimentoMov
    {
        public static string GravaProdutoAtendimento(CL_PetAtendimentoMov objPetAtendimentoMov, CL_Est objEst, CL_Animal objAnimal, CL_Lote objLote, string con)
        {
            objPetAtendimentoMov = NG_Funcoes.AtribuirValorPadrao<CL_PetAtendimentoMov>(objPetAtendimentoMov);

            return DB_AtendimentoMov.gravaAtendimento(objPetAtendimentoMov, objEst, objAnimal, objLote, con);
        }

        public List<CL_PetAtendimentoMov> buscaMovAtendimento(int Id, string tipoItem, string con)
        {
            return DB_AtendimentoMov.buscaMovAtendimento(Id, tipoItem, con);
        }

        public static string ExcluiMovimento(int mid, string con)
        {
            return DB_AtendimentoMov.excluiMovimento(mid, con);
        }

        public List<CL_PetAtendimentoMov> buscaVctoVacinas(DateTime datai, DateTime dataf, int codanimal, string con)
        {
            return DB_AtendimentoMov.buscaVctoVacinas(datai, dataf, codanimal, con);
        }

        public List<CL_PetAtendimentoMov> buscaMovAnimal(int codigo, DateTime Datai, string con)
        {
            return DB_AtendimentoMov.buscaMovAnimal(codigo, Datai, con);
        }

        public List<CL_PetAtendimentoMov> buscaMovAtendimentoAnimal(int idAnimal, string tipo, string con)
        {
            return DB_AtendimentoMov.buscaMovAtendimentoAnimal(idAnimal, tipo, con);
        }
    }
}
