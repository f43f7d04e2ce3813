/*
 * Plain record of a mechanic's log entry, holding who, when, where and the status. Times are kept
 * as text, and the empty constructor leaves every property at its default.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;

namespace CLASSE
{
    public class CL_LogMecanic
    {
        public Int64 l_idapp {get; set;}
        public int l_id { get; set; }
        public int l_meccod {get; set;}
        public String l_mecnome {get; set;}
        public DateTime l_data {get; set;}
        public String l_situac {get; set;}
        public String l_localiz {get; set;}
        public String l_mectipo {get; set;}
        public String l_horai {get; set;}
        public String l_horaf {get; set;}
        public String l_hora {get; set;}

        public CL_LogMecanic()
        {

        }
    }
}
