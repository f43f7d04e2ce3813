/*
 * Builds one movement line of a record from a reader row, together with a nested CL_Est built from
 * the same row. The name from that nested object is copied into est_nome. Null numbers become 0,
 * null dates become the minimum date and null text becomes an empty string. The animal, owner,
 * type and total fields are not read here and keep their defaults unless set elsewhere.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_PetAtendimentoMov
    {
		public int m_id { get; set; }
        public int m_idatendimento { get; set; }
        public DateTime m_data { get; set; }
        public int m_vendedor { get; set; }
        public string m_estcod { get; set; }
        public DateTime m_vcto { get; set; }
        public Double m_qtdade { get; set; }
        public Double m_unit { get; set; }
        public Double m_vlrtot { get; set; }
        public string m_historico { get; set; }
        public string m_lote { get; set; }
        public string est_nome { get; set; }
        public CL_Est est { get; set; }
        public int m_nota { get; set; }
        public string m_serie { get; set; }
        public DateTime m_datafat { get; set; }
        public string m_animal { get; set; }
        public int m_idanimal { get; set; }
		public string m_nomeprop { get; set; }
		public string m_foneprop { get; set; }
        public string m_tipo { get; set; }
        public Double m_totantendimento { get; set; }
        public Double m_peso { get; set; }
        public string m_adicional { get; set; }
        public string m_nomeadic { get; set; }

        public CL_PetAtendimentoMov()
        {

        }


        public CL_PetAtendimentoMov(Npgsql.NpgsqlDataReader dr)
        {
            // est is created before anything else because the copy into est_nome reads
            // est.est_nome. Moving that copy above this line would dereference a null est.
            this.est = new CL_Est(dr);
            this.m_id = dr["m_id"] is DBNull ? 0 : Convert.ToInt32(dr["m_id"]);
            this.m_idatendimento = dr["m_idatendimento"] is DBNull ? 0 : Convert.ToInt32(dr["m_idatendimento"]);
            // A null date becomes 1 January of year 1, equal to DateTime.MinValue; m_vcto and
            // m_datafat use the same value.
            this.m_data = dr["m_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_data"]);
            this.m_vendedor = dr["m_vendedor"] is DBNull ? 0 : Convert.ToInt32(dr["m_vendedor"]);
            this.m_estcod = dr["m_estcod"].ToString().Trim();
            this.m_vcto = dr["m_vcto"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_vcto"]);
            this.m_qtdade = dr["m_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["m_qtdade"]);
            this.m_unit = dr["m_unit"] is DBNull ? 0 : Convert.ToDouble(dr["m_unit"]);
            // The total is read as stored, not recomputed from m_qtdade and m_unit. A row with
            // quantity 2 and unit 5 keeps whatever total the column holds.
            this.m_vlrtot = dr["m_vlrtot"] is DBNull ? 0 : Convert.ToDouble(dr["m_vlrtot"]);
            this.m_historico = dr["m_historico"].ToString().Trim();
            this.m_lote = dr["m_lote"].ToString().Trim();
            // The string is copied once, so later reassigning est.est_nome does not change
            // est_nome.
            this.est_nome = est.est_nome;
            this.m_nota = dr["m_nota"] is DBNull ? 0 : Convert.ToInt32(dr["m_nota"]);
            this.m_serie = dr["m_serie"].ToString().Trim();
            this.m_datafat = dr["m_datafat"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_datafat"]);
            this.m_peso = dr["m_peso"] is DBNull ? 0 : Convert.ToDouble(dr["m_peso"]);
            this.m_adicional = dr["m_adicional"].ToString().Trim();
            this.m_nomeadic = dr["m_nomeadic"].ToString().Trim();
        }

    }
}
