/*
 * Holds one CL_Receituario record as flat properties, filled column by column from the current row
 * of an Npgsql reader or left at defaults by the empty constructor. The reader constructor
 * converts each column by its property type: integers and doubles become 0 when NULL, text becomes
 * a trimmed string that is empty when NULL, and the date falls back to the first day of year 1.
 * Nothing is validated or cross-checked, so a stored zero and a NULL read the same afterwards.
 */
using Npgsql;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_Receituario
    {
        public int r_id { get; set; }
        public int r_numero { get; set; }
        public int r_ordprod { get; set; }
        public string r_serie { get; set; }
        public int r_art { get; set; }
        /// <summary>
        /// Compare with DateTime.MinValue to spot a row whose r_data was NULL.
        /// </summary>
        public DateTime r_data { get; set; }
        public long r_nota { get; set; }
        public string r_sernf { get; set; }
        public int r_particip { get; set; }
        public string r_nome { get; set; }
        public string r_proprie { get; set; }
        public string r_local { get; set; }
        public string r_cida { get; set; }
        public string r_cultura { get; set; }
        public string r_area { get; set; }
        public string r_diag1 { get; set; }
        public string r_diag2 { get; set; }
        public string r_estcod { get; set; }
        public int r_ngrupo { get; set; }
        public int r_nsgrup { get; set; }
        public string r_tpprod { get; set; }
        public string r_produt { get; set; }
        public double r_qtdade { get; set; }
        public string r_unid { get; set; }
        public string r_dosag { get; set; }
        public string r_caren { get; set; }
        public string r_epoca1 { get; set; }
        public string r_epoca2 { get; set; }
        public string r_equip { get; set; }
        public string r_fito { get; set; }
        public string r_toxi { get; set; }
        public string r_obs1 { get; set; }
        public string r_obs2 { get; set; }
        public string r_obs3 { get; set; }
        public string r_obs4 { get; set; }
        public string r_obs5 { get; set; }
        public string r_obs6 { get; set; }
        public string r_orien1 { get; set; }
        public string r_orien2 { get; set; }
        public string r_tecnico { get; set; }
        public string r_regcrea { get; set; }
        public string r_cic { get; set; }
        public string r_endtec { get; set; }
        public string r_estnome { get; set; }
        public string r_cnpj { get; set; }
        public string r_iest { get; set; }
        public int r_codend { get; set; }
        public int r_codcultu { get; set; }
        public string r_mapa { get; set; }
        public int r_coddiag { get; set; }
        public int r_unddose { get; set; }
        public double r_areatrat { get; set; }
        public int r_undarea { get; set; }
        public int r_undadq { get; set; }
        public int r_multipli { get; set; }
        public int r_undmult { get; set; }
        public double r_qtddose { get; set; }
        public string r_desdiag { get; set; }
        public string r_desdosagem { get; set; }

        /// <summary>
        /// Reads the reader's current row, so the caller must have called Read() first and the
        /// query must return every column named here; an unknown column name makes the indexer
        /// throw and no object is made. Each non-NULL column is looked up twice, once for the
        /// DBNull test and once for the conversion.
        /// </summary>
        public CL_Receituario(NpgsqlDataReader dr)
        {
            // If an integer column holds a fractional value, Convert.ToInt32 rounds to the nearest
            // integer with ties to even, so 2.5 gives 2 and 3.5 gives 4.
            r_id = dr["r_id"] is DBNull ? 0 : Convert.ToInt32(dr["r_id"]);
            r_numero = dr["r_numero"] is DBNull ? 0 : Convert.ToInt32(dr["r_numero"]);
            r_ordprod = dr["r_ordprod"] is DBNull ? 0 : Convert.ToInt32(dr["r_ordprod"]);
            // Text columns need no NULL test because DBNull.Value.ToString() is empty; Trim then
            // strips padding, so "ABC   " becomes "ABC".
            r_serie = dr["r_serie"].ToString().Trim();
            r_art = dr["r_art"] is DBNull ? 0 : Convert.ToInt32(dr["r_art"]);
            // The literal reads as 1 January of year 1 whether it is parsed day-first or
            // month-first, so it equals DateTime.MinValue; the parse still uses the current
            // culture.
            r_data = dr["r_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["r_data"]);
            r_nota = dr["r_nota"] is DBNull ? 0 : Convert.ToInt32(dr["r_nota"]);
            r_sernf = dr["r_sernf"].ToString().Trim();
            r_particip = dr["r_particip"] is DBNull ? 0 : Convert.ToInt32(dr["r_particip"]);
            r_nome = dr["r_nome"].ToString().Trim();
            r_proprie = dr["r_proprie"].ToString().Trim();
            r_local = dr["r_local"].ToString().Trim();
            r_cida = dr["r_cida"].ToString().Trim();
            r_cultura = dr["r_cultura"].ToString().Trim();
            r_area = dr["r_area"].ToString().Trim();
            r_diag1 = dr["r_diag1"].ToString().Trim();
            r_diag2 = dr["r_diag2"].ToString().Trim();
            r_estcod = dr["r_estcod"].ToString().Trim();
            r_ngrupo = dr["r_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["r_ngrupo"]);
            r_nsgrup = dr["r_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["r_nsgrup"]);
            r_tpprod = dr["r_tpprod"].ToString().Trim();
            r_produt = dr["r_produt"].ToString().Trim();
            r_qtdade = dr["r_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["r_qtdade"]);
            r_unid = dr["r_unid"].ToString().Trim();
            r_dosag = dr["r_dosag"].ToString().Trim();
            r_caren = dr["r_caren"].ToString().Trim();
            r_epoca1 = dr["r_epoca1"].ToString().Trim();
            r_epoca2 = dr["r_epoca2"].ToString().Trim();
            r_equip = dr["r_equip"].ToString().Trim();
            r_fito = dr["r_fito"].ToString().Trim();
            r_toxi = dr["r_toxi"].ToString().Trim();
            r_obs1 = dr["r_obs1"].ToString().Trim();
            r_obs2 = dr["r_obs2"].ToString().Trim();
            r_obs3 = dr["r_obs3"].ToString().Trim();
            r_obs4 = dr["r_obs4"].ToString().Trim();
            r_obs5 = dr["r_obs5"].ToString().Trim();
            r_obs6 = dr["r_obs6"].ToString().Trim();
            r_orien1 = dr["r_orien1"].ToString().Trim();
            r_orien2 = dr["r_orien2"].ToString().Trim();
            r_tecnico = dr["r_tecnico"].ToString().Trim();
            r_regcrea = dr["r_regcrea"].ToString().Trim();
            r_cic = dr["r_cic"].ToString().Trim();
            r_endtec = dr["r_endtec"].ToString().Trim();
            r_estnome = dr["r_estnome"].ToString().Trim();
            r_cnpj = dr["r_cnpj"].ToString().Trim();
            r_iest = dr["r_iest"].ToString().Trim();
            // These code columns and the ones that follow through r_undmult use the same NULL-to-0
            // rule; nothing here looks them up elsewhere.
            r_codend = dr["r_codend"] is DBNull ? 0 : Convert.ToInt32(dr["r_codend"]);
            r_codcultu = dr["r_codcultu"] is DBNull ? 0 : Convert.ToInt32(dr["r_codcultu"]);
            r_mapa = dr["r_mapa"].ToString().Trim();
            r_coddiag = dr["r_coddiag"] is DBNull ? 0 : Convert.ToInt32(dr["r_coddiag"]);
            r_unddose = dr["r_unddose"] is DBNull ? 0 : Convert.ToInt32(dr["r_unddose"]);
            r_areatrat = dr["r_areatrat"] is DBNull ? 0 : Convert.ToDouble(dr["r_areatrat"]);
            r_undarea = dr["r_undarea"] is DBNull ? 0 : Convert.ToInt32(dr["r_undarea"]);
            r_undadq = dr["r_undadq"] is DBNull ? 0 : Convert.ToInt32(dr["r_undadq"]);
            r_multipli = dr["r_multipli"] is DBNull ? 0 : Convert.ToInt32(dr["r_multipli"]);
            r_undmult = dr["r_undmult"] is DBNull ? 0 : Convert.ToInt32(dr["r_undmult"]);
            r_qtddose = dr["r_qtddose"] is DBNull ? 0 : Convert.ToDouble(dr["r_qtddose"]);
        }

        /// <summary>
        /// Leaves every string property null rather than empty, r_data at DateTime.MinValue and
        /// numbers at 0, so its text fields differ from a reader-built object whose text columns
        /// were NULL.
        /// </summary>
        public CL_Receituario()
        {

        }
    }
}
