/*
 * Maps one row from an NpgsqlDataReader into a CL_Ambiente. It reads the ids and the two side
 * measurements, with NULL becoming 0, and trims the description, where DBNull becomes an empty
 * string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Npgsql;

namespace CLASSE
{
    public class CL_Ambiente
    {
        
        public CL_Ambiente() { }

        public int a_id { get; set; }
        public int a_imovel { get; set; }
        public int a_apart { get; set; }
        public double a_lado1 { get; set; }
        public double a_lado2 { get; set; }
        public string a_descricao { get; set; }

        public CL_Ambiente(NpgsqlDataReader dr)
        {
            a_id = dr["a_id"] is DBNull ? 0 : Convert.ToInt32(dr["a_id"]);
            a_imovel = dr["a_imovel"] is DBNull ? 0 : Convert.ToInt32(dr["a_imovel"]);
            a_apart = dr["a_apart"] is DBNull ? 0 : Convert.ToInt32(dr["a_apart"]);
            a_lado1 = dr["a_lado1"] is DBNull ? 0 : Convert.ToDouble(dr["a_lado1"]);
            a_lado2 = dr["a_lado2"] is DBNull ? 0 : Convert.ToDouble(dr["a_lado2"]);
            a_descricao = dr["a_descricao"].ToString().Trim();
        }
        



    }
}
