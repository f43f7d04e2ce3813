/*
 * Maps one reader row of objective, realized, cost and profit figures for a v_vend, v_dpto, v_mes,
 * v_ano and v_loja. Numbers read as 0 when null, and text reads as an empty trimmed string. Unlike
 * CL_PrevisaoOrcamentaria, it derives no difference or percentage from the figures, so none is
 * available on this object.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_PrevisaoVendedor
    {
        public int v_id { get; set; }
        public int v_vend { get; set; }
        public int v_dpto { get; set; }
        public int v_mes { get; set; }
        public int v_ano { get; set; }
        public string v_anomes { get; set; }
        public int v_loja { get; set; }
        public Double v_objetivo { get; set; }
        public Double v_realizad { get; set; }
        public Double v_custo { get; set; }
        public Double v_lucro { get; set; }

        public CL_PrevisaoVendedor()
        {
        }

        public CL_PrevisaoVendedor(Npgsql.NpgsqlDataReader dr)
        {

            this.v_id = dr["v_id"] is DBNull ? 0 : Convert.ToInt32(dr["v_id"]);
            this.v_vend = dr["v_vend"] is DBNull ? 0 : Convert.ToInt32(dr["v_vend"]);
            this.v_dpto = dr["v_dpto"] is DBNull ? 0 : Convert.ToInt32(dr["v_dpto"]);
            this.v_mes = dr["v_mes"] is DBNull ? 0 : Convert.ToInt32(dr["v_mes"]);
            this.v_ano = dr["v_ano"] is DBNull ? 0 : Convert.ToInt32(dr["v_ano"]);
            // v_anomes is copied as stored text and is not composed from v_mes and v_ano.
            this.v_anomes = dr["v_anomes"].ToString().Trim();
            this.v_loja = dr["v_loja"] is DBNull ? 0 : Convert.ToInt32(dr["v_loja"]);
            // A null objective becomes 0, so after mapping it cannot be told apart from a real
            // zero target.
            this.v_objetivo = dr["v_objetivo"] is DBNull ? 0 : Convert.ToDouble(dr["v_objetivo"]);
            this.v_realizad = dr["v_realizad"] is DBNull ? 0 : Convert.ToDouble(dr["v_realizad"]);
            this.v_custo = dr["v_custo"] is DBNull ? 0 : Convert.ToDouble(dr["v_custo"]);
            this.v_lucro = dr["v_lucro"] is DBNull ? 0 : Convert.ToDouble(dr["v_lucro"]);

        }

    }
}
