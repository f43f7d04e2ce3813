using System.Collections.Generic;
using CLASSE;
using BANCO;
using System.Windows.Forms;

namespace NEGOCIO
{
    /// <summary>
    /// Forwards participant-type operations to the data layer and fills defaults on insert and
    /// update.
    /// </summary>
    public class NG_ParticipTipo
    {
        /// <summary>
        /// Lista os tipos de participantes
        /// </summary>
        /// <param name="con"></param>
        /// <returns>List com os participantes</returns>
        public List<CL_ParticipTipo> listar(string con)
        {
            return DB_ParticipTipo.listar(con);
        }

        /// <summary>
        /// Busca o tipo do participante
        /// </summary>
        /// <param name="tcod"></param>
        /// <param name="conexao"></param>
        /// <returns>CLass do CL_ParticipTipo</returns>
        public CL_ParticipTipo buscaParticipTipo(string tcod, string conexao)
        {
            return DB_ParticipTipo.buscaParticipTipo(tcod, conexao);
        }

        /// <summary>
        /// Cadastra o tipo de participante
        /// </summary>
        /// <param name="objParticipTipo"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string cadParticipTipo(CL_ParticipTipo objParticipTipo, string con)
        {
            // Defaults are filled before the insert so unset fields are not written as empty.
            objParticipTipo = NG_Funcoes.AtribuirValorPadrao<CL_ParticipTipo>(objParticipTipo);
            return DB_ParticipTipo.cadParticipTipo(objParticipTipo, con);
        }

        /// <summary>
        /// Altera o tipo de participante
        /// </summary>
        /// <param name="objParticipTipo"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string alteraParticipTipo(CL_ParticipTipo objParticipTipo, string con)
        {
            // The same defaulting is applied before an update.
            objParticipTipo = NG_Funcoes.AtribuirValorPadrao<CL_ParticipTipo>(objParticipTipo);
            return DB_ParticipTipo.alteraParticipTipo(objParticipTipo, con);
        }

        /// <summary>
        /// Exclui o tipo de participante
        /// </summary>
        /// <param name="objParticipTipo"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string excluiParticipTipo(CL_ParticipTipo objParticipTipo, string con)
        {
            return DB_ParticipTipo.excluiParticipTipo(objParticipTipo, con);
        }

    }
}
