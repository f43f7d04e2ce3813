/*
 * Holds one vehicle record with up to three groups of plate, state, weight and capacity fields
 * (suffixes 1, 2 and 3), and can fill it from the current row of an Npgsql reader. The reader
 * constructor maps each column by name. SQL NULL becomes 0 for numbers, and "" for strings because
 * DBNull prints as empty text. It then builds the owner object from the same row and copies the
 * owner's name. The caller must have called Read() first, and the query must return every named
 * column plus those CL_Particip reads.
 */
using System;
using Npgsql;
using System.ComponentModel.DataAnnotations;

namespace CLASSE
{
    public class CL_VeiculoTransp
    {
        public int v_codigo { get; set; }
        public int v_prop { get; set; }
        public string v_tipoprop { get; set; }
        public string v_modelo { get; set; }
        public string v_rodado { get; set; }
        public string v_carrocer { get; set; }
        public string v_rntrc { get; set; }
        public string v_taf { get; set; }
        public string v_placa1 { get; set; }
        public string v_uf1 { get; set; }
        public double v_tara1 { get; set; }
        public double v_capkg1 { get; set; }
        public string v_capm31 { get; set; }
        public string v_renavam1 { get; set; }
        public string v_placa2 { get; set; }
        public string v_uf2 { get; set; }
        public double v_tara2 { get; set; }
        public double v_capkg2 { get; set; }
        public string v_capm32 { get; set; }
        public string v_renavam2 { get; set; }
        public string v_placa3 { get; set; }
        public string v_uf3 { get; set; }
        public double v_tara3 { get; set; }
        public double v_capkg3 { get; set; }
        public string v_capm33 { get; set; }
        public string v_renavam3 { get; set; }

        public CL_Particip proprietario { get; set; }
        public string v_propnome { get; set; }
        public string v_ativo { get; set; }

        /// <summary>
        /// Leaves proprietario and every string null, unlike the reader constructor, which gives ""
        /// for empty columns.
        /// </summary>
        public CL_VeiculoTransp()
        {

        }

        public CL_VeiculoTransp(NpgsqlDataReader dr)
        {
            // NULL becomes 0. A non-null value goes through Convert.ToInt32, so a value that
            // cannot convert throws.
            v_codigo = dr["v_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["v_codigo"]);
            v_prop = dr["v_prop"] is DBNull ? 0 : Convert.ToInt32(dr["v_prop"]);
            // DBNull.ToString() returns an empty string, so a NULL column yields "" rather than
            // null, and Trim strips any padding around stored text.
            v_tipoprop = dr["v_tipoprop"].ToString().Trim();
            v_modelo = dr["v_modelo"].ToString().Trim();
            v_rodado = dr["v_rodado"].ToString().Trim();
            v_carrocer = dr["v_carrocer"].ToString().Trim();
            v_rntrc = dr["v_rntrc"].ToString().Trim();
            v_taf = dr["v_taf"].ToString().Trim();
            v_placa1 = dr["v_placa1"].ToString().Trim();
            v_uf1 = dr["v_uf1"].ToString().Trim();
            // NULL becomes 0.00. Other numeric column values are converted to double.
            v_tara1 = dr["v_tara1"] is DBNull ? 0.00 : Convert.ToDouble(dr["v_tara1"]);
            v_capkg1 = dr["v_capkg1"] is DBNull ? 0.00 : Convert.ToDouble(dr["v_capkg1"]);
            v_capm31 = dr["v_capm31"].ToString().Trim();
            v_renavam1 = dr["v_renavam1"].ToString().Trim();
            v_placa2 = dr["v_placa2"].ToString().Trim();
            v_uf2 = dr["v_uf2"].ToString().Trim();
            v_tara2 = dr["v_tara2"] is DBNull ? 0.00 : Convert.ToDouble(dr["v_tara2"]);
            v_capkg2 = dr["v_capkg2"] is DBNull ? 0.00 : Convert.ToDouble(dr["v_capkg2"]);
            v_capm32 = dr["v_capm32"].ToString().Trim();
            v_renavam2 = dr["v_renavam2"].ToString().Trim();
            v_placa3 = dr["v_placa3"].ToString().Trim();
            v_uf3 = dr["v_uf3"].ToString().Trim();
            v_tara3 = dr["v_tara3"] is DBNull ? 0.00 : Convert.ToDouble(dr["v_tara3"]);
            v_capkg3 = dr["v_capkg3"] is DBNull ? 0.00 : Convert.ToDouble(dr["v_capkg3"]);
            v_capm33 = dr["v_capm33"].ToString().Trim();
            v_renavam3 = dr["v_renavam3"].ToString().Trim();
            v_ativo = dr["v_ativo"].ToString().Trim();
            // Gets the same reader, so the owner is filled from this row's columns. The query has
            // to join the owner's data in.
            proprietario = new CL_Particip(dr);
            // Runs after the owner exists. The string is copied once, so later changes to
            // proprietario.p_nome do not update v_propnome.
            v_propnome = proprietario.p_nome;
        }

    }
}
