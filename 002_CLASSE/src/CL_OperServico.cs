/*
 * Reads one Npgsql row into an id and trimmed text fields, then builds a combined description from
 * three of those fields.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_OperServico
    {
        public int o_id { get; set; }

        public string o_indop { get; set; }

        public string o_tipooper { get; set; }

        public string o_artigo { get; set; }

        public string o_caract { get; set; }

        public string o_forneci { get; set; }

        public string o_indopdescri { get; set; }


        public CL_OperServico()
        {

        }

        public CL_OperServico(NpgsqlDataReader dr)
        {
            o_id = dr["o_id"] is DBNull ? 0 : Convert.ToInt32(dr["o_id"]);
            o_indop = dr["o_indop"].ToString().Trim();
            o_tipooper = dr["o_tipooper"].ToString().Trim();
            o_artigo = dr["o_artigo"].ToString().Trim();
            o_caract = dr["o_caract"].ToString().Trim();
            o_forneci = dr["o_forneci"].ToString().Trim();
            // Joins the already trimmed values with single spaces. For example, o_indop A,
            // o_tipooper B and o_forneci C give A B C, and an empty middle value leaves two spaces
            // side by side.
            o_indopdescri = o_indop + " " + o_tipooper + " " + o_forneci;
        }
    }
}
