/*
 * Holds one set of figures as plain settable properties, mostly doubles with a few strings. It has
 * no logic and reads nothing from a database, and its constructor leaves doubles at 0.0 and
 * strings null.
 */
namespace CLASSE
{
     public class CL_ApurEfd
    {
         public int a_id { get; set; }
         public string a_st { get; set; }
         public double a_totrec { get; set; }
         public string a_cta { get; set; }
         public string a_natrec { get; set; }
         public double a_vlrec { get; set; }
         public double a_vlitem { get; set; }
         public double a_bcpis { get; set; }
         public double a_vlpis { get; set; }
         public double a_bccof { get; set; }
         public double a_vlcof { get; set; }
         public double a_aliqpis { get; set; }
         public double a_aliqcof { get; set; }
         public CL_ApurEfd()
        {
        }

    }
}
