/*
 * Links a district and city to a deliverer by building a CL_Mecanico from the same row and copying
 * its name and hourly value.
 */
using System; using Npgsql;

namespace CLASSE
{
    public class CL_RotaCidade
    {
        public int r_id { get; set; }
        public int r_identreg { get; set; }
        public string r_cidade { get; set; }
        public double r_vlpgto { get; private set; }
        public string r_bairro { get; set; }
        public string r_nome { get; set; }
        public CL_Mecanico entregador { get; set; }

        public CL_RotaCidade(NpgsqlDataReader dr)
        {
            entregador = new CL_Mecanico(dr);
            // No DBNull check here, so r_id and r_identreg must be non-null or Convert.ToInt32
            // throws.
            r_id = Convert.ToInt32(dr["r_id"]);
            r_identreg = Convert.ToInt32(dr["r_identreg"]);
            r_bairro = dr["r_bairro"].ToString().Trim();
            r_cidade = dr["r_cidade"].ToString().Trim();
            // Needs entregador built first; the private setter means only this constructor assigns
            // r_vlpgto.
            r_vlpgto = entregador.mec_vlhora;
            r_nome = entregador.mec_nome;
        }

        public CL_RotaCidade() { }
    }
}
