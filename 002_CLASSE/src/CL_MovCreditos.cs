/*
 * Maps one PostgreSQL row, read through an NpgsqlDataReader, onto a credit-movement object. The
 * reader constructor first builds the participant and payment-form objects from the same row. It
 * then converts each cr_ column, using a default when the value is null. Last, it copies the two
 * names and books cr_valor as either a debit or a credit according to cr_tipo. Balance fields and
 * the mark flag are not set by it.
 */
using System;
using System.Data.SqlClient;
using Npgsql;

namespace CLASSE
{
    public class CL_MovCreditos
    {
        public int cr_id { get; set; }
        public DateTime cr_data { get; set; }
        public int cr_clicod { get; set; }
        public String cr_tipo { get; set; }
        public double cr_valor { get; set; }
        public String cr_histori { get; set; }
        public int cr_codfil { get; set; }
        public int cr_codint { get; set; }
        public String cr_ctadeb { get; set; }
        public String cr_ctacre { get; set; }
        public int cr_nota { get; set; }
        public String cr_serie { get; set; }
        public DateTime cr_dtmov { get; set; }
        public int cr_tpnota { get; set; }
        public string cr_cfop { get; set; }
        public int cr_pedido { get; set; }
        public int cr_nfid { get; set; }
        public int cr_duprecid { get; set; }
        public DateTime cr_vcto { get; set; }
        public int cr_formapgto { get; set; }
        public int cr_ccusto { get; set; }
        public CL_Particip particip { get; set; }
        public CL_FormaPgto formapgto { get; set; }
        /// <summary>
        /// Debit and credit totals start at 0, and the reader constructor fills only one of them
        /// with cr_valor.
        /// </summary>
        public double cr_debito { get; set; }
        public double cr_credito { get; set; }
        public String cr_nome { get; set; }
        /// <summary>
        /// The reader constructor leaves this field at its default, along with cr_saldoant through
        /// cr_saldoatual, cr_ccustonome (null) and cr_marcar (false).
        /// </summary>
        public double cr_saldo { get; set; }
        public String cr_pedidos { get; set; }
        public String cr_nomeforma { get; set; }
        public double cr_saldoant { get; set; }
        public double cr_credper { get; set; }
        public double cr_debper { get; set; }
        public double cr_saldoatual { get; set; }
        public int cr_vend { get; set; }
        public double cr_saldodisp { get; set; }
        public string cr_ccustonome { get; set; }
        public int cr_forcod { get; set; }
        public bool cr_marcar { get; set; }

        public CL_MovCreditos()
        {
        }

        /// <summary>
        /// The reader must be on a current row. Asking for a column the result lacks throws, and so
        /// does a non-null value that Convert cannot turn into the target type.
        /// </summary>
        public CL_MovCreditos(NpgsqlDataReader dr)
        {
            // These are built first because cr_nomeforma and cr_nome are copied from them at the
            // end.
            particip = new CL_Particip(dr);
            formapgto = new CL_FormaPgto(dr);
            cr_id = dr["cr_id"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_id"]);
            // A null date becomes the value parsed from "01/01/0001". That is 1 January of year 1
            // whether the culture reads the day or the month first, so it equals
            // DateTime.MinValue.
            cr_data = dr["cr_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["cr_data"]);
            cr_clicod = dr["cr_clicod"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_clicod"]);
            // String columns skip the null check because DBNull.ToString() returns "", so a null
            // becomes an empty string and any other value is trimmed.
            cr_tipo = dr["cr_tipo"].ToString().Trim();
            cr_valor = dr["cr_valor"] is System.DBNull ? 0 : Convert.ToDouble(dr["cr_valor"]);
            cr_histori = dr["cr_histori"].ToString().Trim();
            cr_codfil = dr["cr_codfil"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_codfil"]);
            cr_codint = dr["cr_codint"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_codint"]);
            cr_ctadeb = dr["cr_ctadeb"].ToString().Trim();
            cr_ctacre = dr["cr_ctacre"].ToString().Trim();
            cr_nota = dr["cr_nota"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_nota"]);
            cr_serie = dr["cr_serie"].ToString().Trim();
            cr_dtmov = dr["cr_dtmov"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["cr_dtmov"]);
            cr_tpnota = dr["cr_tpnota"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_tpnota"]);
            cr_cfop = dr["cr_cfop"].ToString().Trim();
            cr_pedido = dr["cr_pedido"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_pedido"]);
            cr_nfid = dr["cr_nfid"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_nfid"]);
            cr_duprecid = dr["cr_duprecid"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_duprecid"]);
            cr_vcto = dr["cr_vcto"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["cr_vcto"]);
            cr_formapgto = dr["cr_formapgto"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_formapgto"]);
            cr_ccusto = dr["cr_ccusto"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_ccusto"]);
            cr_pedidos = dr["cr_pedidos"].ToString().Trim();
            cr_vend = dr["cr_vend"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_vend"]);
            cr_saldodisp = dr["cr_saldodisp"] is System.DBNull ? 0 : Convert.ToDouble(dr["cr_saldodisp"]);
            cr_forcod = dr["cr_forcod"] is System.DBNull ? 0 : Convert.ToInt32(dr["cr_forcod"]);
            cr_nomeforma = formapgto.f_descri;

            // On a fresh instance both totals are 0, so only one of them ends up equal to
            // cr_valor. For example, cr_tipo "D" with cr_valor 150 gives cr_debito 150 and
            // cr_credito 0. Any other cr_tipo, including "" from a null column, puts the 150 into
            // cr_credito.
            if (cr_tipo == "D")
                cr_debito = cr_debito + cr_valor;
            else
                cr_credito = cr_credito + cr_valor;

            cr_nome = particip.p_nome;
        }
    }
}
