/*
 * Plain data holder with no database code. The outer object holds two strings and a list of
 * Nomenclatura entries, and each entry holds a code, a description, a start date and details of an
 * act. Nothing here fills the list, so Nomenclaturas is null until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace CLASSE
{
    public class CL_NCMUnimake
    {
        #region Propriedades
        public string Data_Ultima_Atualizacao_NCM { get; set; }

        public string Ato { get; set; }

        public List<Nomenclatura> Nomenclaturas { get; set; }
        #endregion

        #region Construtores
        public CL_NCMUnimake()
        {

        }
        #endregion

        public class Nomenclatura
        {
            #region Propriedades

            public string Codigo { get; set; }

            public string Descricao { get; set; }

            public DateTime Data_Inicio { get; set; }

            public string Data_Fim { get; set; }

            /// <summary>
            /// Data_Fim and DataFim are separate properties, and nothing here links them, so
            /// setting one does not change the other.
            /// </summary>
            public DateTime DataFim { get; set; }

            public string Tipo_Ato { get; set; }

            public string Numero_Ato { get; set; }

            public string Ano_Ato { get; set; }

            #endregion

            #region Construtores
            public Nomenclatura()
            {

            }
            #endregion
            
        }

    }

}
