/*
 * Holds a photo record tied to a service order and, when its path column is filled, loads that
 * image file into a Bitmap during construction.
 */
using System;
using System.Drawing;
using Npgsql;

namespace CLASSE
{
    public class CL_Oserv_fotos
    {
        public int f_id { get; set; }
        public int f_os { get; set; }
        public string f_foto { get; set; }
        public Bitmap f_img { get; set; }

        public CL_Oserv_fotos()
        {

        }
        public CL_Oserv_fotos(NpgsqlDataReader dr)
        {
            f_id = dr["f_id"] is DBNull ? 0 : Convert.ToInt32(dr["f_id"]);
            f_os = dr["f_os"] is DBNull ? 0 : Convert.ToInt32(dr["f_os"]);
            f_foto = dr["f_foto"].ToString().Trim();
            // A DBNull path becomes an empty string through ToString, so no file is opened for it.
            if (f_foto != "")
                f_img = new Bitmap(f_foto);
        }
    }
}
