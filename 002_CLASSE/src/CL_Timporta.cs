/*
 * Holds values as plain properties, with no constructor logic and no reader overload, so calling
 * code sets every value. Until then, strings are null, integers are 0 and dates are
 * DateTime.MinValue. Several properties come in groups of three that share a prefix: two strings
 * and an int, as in t_cpicmdb, t_cpicmcr and t_cpicmhis.
 */
namespace CLASSE
{
    using System;
    using System.Data.Common;
    using System.Runtime.CompilerServices;

    public class CL_Timporta
    {
        public string t_arenddeb { get; set; }

        public string t_arendcre { get; set; }

        public int t_arendhis { get; set; }

        public string t_cpaav { get; set; }

        public string t_adiatchq { get; set; }

        /// <summary>
        /// t_bscdados and t_envdados are the only DateTime properties, and a value that was never
        /// assigned reads as DateTime.MinValue, so code reading them must allow for that.
        /// </summary>
        public DateTime t_bscdados { get; set; }

        public string t_compra { get; set; }

        public string t_cpicmdb { get; set; }

        public string t_cpicmcr { get; set; }

        public int t_cpicmhis { get; set; }

        public string t_cpipidb { get; set; }

        public string t_cpipicr { get; set; }

        public int t_cpipihis { get; set; }

        public string t_ctacxa { get; set; }

        public string t_descli { get; set; }

        public string t_desfor { get; set; }

        public string t_devcpa { get; set; }

        public string t_devvda { get; set; }

        public DateTime t_envdados { get; set; }

        public string t_frtcpa { get; set; }

        public string t_intgdomi { get; set; }

        public string t_jurcli { get; set; }

        public string t_jurfor { get; set; }

        public string t_vdafatur { get; set; }

        public int t_vdafthis { get; set; }

        public string t_vdaav { get; set; }

        public string t_vdcofdb { get; set; }

        public string t_vdcofcr { get; set; }

        public int t_vdcofhis { get; set; }

        public string t_vdicmdb { get; set; }

        public string t_vdicmcr { get; set; }

        public int t_vdicmhis { get; set; }

        public string t_vdipidb { get; set; }

        public string t_vdipicr { get; set; }

        public int t_vdipihis { get; set; }

        public string t_venda { get; set; }

        public string t_vdpisdb { get; set; }

        public string t_vdpiscr { get; set; }

        public int t_vdpishis { get; set; }

        public string t_xintdomi { get; set; }
    }
}
