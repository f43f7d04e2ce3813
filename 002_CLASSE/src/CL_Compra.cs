/*
 * Holds one purchase row as plain settable properties and can fill them from an Npgsql data
 * reader. The reader constructor maps each column by name, turns DBNull into 0, an empty string or
 * the year-1 date, and trims text values. It then builds a CL_Particip from the same reader and
 * copies that object's fields into the c_cl* properties, so the query behind the reader must
 * return both the purchase columns and the participant columns in one row. The parameterless
 * constructor leaves every property at its default for callers that set values themselves.
 */
using Npgsql;
using System;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Windows.Forms;

namespace CLASSE
{
    public class CL_Compra
    {
        #region PROPRIEDADES
        public int c_cod { get; set; }
        public int c_id { get; set; }
        public int c_codcli { get; set; }
        public DateTime c_data { get; set; }
        public string est_cod { get; set; }
        public string est_nome { get; set; }
        public string est_nome2 { get; set; }
        public string est_nome3 { get; set; }
        public string est_tpprod { get; set; }
        public int est_ngrupo { get; set; }
        public int est_nsgrup { get; set; }
        public double c_qtdade { get; set; }

        public double c_preco { get; set; }

        public double c_qtrec { get; set; }
        public string c_dtrec { get; set; }
        public int c_nota { get; set; }
        public string c_serie { get; set; }


        public int c_fornec { get; set; }

        public double c_qtpend { get; set; }

        /// <summary>
        /// Sets 1 to 5 of c_pz, c_dt and c_vlr are declared here, and sets 6 to 8 further down. The
        /// reader constructor fills all eight sets with the same null rules: 0 for c_pz and c_vlr,
        /// and the year-1 date for c_dt.
        /// </summary>
        public int c_pz1 { get; set; }
        public DateTime c_dt1 { get; set; }
        public double c_vlr1 { get; set; }
        public int c_pz2 { get; set; }
        public DateTime c_dt2 { get; set; }
        public double c_vlr2 { get; set; }
        public int c_pz3 { get; set; }
        public DateTime c_dt3 { get; set; }
        public double c_vlr3 { get; set; }
        public int c_pz4 { get; set; }
        public DateTime c_dt4 { get; set; }
        public double c_vlr4 { get; set; }
        public int c_pz5 { get; set; }
        public DateTime c_dt5 { get; set; }
        public double c_vlr5 { get; set; }

        public DateTime c_pentrega { get; set; }

        public string c_obs1 { get; set; }

        public string c_obs2 { get; set; }

        public string c_obs3 { get; set; }

        public string c_obs4 { get; set; }

        public string c_obs5 { get; set; }

        public string c_obs6 { get; set; }

        public string c_obs7 { get; set; }

        public string c_obs8 { get; set; }

        public string c_obs9 { get; set; }

        public string c_obs10 { get; set; }

        public string c_tporde { get; set; }

        public string c_codrev { get; set; }

        public string c_tppedi { get; set; }

        public string c_refer { get; set; }

        public string c_mtorde { get; set; }

        public string c_chassi { get; set; }

        public string c_dalbetor { get; set; }

        public DateTime c_movdig { get; set; }

        public string c_filial { get; set; }

        public string c_horaent { get; set; }

        public double c_vlrtot { get; set; }
        public int c_vend { get; set; }
        public int c_cliente { get; set; }
        public string c_cnpj { get; set; }
        public int c_codend { get; set; }
        public string c_iest { get; set; }

        /// <summary>
        /// Built by the reader constructor from the same row. It stays null when the parameterless
        /// constructor is used.
        /// </summary>
        public CL_Particip particip { get; set; }
        #endregion


        /// <summary>
        /// Copies of participant fields made once in the reader constructor. Changing particip
        /// afterwards does not update them.
        /// </summary>
        public string c_clnome { get; set; }
        public string c_clende { get; set; }
        public string c_clnr { get; set; }
        public string c_clcida { get; set; }
        public string c_cluf { get; set; }
        public string c_clcep { get; set; }
        public string c_clfone { get; set; }
        public string c_clcelul { get; set; }
        public string c_cliest { get; set; }
        public double c_ipi { get; set; }
        public double c_vlripi { get; set; }
        public string est_unid { get; set; }
        public double c_frete { get; set; }
        public string c_tpfrete { get; set; }
        public int c_codtrans { get; set; }
        /// <summary>
        /// Filled from the column c_transporta, not from a column with this property's name.
        /// </summary>
        public string c_nometrans { get; set; }
        public DateTime c_dt6 { get; set; }

        public DateTime c_dt7 { get; set; }

        public DateTime c_dt8 { get; set; }
        public int c_pz6 { get; set; }
        public int c_pz7 { get; set; }
        public int c_pz8 { get; set; }
        public double c_vlr6 { get; set; }
        public double c_vlr7 { get; set; }
        public double c_vlr8 { get; set; }
        /// <summary>
        /// Kept as raw trimmed text, unlike c_dtrec, which has its midnight time stripped.
        /// </summary>
        public string c_dtitem { get; set; }

