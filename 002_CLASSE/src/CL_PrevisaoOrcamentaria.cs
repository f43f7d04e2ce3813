/*
 * Maps one reader row holding p_objetivo and p_realizad for a p_mes, p_ano, p_loja and p_dpto. It
 * then derives the difference and the percentage between those two amounts. Null numbers read as 0
 * and null text as an empty string. p_vdaav, p_vdaap and the resumoDiario list are not filled by
 * this constructor and stay at their defaults.
 */
using System;
using System.Collections.Generic;

namespace CLASSE
{
    public class CL_PrevisaoOrcamentaria
    {
        public int p_id { get; set; }
        public int p_dpto { get; set; }
        public int p_mes { get; set; }
        public int p_ano { get; set; }
        public string p_anomes { get; set; }
        public int p_loja { get; set; }
        public Double p_objetivo { get; set; }
        public Double p_realizad { get; set; }
        public Double p_custo { get; set; }
        public Double p_lucro { get; set; }
        public Double p_vdadia { get; set; }
        public string p_geral { get; set; }
        public string p_nomeloja { get; set; }
        public string p_nomedpto { get; set; }
        public string p_dthora { get; set; }
        public Double p_diferenca { get; set; }
        public Double p_lucrobruto { get; set; }
        public Double p_vdaav { get; set; }
        public Double p_vdaap { get; set; }
        public List<CL_ResumoDiario> resumoDiario { get; set; }

        public CL_PrevisaoOrcamentaria()
        {
        }

        public CL_PrevisaoOrcamentaria(Npgsql.NpgsqlDataReader dr)
        {

            this.p_id = dr["p_id"] is DBNull ? 0 : Convert.ToInt32(dr["p_id"]);
            this.p_dpto = dr["p_dpto"] is DBNull ? 0 : Convert.ToInt32(dr["p_dpto"]);
            this.p_mes = dr["p_mes"] is DBNull ? 0 : Convert.ToInt32(dr["p_mes"]);
            this.p_ano = dr["p_ano"] is DBNull ? 0 : Convert.ToInt32(dr["p_ano"]);
            // p_anomes is kept as trimmed text exactly as stored; it is not built from p_mes and
            // p_ano.
            this.p_anomes = dr["p_anomes"].ToString().Trim();
            this.p_loja = dr["p_loja"] is DBNull ? 0 : Convert.ToInt32(dr["p_loja"]);
            this.p_objetivo = dr["p_objetivo"] is DBNull ? 0 : Convert.ToDouble(dr["p_objetivo"]);
            this.p_realizad = dr["p_realizad"] is DBNull ? 0 : Convert.ToDouble(dr["p_realizad"]);
            this.p_custo = dr["p_custo"] is DBNull ? 0 : Convert.ToDouble(dr["p_custo"]);
            this.p_lucro = dr["p_lucro"] is DBNull ? 0 : Convert.ToDouble(dr["p_lucro"]);
            this.p_vdadia = dr["p_vdadia"] is DBNull ? 0 : Convert.ToDouble(dr["p_vdadia"]);
            this.p_geral = dr["p_geral"].ToString().Trim();
            this.p_nomeloja = dr["p_nomeloja"].ToString().Trim();
            this.p_nomedpto = dr["p_nomedpto"].ToString().Trim();
            this.p_dthora = dr["p_dthora"].ToString().Trim();
            // Both derived values must stay after the reads of p_realizad and p_objetivo. For
            // example, an objective of 1000 and a realized amount of 1200 give p_diferenca 200.
            this.p_diferenca = this.p_realizad - this.p_objetivo;
            // Realized as a percentage of the objective, minus 100. With the same numbers, 1200 /
            // 1000 * 100 - 100 = 20, a realized 800 gives -20, and an exact hit gives 0.
            this.p_lucrobruto = this.p_realizad / this.p_objetivo * 100 - 100;
        }
    }




}
