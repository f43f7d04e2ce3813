/*
 * Routes Animal record operations to DB_Animal: fetch by a_codigo, next code, and two listings.
 * One listing filters by nome, proprietario, endereco, raca and particip; the other filters by
 * date range and animal code. A save fills defaults, then altera 0 inserts, 1 updates and any
 * other value deletes.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Animal
    {
        public CL_Animal buscaAnimal(int a_codigo, string con)
        {
            return DB_Animal.buscaAnimal(a_codigo, con);
        }

        public static int buscaCod(string con)
        {
            return DB_Animal.buscaCod(con);
        }

        public static string gravaAnimal(CL_Animal objAnimal, int altera, string con)
        {
            objAnimal = NG_Funcoes.AtribuirValorPadrao<CL_Animal>(objAnimal);

            if (altera == 0)
                return DB_Animal.gravarAnimal(objAnimal, con);
            else if (altera == 1)
                return DB_Animal.alterarAnimal(objAnimal, con);
            else
                return DB_Animal.excluirAnimal(objAnimal, con);
        }

        public List<CL_Animal> listar(string nome, string proprietario, string endereco, string raca, int particip, string con)
        {
            return DB_Animal.listar(nome, proprietario, endereco, raca, particip,con);
        }

        public List<CL_Animal> listarAnimais(DateTime dataI, DateTime dataF, int codAnimal, string con)
        {
            return DB_Animal.listarAnimais(dataI, dataF, codAnimal, con);
        }
    }
}
