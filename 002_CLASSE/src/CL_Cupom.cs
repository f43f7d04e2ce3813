/*
 * Loads one CL_Cupom row: code, type, value, validity window, minimum and maximum amounts and
 * usage limits. The reader constructor turns DBNull numbers into 0 and DBNull dates into
 * DateTime.MinValue. It then stretches the expiry to the end of its day.
 */
using     System;
using     Npgsql;

namespace   CLASSE
{
    public  class   CL_Cupom
    {
        public      int     c_id                {   get;set;    }
        public      string  c_descricao         {   get;set;    }
        public      string  c_cupom             {   get;set;    }
        public      string  c_tipo              {   get;set;    } 
        public      double  c_valor             {   get;set;    }
        public      DateTime c_inicio           {   get;set;    }
        public      DateTime c_expira           {   get;set;    }
        public      double  c_vlrmin            {   get;set;    }
        public      double  c_vlrmax            {   get;set;    }
        public      int     c_limiteuso         {   get;set;    }
        public      int     c_limitecli         {   get;set;}

        public CL_Cupom()
        {
        }

        public CL_Cupom(NpgsqlDataReader dr)
        {
            c_id            = dr["c_id"] is DBNull          ? 0 : Convert.ToInt32(dr["c_id"]);
            c_descricao     = dr["c_descricao"].ToString()  .Trim();
            c_cupom         = dr["c_cupom"].ToString()      .Trim();
            c_tipo          = dr["c_tipo"].ToString()       .Trim();
            c_valor         = dr["c_valor"] is DBNull       ? 0 : Convert.ToDouble(dr["c_valor"]);
            // Parsing "01/01/0001" gives DateTime.MinValue whether the current culture reads day
            // or month first, so a null date compares earlier than any real date.
            c_inicio        = dr["c_inicio"] is DBNull      ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_inicio"]);
            c_expira        = dr["c_expira"] is DBNull      ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_expira"]);
            // Adds 23:59:59 so that an expiry stored as a bare date covers that whole day; for
            // example, midnight becomes 23:59:59 the same day. A stored time of 12:00 would
            // instead move to 11:59:59 on the next day, and a null expiry becomes MinValue at
            // 23:59:59.
            c_expira = c_expira.AddHours(23).AddMinutes(59).AddSeconds(59);
            c_vlrmin        = dr["c_vlrmin"] is DBNull      ? 0 : Convert.ToDouble(dr["c_vlrmin"]);
            c_vlrmax        = dr["c_vlrmax"] is DBNull      ? 0 : Convert.ToDouble(dr["c_vlrmax"]);
            c_limiteuso     = dr["c_limiteuso"] is DBNull   ? 0 : Convert.ToInt32(dr["c_limiteuso"]);
            c_limitecli     = dr["c_limitecli"] is DBNull   ? 0 : Convert.ToInt32(dr["c_limitecli"]);

        }
    }
}
