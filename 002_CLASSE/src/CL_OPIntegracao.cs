/*
 * Plain data holder with no database code. It holds a date, a numeric code, an item code and name,
 * and a list of IndFProduto entries; each entry has an id, an item code and name, a unit and two
 * doubles.
 */
using System;
using System.Collections.Generic;

namespace CLASSE
{
    public class CL_OPIntegracao
    {
        public DateTime fb_datafab { get; set; }

        public int fb_cod { get; set; }

        public string est_cod { get; set; }

        public string est_nome { get; set; }

        #region Obj

        /// <summary>
        /// Null until a caller assigns it, because the constructor does not create the list.
        /// </summary>
        public List<IndFProduto> materiaPrima { get; set; }
        #endregion Obj

        public CL_OPIntegracao()
        {
        }

        public class IndFProduto
        {
            #region Propriedade

            public int f_id { get; set; }

            public string est_cod { get; set; }

            public string est_nome { get; set; }

            public string f_unid { get; set; }

            public double f_quantidade { get; set; }

            public double f_percqueb { get; set; }

            #endregion Propriedade

            public IndFProduto()
            {
            }
        }
    }
}
