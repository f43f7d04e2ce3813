/*
 * Holds a set of double totals as plain settable properties, with no logic and no database access.
 * The only constructor leaves every value at 0.0, so an unset figure looks the same as a real
 * zero.
 */
namespace CLASSE
{
    public class CL_ApurSped
    {
        public int a_id { get; set; }
        public double a_totdeb { get; set; }
        public double a_ajdeb { get; set; }
        public double a_totajdeb { get; set; }
        public double a_estcred { get; set; }
        public double a_totcred { get; set; }
        public double a_ajcred { get; set; }
        public double a_totajcre { get; set; }
        public double a_estdeb { get; set; }
        public double a_sldcrdan { get; set; }
        public double a_sldapur { get; set; }
        public double a_totded { get; set; }
        public double a_icmrec { get; set; }
        public double a_crdtrans { get; set; }
        public double a_debesp { get; set; }
        public double a_slcrdast { get; set; }
        public double a_devst { get; set; }
        public double a_ressast { get; set; }
        public double a_outcst { get; set; }
        public double a_ajcrdst { get; set; }
        public double a_retst { get; set; }
        public double a_outdebst { get; set; }
        public double a_ajdebst { get; set; }
        public double a_slddevst { get; set; }
        public double a_dedst { get; set; }
        public double a_icmrecst { get; set; }
        public double a_sldcrdst { get; set; }
        public double a_dspespst { get; set; }
        //IPI
        public double a_sdantipi { get; set; }
        /// <summary>
        /// Like the group above, these are independent doubles; nothing in the class computes one
        /// figure from another or checks that they agree.
        /// </summary>
        public double a_debipi { get; set; }
        public double a_crdipi { get; set; }
        public double a_odipi { get; set; }
        public double a_ocipi { get; set; }
        public double a_scipi { get; set; }
        public double a_sdipi { get; set; }
        public CL_ApurSped()
        {
        }
    }
}
