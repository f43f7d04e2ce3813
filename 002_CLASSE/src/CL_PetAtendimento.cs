/*
 * Maps one reader row of a record tied to a pet by a_idpet into a plain object. Null numbers
 * become 0, null dates become the minimum date, and null text becomes an empty trimmed string.
 * Only the reader constructor fills fields, and it fills only part of them. Names such as
 * a_nomepet, a_tutor and a_nomevend, plus a_faturar, a_vcto and the movimento list, stay at their
 * defaults unless other code assigns them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_PetAtendimento
    {
        public int a_id { get; set; }
        public int a_idpet { get; set; }
        public DateTime a_data { get; set; }
        public int a_vendedor { get; set; }
        public DateTime a_reconsulta { get; set; }
        public DateTime a_encerra { get; set; }
        public string a_tipo { get; set; }
        public string a_nomepet { get; set; }
        public bool a_faturar { get; set; }
        public string a_tutor { get; set; }
		public string a_pettutor { get; set; }
		public string a_tiponome { get; set; }
		public string a_finalizado { get; set; }
		public string a_nomevend { get; set; }
		public string a_titulo { get; set; }
		public string a_tipoatend { get; set; }
        public DateTime a_vcto { get; set; }

        /// <summary>
        /// The reader constructor does not fill this list, so it stays null until something assigns
        /// it.
        /// </summary>
        public List<CL_PetAtendimentoMov> movimento { get; set; }

        public CL_PetAtendimento()
        {
        }

        public CL_PetAtendimento(Npgsql.NpgsqlDataReader dr)
        {
            this.a_id = dr["a_id"] is DBNull ? 0 : Convert.ToInt32(dr["a_id"]);
            this.a_idpet = dr["a_idpet"] is DBNull ? 0 : Convert.ToInt32(dr["a_idpet"]);
            // "01/01/0001" parses to 1 January of year 1, the same value as DateTime.MinValue. It
            // marks a missing date in a_data, a_reconsulta and a_encerra alike.
            this.a_data = dr["a_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_data"]);
            this.a_vendedor = dr["a_vendedor"] is DBNull ? 0 : Convert.ToInt32(dr["a_vendedor"]);
            this.a_reconsulta = dr["a_reconsulta"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_reconsulta"]);
            this.a_encerra = dr["a_encerra"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_encerra"]);
            // DBNull.ToString() returns an empty string, so a null text column ends up as ""
            // rather than null.
            this.a_tipo = dr["a_tipo"].ToString().Trim();
			this.a_finalizado = dr["a_finalizado"].ToString().Trim();
			this.a_titulo = dr["a_titulo"].ToString().Trim();
			this.a_tipoatend = dr["a_tipoatend"].ToString().Trim();
			// A null or blank title falls back to the label "ATENDIMENTO". For example, a stored "
			// " trims to "" and is replaced.
			if (this.a_titulo == "")
				this.a_titulo = "ATENDIMENTO";
		}
    }


}
