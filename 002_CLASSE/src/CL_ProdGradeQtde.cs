/*
 * Maps one reader row for a product by color and size, with stock in, out and balance figures and
 * eight photo entries. The same row also feeds a CL_ProdCor and a CL_ProdTamanho, whose names are
 * copied into q_nomecor and q_nometamanh. The row must therefore also carry the c_ and p_ columns
 * those two read. q_qtde and q_disponivel are not read here and stay 0.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_ProdGradeQtde
    {
		public CL_ProdGradeQtde()
        {
        }

        public CL_ProdGradeQtde(Npgsql.NpgsqlDataReader dr)
        {
			// cor and tamanho are created first because the last two lines copy their names. The
			// size name comes from the row's p_nome column through CL_ProdTamanho, not from a q_
			// column.
			this.cor = new CL_ProdCor(dr);
			this.tamanho = new CL_ProdTamanho(dr);
			this.q_id = dr["q_id"] is DBNull ? 0 : Convert.ToInt32(dr["q_id"]); 
            this.q_estcod = dr["q_estcod"].ToString().Trim();
            this.q_estnome = dr["q_estnome"].ToString().Trim();
            this.q_cor = dr["q_cor"] is DBNull ? 0 : Convert.ToInt32(dr["q_cor"]); 
            this.q_tamanho = dr["q_tamanho"] is DBNull ? 0 : Convert.ToInt32(dr["q_tamanho"]);
            this.q_entrada = dr["q_entrada"] is DBNull ? 0 : Convert.ToDouble(dr["q_entrada"]);
            this.q_saida = dr["q_saida"] is DBNull ? 0 : Convert.ToDouble(dr["q_saida"]);
            // q_saldo is read as stored, not derived from q_entrada minus q_saida. An entrada of
            // 10 and a saida of 3 can still arrive with any saldo.
            this.q_saldo = dr["q_saldo"] is DBNull ? 0 : Convert.ToDouble(dr["q_saldo"]);
            // Null photo columns become "" through DBNull.ToString(), so all eight entries are
            // strings and never null after mapping.
            this.q_foto1 = dr["q_foto1"].ToString().Trim();
            this.q_foto2 = dr["q_foto2"].ToString().Trim();
            this.q_foto3 = dr["q_foto3"].ToString().Trim();
            this.q_foto4 = dr["q_foto4"].ToString().Trim();
            this.q_foto5 = dr["q_foto5"].ToString().Trim();
            this.q_foto6 = dr["q_foto6"].ToString().Trim();
            this.q_foto7 = dr["q_foto7"].ToString().Trim();
            this.q_foto8 = dr["q_foto8"].ToString().Trim();
            this.q_situac = dr["q_situac"].ToString().Trim();
            this.q_nomecor = cor.c_nome;
            this.q_nometamanh = tamanho.p_nome;

        }

        public int q_id { get; set; }
        public string q_estcod { get; set; }
        public string q_estnome { get; set; }
        public int q_cor { get; set; }
        public int q_tamanho { get; set; }
        public Double q_entrada { get; set; }
        public Double q_saida { get; set; }
        public Double q_saldo { get; set; }
        public string q_nomecor { get; set; }
        public string q_nometamanh { get; set; }
        public Double q_qtde { get; set; }
        public CL_ProdCor cor { get; set; }
        public CL_ProdTamanho tamanho { get; set; }
        public string q_foto1 { get; set; }
        public string q_foto2 { get; set; }
        public string q_foto3 { get; set; }
        public string q_foto4 { get; set; }
        public string q_foto5 { get; set; }
        public string q_foto6 { get; set; }
        public string q_foto7 { get; set; }
        public string q_foto8 { get; set; }
        public string q_situac { get; set; }
        public Double q_disponivel { get; set; }
    }


}
