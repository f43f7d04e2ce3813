/*
 * Wrapper for CL_Servico over BANCO.DB_Servico. Writes are separate static methods rather than one
 * altera switch: cadServico with alterarServico, a second pair cadServicoNovo with
 * alteraServicoNovo, and excluiServico. All writes except excluiServico pass the object through
 * NG_Funcoes.AtribuirValorPadrao first. Reads are instance methods.
 */
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Servico
    {

        /// <summary>
        /// Returns long, while the other code lookups in this layer return int.
        /// </summary>
        public static long buscaCod(string con)
        {
            return BANCO.DB_Servico.buscaCod(con);
        }

        public static string cadServico(CLASSE.CL_Servico objServico,string con)
        {
            objServico = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Servico>(objServico);

            return BANCO.DB_Servico.cadServico(objServico,con);
        }

        public static string alterarServico(CLASSE.CL_Servico objServico,string con)
        {
            objServico = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Servico>(objServico);

            return BANCO.DB_Servico.alterarServico(objServico,con);
        }

        /// <summary>
        /// The object reaches the data layer exactly as received, without passing through
        /// AtribuirValorPadrao.
        /// </summary>
        public static string excluiServico(CLASSE.CL_Servico objServico, string con)
        {
            return BANCO.DB_Servico.excluiServico(objServico, con);
        }

        public CLASSE.CL_Servico buscaServico(int codigo, string con)
        {
            return BANCO.DB_Servico.buscaServico(codigo, con);
        }

        /// <summary>
        /// The parameter order is pesq, con, filtroPesq, with con in the middle. Because all three
        /// are strings, swapping con and filtroPesq still compiles.
        /// </summary>
        public List<CLASSE.CL_Servico> listar(string pesq, string con, string filtroPesq)
        {
            return BANCO.DB_Servico.listar(pesq, con, filtroPesq);
        }

        /// <summary>
        /// All seven filters and con are forwarded in the same order. mec_cod and p_cod are ints
        /// and the rest are strings, so misordered string arguments are not caught by the compiler.
        /// </summary>
        public List<CLASSE.CL_Servico> listarServicos(DateTime dataI, DateTime dataF, int mec_cod,string placa,string particip, string tipo, int p_cod,string con)
        {
            return BANCO.DB_Servico.listarServicos(dataI, dataF, mec_cod,placa,particip,tipo,p_cod, con);
        }

        public static string cadServicoNovo(CLASSE.CL_Servico objServico, string con)
        {
            objServico = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Servico>(objServico);
            return BANCO.DB_Servico.cadServicoNovo(objServico, con);
        }

        public static string alteraServicoNovo(CLASSE.CL_Servico objServico, string con)
        { 
            objServico = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Servico>(objServico);
            return BANCO.DB_Servico.alteraServicoNovo(objServico, con);
        }

        public List<CLASSE.CL_Servico> listarSegmentoVeiculo(DateTime data, string placa, string modelo, string con)
        {
            return BANCO.DB_Servico.listarSegmentoVeiculo(data,placa,modelo,con);
        }


    }
}
