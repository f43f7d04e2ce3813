/*
 * Holds a marketplace entry with its ids, name and a selection flag.
 */
using System;
using Npgsql;
using System.ComponentModel.DataAnnotations;

namespace CLASSE
{
    public class CL_Marketplace
    {
        public int m_id {get; set;}
        public int m_idplug {get; set;}
        public String m_nome {get; set;}
        public bool m_marcado {get; set;}

        public CL_Marketplace()
        {

        }

        /// <summary>
        /// Fills the id, plug id and trimmed name from the current row. m_marcado is not read and
        /// starts false.
        /// </summary>
        public CL_Marketplace(NpgsqlDataReader dr)
        {
            m_id = dr["m_id"] is DBNull ? 0 : Convert.ToInt32(dr["m_id"]);
            m_idplug = dr["m_idplug"] is DBNull ? 0 : Convert.ToInt32(dr["m_idplug"]);
            m_nome = dr["m_nome"].ToString().Trim();
        }
    }
}
