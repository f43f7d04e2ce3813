/*
 * Business layer for Bateria records and their CL_MovCorrida movements, mostly forwarding directly
 * to DB_Bateria. Saving a Bateria fills defaults and chooses insert (altera 0), update (1) or
 * delete (any other value), while gravaMovCorrida writes its object without defaults. There are
 * two code lookups: buscaCod returns a CL_Bateria object, and buscaID returns an int. Listings
 * cover baterias by data, nome and corrida; corridas by data; movements per corrida; filtered
 * movements; and per-piloto counts over a date range.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Bateria
    {
        public CL_Bateria buscaCod(string con)
        {
            return DB_Bateria.buscaCod(con);
        }

        public static string gravaBateria(CL_Bateria objBateria, int altera, string con)
        {
            objBateria = NG_Funcoes.AtribuirValorPadrao<CL_Bateria>(objBateria);

            if (altera == 0)
                return DB_Bateria.cadastraBateria(objBateria, con); // cadastrar
            else if (altera == 1)
                return DB_Bateria.alteraBateria(objBateria, con); // alterar
            else
                return DB_Bateria.excluiBateria(objBateria, con); // excluir
        }

        public static int buscaID(string con)
        {
            return DB_Bateria.buscaID(con);
        }

        public List<CL_Bateria> listar(string data, string nome, int corrida, string con)
        {
            return DB_Bateria.listar(data, nome, corrida, con);
        }

        public List<CL_Bateria> listarCorridas(string data, string con)
        {
            return DB_Bateria.listarCorridas(data, con);
        }

        public List<CL_MovCorrida> listarMovCorridaPiloto(int b_corrida, string con)
        {
            return DB_Bateria.listarMovCorridaPiloto(b_corrida, con);
        }

        public CL_Bateria buscaBateria(int id, string con)
        {
            return DB_Bateria.buscaBateria(id, con);
        }

        public List<CL_MovCorrida> listarMovCorrida(int b_corrida, int kart, string tipo, DateTime dataI, DateTime dataF, string con)
        {
            return DB_Bateria.listarMovCorrida(b_corrida, kart, tipo, dataI, dataF, con);
        }

        public static string excluiMovCorrida(int corrida, string con)
        {
            return DB_Bateria.excluiMovCorrida(corrida, con);
        }

        public List<CL_MovCorrida> listarQtdeVezesPiloto(DateTime dataI, DateTime dataF, int piloto, string con)
        {
            return DB_Bateria.listarQtdeVezesPiloto(dataI, dataF, piloto, con);
        }

        /// <summary>
        /// No AtribuirValorPadrao call happens here, so fields reach the database as the caller
        /// left them.
        /// </summary>
        public static string gravaMovCorrida(CL_MovCorrida objMovCorrida, string con)
        {
            return DB_Bateria.gravaMovCorrida(objMovCorrida, con);
        }
    }
}
