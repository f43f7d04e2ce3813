/*
 * Maps one PostgreSQL row from an NpgsqlDataReader onto a debit-movement object, following the
 * same pattern as the credit-movement mapping but with db_ columns and extra approval, condition
 * and user fields. The reader constructor builds the participant and payment-form objects from the
 * same row and converts each column with a default for null. It then books db_valor as a debit or
 * a credit according to db_tipo and copies the participant name. db_saldo is not set by it.
 */
using System;
using System.Data.SqlClient;
using Npgsql;


namespace CLASSE
{
    public class CL_MovDebitos
    {
        public int db_id { get; set; }
        public DateTime db_data { get; set; }
        public int db_forcod { get; set; }
        public string db_tipo { get; set; }
        public double db_valor { get; set; }
        public String db_histori { get; set; }
        public int db_codfil { get; set; }
        public int db_codint { get; set; }
        public String db_ctadeb { get; set; }
        public String db_ctacre { get; set; }
        public int db_nota { get; set; }
        public String db_serie { get; set; }
        public DateTime db_dtmov { get; set; }
        public int db_tpnota { get; set; }
        public string db_cfop { get; set; }
        public int db_pedido { get; set; }
        public int db_condic { get; set; }
        public string db_geracre { get; set; }
        public int db_nusucad { get; set; }
        public string db_cusucad { get; set; }
        public int db_nusuapr { get; set; }
        public string db_cusuapr { get; set; }
        public int db_ccusto { get; set; }
        public int db_formapgto { get; set; }
        public CL_Particip particip { get; set; }
        public CL_FormaPgto formapgto { get; set; }
        public double db_debito { get; set; }
        public double db_credito { get; set; }
        public double db_saldo { get; set; }
        public String db_nome { get; set; }

        public CL_MovDebitos()
        {

        }

        /// <summary>
        /// The reader must be on a row that holds every db_ column read here. A missing column name
        /// or a non-null value that cannot be converted throws.
        /// </summary>
        public CL_MovDebitos(NpgsqlDataReader dr)
        {
            particip = new CL_Particip(dr);
            // formapgto is built, but unlike the credit mapping, no payment-form description is
            // copied into a field of this class.
            formapgto = new CL_FormaPgto(dr);

            db_id = dr["db_id"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_id"]);
            // A null date falls back to DateTime.MinValue, which is what "01/01/0001" parses to.
            db_data = dr["db_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["db_data"]);
            db_forcod = dr["db_forcod"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_forcod"]);
            // Text columns rely on DBNull.ToString() returning "", so nulls become empty strings,
            // and db_tipo is "" when its column is null.
            db_tipo = dr["db_tipo"].ToString().Trim();
            db_valor = dr["db_valor"] is System.DBNull ? 0 : Convert.ToDouble(dr["db_valor"]);
            db_histori = dr["db_histori"].ToString().Trim();
            db_codfil = dr["db_codfil"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_codfil"]);
            db_codint = dr["db_codint"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_codint"]);
            db_ctacre = dr["db_ctacre"].ToString().Trim();
            db_ctadeb = dr["db_ctadeb"].ToString().Trim();
            db_nota = dr["db_nota"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_nota"]);
            db_serie = dr["db_serie"].ToString().Trim();
            db_dtmov = dr["db_dtmov"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["db_dtmov"]);
            db_tpnota = dr["db_tpnota"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_tpnota"]);
            db_cfop = dr["db_cfop"].ToString().Trim();
            db_pedido = dr["db_pedido"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_pedido"]);
            db_condic = dr["db_condic"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_condic"]);
            db_geracre = dr["db_geracre"].ToString().Trim();
            db_nusucad = dr["db_nusucad"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_nusucad"]);
            db_cusucad = dr["db_cusucad"].ToString().Trim();
            db_nusuapr = dr["db_nusuapr"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_nusuapr"]);
            db_cusuapr = dr["db_cusuapr"].ToString().Trim();
            db_ccusto = dr["db_ccusto"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_ccusto"]);
            db_formapgto = dr["db_formapgto"] is System.DBNull ? 0 : Convert.ToInt32(dr["db_formapgto"]);
            // Both totals start at 0, so db_tipo "D" with db_valor 80 gives db_debito 80 and
            // db_credito 0. Every other db_tipo, "" included, sends the 80 to db_credito.
            if (db_tipo == "D")
                db_debito = db_debito + db_valor;
            else
                db_credito = db_credito + db_valor;
            // particip was built before the columns were read, so its name is already available
            // here.
            db_nome = particip.p_nome;
        }

    }
}