        #region CONSTRUTORES
        /// <summary>
        /// Leaves ints and doubles at 0, strings and particip at null, and DateTime properties at
        /// DateTime.MinValue.
        /// </summary>
        public CL_Compra()
        {
        }

        /// <summary>
        /// Expects the reader to be positioned on a row, after Read returned true. Every column
        /// named here and in CL_Particip must be present in the result set, or the lookup by name
        /// throws.
        /// </summary>
        public CL_Compra(NpgsqlDataReader dr)
        {
            // Numeric pattern used throughout: DBNull becomes 0, and anything else goes through
            // Convert. A value that cannot be converted, or one out of Int32 range, throws and
            // stops the whole construction.
            c_id = dr["c_id"] is DBNull ? 0 : Convert.ToInt32(dr["c_id"]);
            // Text pattern used throughout: DBNull.ToString() returns an empty string, so no null
            // check is needed. Trim removes padding, so a fixed-width value "AB   " is stored as
            // "AB".
            c_chassi = dr["c_chassi"].ToString().Trim();
            c_cliente = dr["c_cliente"] is DBNull ? 0 : Convert.ToInt32(dr["c_cliente"]);
            c_cnpj = dr["c_cnpj"].ToString().Trim();
            c_cod = dr["c_cod"] is DBNull ? 0 : Convert.ToInt32(dr["c_cod"]);
            c_codcli = dr["c_codcli"] is DBNull ? 0 :Convert.ToInt32(dr["c_codcli"]);
            c_codend = dr["c_codend"] is DBNull ? 0 : Convert.ToInt32(dr["c_codend"]);
            c_codrev = dr["c_codrev"].ToString().Trim();
            // A null date becomes the parse of "01/01/0001". That is 1 January of year 1 whether
            // the current culture reads day or month first, so it equals DateTime.MinValue and
            // callers can test for it as a "no date" marker.
            c_data = dr["c_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_data"]);
            c_dt1 = dr["c_dt1"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_dt1"]);
            c_dt2 = dr["c_dt2"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_dt2"]);
            c_dt3 = dr["c_dt3"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_dt3"]);
            c_dt4 = dr["c_dt4"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_dt4"]);
            c_dt5 = dr["c_dt5"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_dt5"]);
            c_dt6 = dr["c_dt6"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_dt6"]);
            c_dt7 = dr["c_dt7"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_dt7"]);
            c_dt8 = dr["c_dt8"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_dt8"]);
            // c_dtrec is stored as text. When the stored time is midnight, the current culture's
            // string form ends in "00:00:00". Replace removes that part and Trim drops the
            // leftover space, leaving only the date text. A non-midnight time is kept in full.
            // DBNull becomes an empty string.
            c_dtrec = dr["c_dtrec"] is DBNull ? "" : dr["c_dtrec"].ToString().Replace("00:00:00", "").Trim();
            c_filial = dr["c_filial"].ToString().Trim();
            c_fornec = dr["c_fornec"] is DBNull ? 0 : Convert.ToInt32(dr["c_fornec"]);
            c_horaent = dr["c_horaent"].ToString().Trim();
            c_iest = dr["c_iest"].ToString().Trim();
            // Follows the same year-1 default as the other dates.
            c_movdig = dr["c_movdig"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_movdig"]);
            c_mtorde = dr["c_mtorde"].ToString().Trim();
            c_nota = dr["c_nota"] is DBNull ? 0 : Convert.ToInt32(dr["c_nota"]);
            c_obs1 = dr["c_obs1"].ToString().Trim();
            c_obs2 = dr["c_obs2"].ToString().Trim();
            c_obs3 = dr["c_obs3"].ToString().Trim();
            c_obs4 = dr["c_obs4"].ToString().Trim();
            c_obs5 = dr["c_obs5"].ToString().Trim();
            c_obs6 = dr["c_obs6"].ToString().Trim();
            c_obs7 = dr["c_obs7"].ToString().Trim();
            c_obs8 = dr["c_obs8"].ToString().Trim();
            c_obs9 = dr["c_obs9"].ToString().Trim();
            c_obs10 = dr["c_obs10"].ToString().Trim();
            // A null delivery date also becomes the year-1 date, not a null value.
            c_pentrega = dr["c_pentrega"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_pentrega"]); 
            c_preco = dr["c_preco"] is DBNull ? 0 : Convert.ToDouble(dr["c_preco"]);
            c_pz1 = dr["c_pz1"] is DBNull ? 0 : Convert.ToInt32(dr["c_pz1"]);
            c_pz2 = dr["c_pz2"] is DBNull ? 0 : Convert.ToInt32(dr["c_pz2"]);
            c_pz3 = dr["c_pz3"] is DBNull ? 0 : Convert.ToInt32(dr["c_pz3"]);
            c_pz4 = dr["c_pz4"] is DBNull ? 0 : Convert.ToInt32(dr["c_pz4"]);
            c_pz5 = dr["c_pz5"] is DBNull ? 0 : Convert.ToInt32(dr["c_pz5"]);
            c_pz6 = dr["c_pz6"] is DBNull ? 0 : Convert.ToInt32(dr["c_pz6"]);
            c_pz7 = dr["c_pz7"] is DBNull ? 0 : Convert.ToInt32(dr["c_pz7"]);
            c_pz8 = dr["c_pz8"] is DBNull ? 0 : Convert.ToInt32(dr["c_pz8"]);
            c_qtdade = dr["c_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["c_qtdade"]);
            // The pending quantity is read as stored, not computed from c_qtdade and c_qtrec.
            c_qtpend = dr["c_qtpend"] is DBNull ? 0 : Convert.ToDouble(dr["c_qtpend"]);
            c_qtrec = dr["c_qtrec"] is DBNull ? 0 : Convert.ToDouble(dr["c_qtrec"]);
            c_refer = dr["c_refer"].ToString().Trim();
            c_serie = dr["c_serie"].ToString().Trim();
            c_tporde = dr["c_tporde"].ToString().Trim();
            c_tppedi = dr["c_tppedi"].ToString().Trim();
            c_dalbetor = dr["c_dalbetor"].ToString().Trim();
            c_vend = dr["c_vend"] is DBNull ? 0 : Convert.ToInt32(dr["c_vend"]);
            c_vlr1 = dr["c_vlr1"] is DBNull ? 0 : Convert.ToDouble(dr["c_vlr1"]);
            c_vlr2 = dr["c_vlr2"] is DBNull ? 0 : Convert.ToDouble(dr["c_vlr2"]);
            c_vlr3 = dr["c_vlr3"] is DBNull ? 0 : Convert.ToDouble(dr["c_vlr3"]);
            c_vlr4 = dr["c_vlr4"] is DBNull ? 0 : Convert.ToDouble(dr["c_vlr4"]);
            c_vlr5 = dr["c_vlr5"] is DBNull ? 0 : Convert.ToDouble(dr["c_vlr5"]);
            c_vlr6 = dr["c_vlr6"] is DBNull ? 0 : Convert.ToDouble(dr["c_vlr6"]);
            c_vlr7 = dr["c_vlr7"] is DBNull ? 0 : Convert.ToDouble(dr["c_vlr7"]);
            c_vlr8 = dr["c_vlr8"] is DBNull ? 0 : Convert.ToDouble(dr["c_vlr8"]);
            // The total is read from the column as stored. It is not derived from c_preco and
            // c_qtdade here.
            c_vlrtot = dr["c_vlrtot"] is DBNull ? 0 : Convert.ToDouble(dr["c_vlrtot"]);
            est_cod = dr["est_cod"].ToString().Trim();
            est_ngrupo = dr["est_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["est_ngrupo"]);
            est_nome = dr["est_nome"].ToString().Trim();
            est_nome2 = dr["est_nome2"].ToString().Trim();
            est_nome3 = dr["est_nome3"].ToString().Trim();
            est_nsgrup = dr["est_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["est_nsgrup"]);
            est_tpprod = dr["est_tpprod"].ToString().Trim();
            // The IPI rate and its value are read independently, and neither is recomputed from
            // the other.
            c_ipi = dr["c_ipi"] is DBNull ? 0 : Convert.ToDouble(dr["c_ipi"]);
            c_vlripi = dr["c_vlripi"] is DBNull ? 0 : Convert.ToDouble(dr["c_vlripi"]);
            c_frete = dr["c_frete"] is DBNull ? 0 : Convert.ToDouble(dr["c_frete"]);
            est_unid = dr["est_unid"].ToString().Trim();
            c_tpfrete = dr["c_tpfrete"].ToString().Trim();
            // A missing carrier code becomes 0, while its name on the next line becomes an empty
            // string.
            c_codtrans = dr["c_codtrans"] is DBNull ? 0: Convert.ToInt32(dr["c_codtrans"]);
            c_nometrans = dr["c_transporta"].ToString().Trim();
            c_dtitem = dr["c_dtitem"].ToString().Trim();
            // Runs after every purchase column has been read, handing CL_Particip the same reader
            // on the same row so it can read its own columns.
            particip = new CL_Particip(dr);
            // Each assignment copies the participant's value at this moment. This flattens the
            // customer name, address, phone and state registration onto the purchase object.
            c_clnome = particip.p_nome;
            c_clende = particip.p_ende;
            c_clnr = particip.p_nr;
            c_clcida = particip.p_cida;
            // The state value comes from p_est, so c_cluf mirrors that participant field.
            c_cluf = particip.p_est;
            c_clcep = particip.p_cep;
            c_clfone = particip.p_fone;
            c_clcelul = particip.p_celul;
            c_cliest = particip.p_iest;
        }
        #endregion
    }

}
