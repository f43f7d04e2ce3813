/*
 * Maps one database row of a rental payment into typed properties, replacing each DBNull with 0,
 * 0.00, an empty string or DateTime.MinValue, and builds the related participant from the same
 * row. The parameterless constructor only creates an empty participant and leaves every other
 * field at its default.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_PagamentoLocacao
    {
        public int pl_codigo { get; set; }
        public string pl_boleto { get; set; }
        public int pl_clicod { get; set; }
        public string pl_conta { get; set; }
        public int pl_contrato { get; set; }
        public DateTime pl_emis { get; set; }
        public string pl_hist { get; set; }
        public int pl_lclvct { get; set; }
        public int pl_local { get; set; }
        public int pl_nota { get; set; }
        public int pl_parc { get; set; }
        public string pl_tipo { get; set; }
        public double pl_valor { get; set; }
        public DateTime pl_vcto { get; set; }
        public double pl_vlnota { get; set; }
        public int pl_ccusto { get; set; }
        public string pl_ncusto { get; set; }
        public CL_Particip particip { get; set; }
        public double pl_vlrtot { get; set; }
        /// <summary>
        /// pl_pgto and pl_nrbol have private setters, so only the reader constructor fills them; on
        /// a default-built instance they stay null.
        /// </summary>
        public string pl_pgto { get; private set; }
        public string pl_nrbol { get; private set; }

        public CL_PagamentoLocacao()
        {
            // Creates an empty participant so particip is never null on an instance built this
            // way.
            particip = new CL_Particip();
        }

        public CL_PagamentoLocacao(NpgsqlDataReader dr)
        {
            // The participant is built from the same current row as this payment, before any of
            // the payment's own columns are read.
            particip = new CL_Particip(dr);
            pl_codigo = dr["pl_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["pl_codigo"]);
            // String columns skip the DBNull test because DBNull.ToString() yields an empty
            // string, which Trim keeps empty.
            pl_boleto = dr["pl_boleto"].ToString().Trim();
            pl_clicod = dr["pl_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["pl_clicod"]);
            pl_conta = dr["pl_conta"].ToString().Trim();
            pl_contrato = dr["pl_contrato"] is DBNull ? 0 : Convert.ToInt32(dr["pl_contrato"]);
            // The literal parses to 1 January of year 1, that is DateTime.MinValue, whether the
            // culture reads it as day/month or month/day.
            pl_emis = dr["pl_emis"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["pl_emis"]);
            pl_hist = dr["pl_hist"].ToString().Trim();
            pl_lclvct = dr["pl_lclvct"] is DBNull ? 0 : Convert.ToInt32(dr["pl_lclvct"]);
            pl_local = dr["pl_local"] is DBNull ? 0 : Convert.ToInt32(dr["pl_local"]);
            pl_nota = dr["pl_nota"] is DBNull ? 0 : Convert.ToInt32(dr["pl_nota"]);
            pl_parc = dr["pl_parc"] is DBNull ? 0 : Convert.ToInt32(dr["pl_parc"]);
            pl_tipo = dr["pl_tipo"].ToString().Trim();
            pl_valor = dr["pl_valor"] is DBNull ? 0.00 : Convert.ToDouble(dr["pl_valor"]);
            pl_vcto = dr["pl_vcto"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["pl_vcto"]);
            pl_vlnota = dr["pl_vlnota"] is DBNull ? 0.00 : Convert.ToDouble(dr["pl_vlnota"]);
            pl_ccusto = dr["pl_ccusto"] is DBNull ? 0 : Convert.ToInt32(dr["pl_ccusto"]);
            pl_ncusto = dr["pl_ncusto"].ToString().Trim();
            pl_vlrtot = dr["pl_vlrtot"] is DBNull ? 0.00 : Convert.ToDouble(dr["pl_vlrtot"]);
            pl_pgto = dr["pl_pgto"] is DBNull ? "" : dr["pl_pgto"].ToString().Trim();
            pl_nrbol = dr["pl_nrbol"] is DBNull ? "" : dr["pl_nrbol"].ToString().Trim();
        }
    }
}
