/*
 * Copies one Npgsql row's text columns into trimmed string properties and its usuario column into
 * an int. The empty constructor leaves every property at its default.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_NFeText
    {
        //CONSTRUTOR
        public CL_NFeText(NpgsqlDataReader dr)
        {
            campo = dr["campo"].ToString().Trim();
            tipo = dr["tipo"].ToString().Trim();
            conteudo = dr["conteudo"].ToString().Trim();
            chave = dr["chave"].ToString().Trim();
            xdthora = dr["xdthora"].ToString().Trim();
            // Unlike the text columns, usuario has no DBNull check, so a NULL value makes
            // Convert.ToInt32 throw InvalidCastException.
            usuario = Convert.ToInt32(dr["usuario"]);
        }

        //CONSTRUTOR
        public CL_NFeText()
        {
        }

        //PROPERTIES
        public string campo { get; set; }

        public string tipo { get; set; }

        public string conteudo { get; set; }

        public string chave { get; set; }

        public string xdthora { get; set; }

        public int usuario { get; set; }
    }
}
