using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Day-by-day money summary, built from the same sources as DB_ResumoDiario: notes in movnf,
    /// receipts in movduprec, payments in movduppag and open titles in duprec and duppag.
    /// </summary>
    public class DB_Movdia : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// One CL_Movdia per day from dataI to dataF: notes without titles (m_avista) and with
        /// titles (m_aprazo), of sales or, with tipo "C", of purchases; amounts received and paid
        /// that day; amounts still open that fall due that day (m_naoreceb, m_naopg) and open
        /// amounts already overdue on that day (m_atrasreceb, m_atraspg). Null on failure.
        /// </summary>
        public static List<CL_Movdia> buscaMov(DateTime dataI, DateTime dataF, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT d::date AS m_data, " +
                "(SELECT COALESCE(SUM(nf_totnota), 0) FROM movnf LEFT JOIN grupo ON nf_grupo=gru_cod WHERE nf_data=d::date AND nf_tipo=@nf_tipo AND nf_dupl=0 AND (gru_tplct='S' OR gru_tplct='T')) AS avista, " +
                "(SELECT COALESCE(SUM(nf_totnota), 0) FROM movnf LEFT JOIN grupo ON nf_grupo=gru_cod WHERE nf_data=d::date AND nf_tipo=@nf_tipo AND nf_dupl<>0 AND (gru_tplct='S' OR gru_tplct='T')) AS aprazo, " +
                "(SELECT COALESCE(SUM(mr_valor), 0) FROM movduprec WHERE mr_data=d::date AND mr_acumul='C') AS receb, " +
                "(SELECT COALESCE(SUM(mr_valor), 0) FROM movduppag WHERE mr_data=d::date AND mr_acumul='D') AS pgto, " +
                "(SELECT COALESCE(SUM(dup_valor-dup_vlpgto), 0) FROM duprec WHERE dup_vcto=d::date AND dup_valor-dup_vlpgto > 0) AS naoreceb, " +
                "(SELECT COALESCE(SUM(dup_valor-dup_vlpgto), 0) FROM duppag WHERE dup_vcto=d::date AND dup_valor-dup_vlpgto > 0) AS naopg, " +
                "(SELECT COALESCE(SUM(dup_valor-dup_vlpgto), 0) FROM duprec WHERE dup_vcto<d::date AND dup_valor-dup_vlpgto > 0) AS atrasreceb, " +
                "(SELECT COALESCE(SUM(dup_valor-dup_vlpgto), 0) FROM duppag WHERE dup_vcto<d::date AND dup_valor-dup_vlpgto > 0) AS atraspg " +
                "FROM generate_series(@dataI::date, @dataF::date, interval '1 day') d ORDER BY 1";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI.Date);
            cmd.Parameters.AddWithValue("dataF", dataF.Date);
            cmd.Parameters.AddWithValue("nf_tipo", tipo == "C" ? 1 : 2);

            List<CL_Movdia> lista = new List<CL_Movdia>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    lista.Add(new CL_Movdia
                    {
                        m_data = Convert.ToDateTime(dr["m_data"]),
                        m_avista = Math.Round(Convert.ToDouble(dr["avista"]), 2),
                        m_aprazo = Math.Round(Convert.ToDouble(dr["aprazo"]), 2),
                        m_receb = Math.Round(Convert.ToDouble(dr["receb"]), 2),
                        m_pgto = Math.Round(Convert.ToDouble(dr["pgto"]), 2),
                        m_naoreceb = Math.Round(Convert.ToDouble(dr["naoreceb"]), 2),
                        m_naopg = Math.Round(Convert.ToDouble(dr["naopg"]), 2),
                        m_atrasreceb = Math.Round(Convert.ToDouble(dr["atrasreceb"]), 2),
                        m_atraspg = Math.Round(Convert.ToDouble(dr["atraspg"]), 2)
                    });
                }
                dr.Close();
                return lista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
