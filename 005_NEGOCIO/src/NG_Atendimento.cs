/*
 * Business layer for CL_PetAtendimento records: next code, a save with defaults filled, fetch by
 * lcto, finishing an attendance by id, and two listings. The static methods call DB_Atendimento
 * statically, while the two listings create a new DB_Atendimento instance on each call.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Atendimento
    {
        public static int buscaCodigo(string con)
        {
            return DB_Atendimento.buscaCodigo(con);
        }

        public static string gravaAtendimento(CL_PetAtendimento objPetAtendimento, string con)
        {
            objPetAtendimento = NG_Funcoes.AtribuirValorPadrao<CL_PetAtendimento>(objPetAtendimento);

            // There is no altera switch here: every call goes to the same database save.
            return DB_Atendimento.gravaAtendimento(objPetAtendimento, con);
        }
        public CL_PetAtendimento buscaAtendimento(int lcto, string con)
        {
            return DB_Atendimento.buscaAtendimento(lcto, con);
        }

        public static string FinalizaAtendimento(int aid, string con)
        {
            return DB_Atendimento.FinalizaAtendimento(aid, con);
        }

        public List<CL_PetAtendimento> listar(DateTime dataI, DateTime dataF, int p_codcli, string tipo, string ordem, string con)
        {
            return new DB_Atendimento().listar(dataI, dataF, p_codcli, tipo, ordem, con);
        }

        public List<CL_PetAtendimento> listarAtendimentos(int codigoPet, string ctipo, string con)
        {
            return new DB_Atendimento().listarAtendimentos(codigoPet, ctipo, con);
        }
    }
}
