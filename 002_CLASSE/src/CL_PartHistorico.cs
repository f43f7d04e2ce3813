using Npgsql;
using System;


namespace CLASSE
{
    public class CL_PartHistorico
    {

        public int h_lcto { get; set; }
        public int h_particip { get; set; }
        public DateTime h_data { get; set; }
        public string h_descri { get; set; }
        public string h_tipo { get; set; }
        public string h_cnpj { get; set; }
        public string h_iest { get; set; }
        public string h_dalbetor { get; set; }
        public string h_nome { get; set; }
        public CL_Dalbetor dalbetor { get; set; }


        public string h_setor { get; set; }
        
        public int h_usuario { get; set; }

        public string h_modelo { get; set; }
        public string h_marca { get; set; }

        public int h_prazo { get; set; }

        public string h_tipoconsulta { get; set; }


        /// <summary>
        /// The row must also carry every column CL_Dalbetor reads, because it is built from this same
        /// reader.
        /// </summary>
        public CL_PartHistorico(NpgsqlDataReader dr)
        {
            // dalbetor must be built first, because h_nome is copied from it at the end.
            dalbetor = new CL_Dalbetor(dr);

            h_lcto = dr["h_lcto"] is DBNull ? 0 : Convert.ToInt32(dr["h_lcto"]);
            h_particip = dr["h_particip"] is DBNull ? 0 : Convert.ToInt32(dr["h_particip"]);
            // A null date becomes DateTime.MinValue, since "01/01/0001" parses the same in any
            // day/month order.
            h_data = dr["h_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["h_data"]);
            h_descri= dr["h_descri"].ToString().Trim();
            h_tipo= dr["h_tipo"].ToString().Trim();
            h_cnpj = dr["h_cnpj"].ToString().Trim();
            h_iest = dr["h_iest"].ToString().Trim();
            h_dalbetor = dr["h_dalbetor"].ToString().Trim();

            h_setor = dr["h_setor"].ToString().Trim();
            h_modelo = dr["h_modelo"].ToString().Trim();
            h_marca = dr["h_marca"].ToString().Trim();
            h_prazo = dr["h_prazo"] is DBNull ? 0 : Convert.ToInt32(dr["h_prazo"]);
           h_tipoconsulta = dr["h_tipoconsulta"].ToString().Trim();
            // h_usuario is never filled from the row and stays 0. With the parameterless
            // constructor, dalbetor and h_nome stay null.
            h_nome = dalbetor.u_nome;

        }
        public CL_PartHistorico()
        {

        }
    }
}
