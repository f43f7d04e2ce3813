/*
 * Maps one conctb row from an Npgsql reader into a CL_Conctb object in the constructor, by column
 * name. The reader must also supply con_anter, con_debito, con_credit and con_atual, because they
 * are read the same way as the stored columns. A NULL in any of them becomes 0.
 */
using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// One account of the chart of accounts (conctb table). con_reduz is the reduced code and
    /// con_cant the parent account; con_anter, con_debito, con_credit and con_atual hold the
    /// balances the trial-balance routines compute.
    /// </summary>
    public class CL_Conctb
    {
        public string con_cod { get; set; }
        public string con_nome { get; set; }
        public string con_cant { get; set; }
        public string con_celorc { get; set; }
        public string con_encer { get; set; }
        public int con_grau { get; set; }
        public string con_modorc { get; set; }
        public DateTime con_movdig { get; set; }
        public string con_ntgru { get; set; }
        public string con_plref { get; set; }
        public int con_reduz { get; set; }
        public double con_saldo { get; set; }
        public string con_tipo { get; set; }
        public string con_dalbetor { get; set; }
        public string con_visext { get; set; }
        public double con_anter { get; set; }
        public double con_debito { get; set; }
        public double con_credit { get; set; }
        public double con_atual { get; set; }

        /// <summary>
        /// Leaves text null, numbers 0 and con_movdig at DateTime.MinValue.
        /// </summary>
        public CL_Conctb()
        {
        }

        public CL_Conctb(NpgsqlDataReader dr)
        {
            con_cod = dr["con_cod"].ToString().Trim();
            con_nome = dr["con_nome"].ToString().Trim();
            con_cant = dr["con_cant"].ToString().Trim();
            con_celorc = dr["con_celorc"].ToString().Trim();
            con_encer = dr["con_encer"].ToString().Trim();
            con_grau = dr["con_grau"] is DBNull ? 0 : Convert.ToInt32(dr["con_grau"]);
            con_modorc = dr["con_modorc"].ToString().Trim();
            // Convert.ToDateTime parses "01/01/0001" with the current culture. Both day-first and
            // month-first order read it as 1 January of year 1, so the result equals
            // DateTime.MinValue either way, and a comparison with MinValue finds a missing date.
            con_movdig = dr["con_movdig"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["con_movdig"]);
            con_ntgru = dr["con_ntgru"].ToString().Trim();
            con_plref = dr["con_plref"].ToString().Trim();
            con_reduz = dr["con_reduz"] is DBNull ? 0 : Convert.ToInt32(dr["con_reduz"]);
            con_saldo = dr["con_saldo"] is DBNull ? 0 : Convert.ToDouble(dr["con_saldo"]);
            con_tipo = dr["con_tipo"].ToString().Trim();
            con_dalbetor = dr["con_dalbetor"].ToString().Trim();
            con_visext = dr["con_visext"].ToString().Trim();
            con_anter = dr["con_anter"] is DBNull ? 0 : Convert.ToDouble(dr["con_anter"]);
            con_debito = dr["con_debito"] is DBNull ? 0 : Convert.ToDouble(dr["con_debito"]);
            con_credit = dr["con_credit"] is DBNull ? 0 : Convert.ToDouble(dr["con_credit"]);
            con_atual = dr["con_atual"] is DBNull ? 0 : Convert.ToDouble(dr["con_atual"]);
        }
    }
}
