/*
 * Maps one reader row linking a p_estcod to a p_fornec. A CL_Particip is built from the same row,
 * and its p_nome becomes p_fornome. The three int columns have no DBNull check, so Convert.ToInt32
 * throws InvalidCastException if any of them is null.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_ProdFornec
    {

		public CL_ProdFornec(Npgsql.NpgsqlDataReader dr)
        {
			this.particip = new CL_Particip(dr);
			this.p_id = Convert.ToInt32(dr["p_id"]);
            this.p_fornec = Convert.ToInt32(dr["p_fornec"]);
            this.p_codend = Convert.ToInt32(dr["p_codend"]);
            this.p_estcod = dr["p_estcod"].ToString().Trim();
			this.p_codfor = dr["p_codfor"].ToString().Trim();
			this.p_estnome = dr["p_estnome"].ToString().Trim();
			// particip must already exist here, which is why the constructor creates it first.
			this.p_fornome = particip.p_nome;
		}

        public CL_ProdFornec()
        {
        }

        public int p_id { get; set; }
        public int p_fornec { get; set; }
        public string p_estcod { get; set; }
        public string p_codfor { get; set; }
        public string p_estnome { get; set; }
        public int p_codend { get; set; }
        public string p_fornome { get; set; }
        public CL_Particip particip { get; set; }

    }
}
