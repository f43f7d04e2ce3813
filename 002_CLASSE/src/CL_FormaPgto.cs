/*
 * Carries one payment-method record: amounts, account strings, card fields and a nested
 * CL_Bandeira. The reader constructor fills only a subset of the properties. The rest, such as
 * f_usuario, f_hist, f_ccusto, f_nsu and f_tokenpgto, keep their type defaults until a caller sets
 * them. Numeric columns map DBNull to 0 and text columns are trimmed.
 */
namespace CLASSE
{
    using Npgsql;
    using System;
    using System.Windows.Forms;

    public class CL_FormaPgto
    {
        /// <summary>
        /// Campos da condição de pagamento no banco
        /// </summary>
        public int f_codigo { get; set; }
        public String f_descri { get; set; }
        public String f_tipo { get; set; }
        public String f_ctadeb { get; set; }
        public String f_ctacre { get; set; }
        public double f_vlrtot { get; set; }
        public String f_tpag { get; set; }
        public double f_saldo { get; set; }
        public double f_vlrdeb { get; set; }
        public double f_vlrcre { get; set; }
        public String f_frmvlr { get; set; }
        public int f_codsefaz { get; set; }
        public int f_usuario { get; set; }
        public String f_hist { get; set; }
        public String f_data { get; set; }
        public String f_ctbrec { get; set; }
        public double p_vlrtroco { get; set; }
        public String f_cforma { get; set; }
        public String f_app { get; set; }
        public int f_ccusto { get; set; }
        public String f_tipocc { get; set; }
        /// <summary>
        /// The reader constructor never sets this, so it stays null until a caller assigns it.
        /// </summary>
        public CL_Bandeira bandeira { get; set; }
        public String f_ccustonome { get; set; }
        public int f_idfech { get; set; }
        public int f_idpgto { get; set; }
        public double f_vlrctb { get; set; }
        /// <summary>
        /// S - SE É CARTÃO TEF
        /// N - SE NÃO É CARTÃO TEF
        /// </summary>
        public String f_tef { get; set; }
        public String f_cnpjpgto { get; set; }
        public String f_tband { get; set; }
        public String f_caut { get; set; }
        public int f_nrparcela { get; set; }
        /// <summary>
        /// Left at DateTime.MinValue unless a caller sets it, since the reader constructor does not
        /// read it.
        /// </summary>
        public DateTime f_vcto { get; set; }
        public int f_idnf { get; set; }
        public int f_idtef { get; set; }
        public int f_vend { get; set; }
        public String f_vendnome { get; set; }
        public String f_nsu { get; set; }
        public String f_tokenpgto { get; set; }
        public CL_FormaPgto() { }

        /// <summary>
        /// Every column named below must be in the reader's result set; a missing name makes the
        /// indexer throw, so a query feeding this must select all sixteen.
        /// </summary>
        public CL_FormaPgto(NpgsqlDataReader dr)
        {
            f_codigo = dr["f_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["f_codigo"]);
            f_descri = dr["f_descri"].ToString().Trim();
            f_tipo = dr["f_tipo"].ToString().Trim();
            f_ctadeb = dr["f_ctadeb"].ToString().Trim();
            f_ctacre = dr["f_ctacre"].ToString().Trim();
            f_vlrtot = dr["f_vlrtot"] is DBNull ? 0 : Convert.ToDouble(dr["f_vlrtot"]);
            f_tpag = dr["f_tpag"].ToString().Trim();
            f_saldo = dr["f_saldo"] is DBNull ? 0 : Convert.ToDouble(dr["f_saldo"]);
            f_vlrdeb = dr["f_vlrdeb"] is DBNull ? 0 : Convert.ToDouble(dr["f_vlrdeb"]);
            f_vlrcre = dr["f_vlrcre"] is DBNull ? 0 : Convert.ToDouble(dr["f_vlrcre"]);
            f_frmvlr = dr["f_frmvlr"].ToString().Trim();
            f_codsefaz = dr["f_codsefaz"] is DBNull ? 0 : Convert.ToInt32(dr["f_codsefaz"]);
            f_ctbrec = dr["f_ctbrec"].ToString().Trim();
            f_app = dr["f_app"].ToString().Trim();
            f_tef = dr["f_tef"].ToString().Trim();
            // Property and column names differ here: f_cnpjpgto is read from the column f_cnpj, so
            // the query must return that name.
            f_cnpjpgto = dr["f_cnpj"].ToString().Trim();
        }
    }
}
