/*
 * Plain holder with a string gps_cod, gps_lat and gps_lng kept as strings, a DateTime and a name;
 * nothing here reads or validates them.
 */
namespace CLASSE
{
    using System;
    using System.Windows.Forms;
    using Npgsql;

    public class CL_GPS
    {
        public String gps_cod { get; set; }
        public String gps_lat { get; set; }
        public String gps_lng { get; set; }
        public DateTime gps_data { get; set; }
        public String gps_nome { get; set; }
        public CL_GPS() { }
    }
}
