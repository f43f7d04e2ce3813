/*
 * Holds one row of a history table with id, dates, user, text fields and a document number. It is
 * built from an NpgsqlDataReader positioned on the row, or left empty.
 */
using System;
using Npgsql;


namespace CLASSE
{
    public class CL_HistUsuario
    {
        public Int32 h_id { get; set; }
        public DateTime h_data { get; set; }
        public string h_arquivo { get; set; }
        public string h_usuario { get; set; }
        public string h_descrica { get; set; }
        public string h_senha { get; set; }
        public string h_funcao { get; set; }
        public string h_justificativa { get; set; }
        public DateTime h_dthora { get; set; }
        public Int32 h_docum { get; set; }

        public CL_HistUsuario()
        {

        }


        public CL_HistUsuario(NpgsqlDataReader dr)
        {
            // A NULL h_id or h_docum becomes 0 instead of throwing.
            this.h_id = dr["h_id"] is DBNull ? 0 : Convert.ToInt32(dr["h_id"]);
            // A NULL date is replaced by the parse of "01/01/0001", January 1 of year 1 in the
            // usual day/month or month/day cultures, the same as DateTime.MinValue.
            this.h_data = dr["h_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["h_data"]);
            // Text columns use ToString().Trim(), so NULL becomes "" and surrounding spaces are
            // removed.
            this.h_arquivo = dr["h_arquivo"].ToString().Trim();
            this.h_usuario = dr["h_usuario"].ToString().Trim();
            this.h_descrica = dr["h_descrica"].ToString().Trim();
            this.h_senha = dr["h_senha"].ToString().Trim();
            this.h_funcao = dr["h_funcao"].ToString().Trim();
            this.h_dthora = dr["h_dthora"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["h_dthora"]);
            this.h_docum  = dr["h_docum"] is DBNull  ? 0 : Convert.ToInt32(dr["h_docum"]);
            this.h_justificativa = dr["h_justificativa"].ToString().Trim();
        }



    }
}
