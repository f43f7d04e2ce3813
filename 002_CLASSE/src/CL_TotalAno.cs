/*
 * Copies one reader row of deb/cre amounts into a flat object, moving each c_-prefixed column into
 * the a_-prefixed property with the same suffix. Every numeric column maps NULL to 0 and is
 * converted with Convert, so a missing value and a real zero look the same afterwards. The
 * parameterless constructor leaves all numbers at 0 for code that fills the object itself.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_TotalAno
    {

        /// <summary>
        /// Read with Convert.ToInt32, so a fractional numeric value is rounded half to even (6.5
        /// becomes 6, 7.5 becomes 8), and a value outside the int range throws.
        /// </summary>
        public int a_ano { get; set; }
        public string a_mes { get; set; }
        /// <summary>
        /// Each *deb and *cre pair is an independent double, and nothing in this class checks or
        /// sums them.
        /// </summary>
        public double a_jandeb { get; set; }
        public double a_jancre { get; set; }
        public double a_fevdeb { get; set; }
        public double a_fevcre { get; set; }
        public double a_mardeb { get; set; }
        public double a_marcre { get; set; }
        public double a_abrdeb { get; set; }
        public double a_abrcre { get; set; }
        public double a_maideb { get; set; }
        public double a_maicre { get; set; }
        public double a_jundeb { get; set; }
        public double a_juncre { get; set; }
        public double a_juldeb { get; set; }
        public double a_julcre { get; set; }
        public double a_agodeb { get; set; }
        public double a_agocre { get; set; }
        public double a_setdeb { get; set; }
        public double a_setcre { get; set; }
        public double a_outdeb { get; set; }
        public double a_outcre { get; set; }
        public double a_novdeb { get; set; }
        public double a_novcre { get; set; }
        public double a_dezdeb { get; set; }
        public double a_dezcre { get; set; }
        /// <summary>
        /// The totals are taken from c_totdeb and c_totcre as returned, not summed from the twelve
        /// pairs above, so whether they agree depends on the query. For example, c_jandeb 10 and
        /// c_fevdeb 5 with a NULL c_totdeb give a_totdeb 0.
        /// </summary>
        public double a_totdeb { get; set; }
        public double a_totcre { get; set; }
        /// <summary>
        /// Read straight from c_diferenca rather than computed from a_totdeb and a_totcre.
        /// </summary>
        public double a_diferenca { get; set; }


        public CL_TotalAno(NpgsqlDataReader dr)
        {

            a_abrcre = dr["c_abrcre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_abrcre"]);
            a_abrdeb = dr["c_abrdeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_abrdeb"]);
            a_agocre = dr["c_agocre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_agocre"]);
            a_agodeb = dr["c_agodeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_agodeb"]);
            a_ano = dr["c_ano"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["c_ano"]);
            a_dezcre = dr["c_dezcre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_dezcre"]);
            a_dezdeb = dr["c_dezdeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_dezdeb"]);
            a_diferenca = dr["c_diferenca"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_diferenca"]);
            a_fevcre = dr["c_fevcre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_fevcre"]);
            a_fevdeb = dr["c_fevdeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_fevdeb"]);
            a_jancre = dr["c_jancre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_jancre"]);
            a_jandeb = dr["c_jandeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_jandeb"]);
            a_julcre = dr["c_julcre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_julcre"]);
            a_juldeb = dr["c_juldeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_juldeb"]);
            a_juncre = dr["c_juncre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_juncre"]);
            a_jundeb = dr["c_jundeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_jundeb"]);
            a_maicre = dr["c_maicre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_maicre"]);
            a_maideb = dr["c_maideb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_maideb"]);
            a_marcre = dr["c_marcre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_marcre"]);
            a_mardeb = dr["c_mardeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_mardeb"]);
            a_novcre = dr["c_novcre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_novcre"]);
            a_novdeb = dr["c_novdeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_novdeb"]);
            a_outcre = dr["c_outcre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_outcre"]);
            a_outdeb = dr["c_outdeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_outdeb"]);
            a_setcre = dr["c_setcre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_setcre"]);
            a_setdeb = dr["c_setdeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_setdeb"]);
            a_totcre = dr["c_totcre"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_totcre"]);
            a_totdeb = dr["c_totdeb"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["c_totdeb"]);

        }

        public CL_TotalAno()
        {
           
        }
    }
}
