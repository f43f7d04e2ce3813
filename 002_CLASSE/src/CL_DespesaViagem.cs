/*
 * Builds one expense row and, from the same reader row, the CL_DespViagem it belongs to. It then
 * copies d_finalida, convenio.con_nome, veiculo.ve_chassi, d_frete, d_kmi and d_kmf from that
 * object into flat de_ properties.
 */
using System;
using Npgsql;


namespace CLASSE
{
    public class CL_DespesaViagem
    {
        public int de_id { get; set; }
        public DateTime de_data { get; set; }
        public int de_viagem { get; set; }
        public int de_nota { get; set; }
        public string de_descri { get; set; }
        public double de_valor { get; set; }
        public int de_conta { get; set; }
        public string de_desccta { get; set; }
        public string de_rembols { get; set; }
        public string de_finalidade { get; set; }
        public string de_vendedor { get; set; }
        public string de_chassi { get; set; }
        public double de_frete { get; set; }
        public int de_kmi { get; set; }
        public int de_kmf { get; set; }
        /// <summary>
        /// Neither constructor sets this; it stays null until assigned.
        /// </summary>
        public CL_Contas contas { get; set; }
        public CL_DespViagem viagem { get; set; }
        /// <summary>
        /// The reader constructor likewise leaves de_lat, de_long and de_vlrant at their defaults.
        /// </summary>
        public string de_lat {get;set;}
        public string de_long {get;set;}
        public double de_qtde { get; set; }
        public double de_vlrant { get; set; }
        public double de_litros { get; set; }
        public string de_estcod { get; set; }
        public double de_custo { get; set; }
        

        public CL_DespesaViagem(NpgsqlDataReader dr)
        {
            // Built first because the last assignments read from it. The reader's current row
            // therefore has to supply the columns CL_DespViagem reads as well as this class's own.
            viagem = new CL_DespViagem(dr);

            de_id = dr["de_id"] is DBNull ? 0 : Convert.ToInt32(dr["de_id"]);
            de_data = dr["de_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["de_data"]);
            de_viagem = dr["de_viagem"] is DBNull ? 0 : Convert.ToInt32(dr["de_viagem"]);
            de_nota = dr["de_nota"] is DBNull ? 0 : Convert.ToInt32(dr["de_nota"]);
            de_descri = dr["de_descri"].ToString().Trim();
            de_valor = dr["de_valor"] is DBNull ? 0 : Convert.ToDouble(dr["de_valor"]);
            de_conta = dr["de_conta"] is DBNull ? 0 : Convert.ToInt32(dr["de_conta"]);
            de_desccta = dr["de_desccta"].ToString().Trim();
            de_rembols = dr["de_rembols"].ToString().Trim();
            de_litros = dr["de_litros"] is DBNull ? 0 : Convert.ToDouble(dr["de_litros"]);
            de_qtde = dr["de_qtde"] is DBNull ? 0 : Convert.ToDouble(dr["de_qtde"]);
            de_estcod = dr["de_estcod"].ToString().Trim();
            de_custo = dr["de_custo"] is DBNull ? 0 : Convert.ToDouble(dr["de_custo"]);
            // These assignments dereference viagem.convenio and viagem.veiculo, so the constructor
            // throws NullReferenceException if CL_DespViagem leaves either one null.
            de_finalidade = viagem.d_finalida;
            de_vendedor = viagem.convenio.con_nome;
            de_chassi = viagem.veiculo.ve_chassi;
            de_frete = viagem.d_frete;
            de_kmi = viagem.d_kmi;
            de_kmf = viagem.d_kmf;
        }

        /// <summary>
        /// Leaves viagem null, and the fields copied from it keep their defaults.
        /// </summary>
        public CL_DespesaViagem()
        {
        }
    }
}
