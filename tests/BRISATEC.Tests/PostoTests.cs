/*
 * Drives the fuel station's NFC-e path through the business layer and the tank screen. Each test
 * seeds its own rows keyed by one random six-digit number m. The first test builds a note from two
 * fuelings with emite_Nfce.montaNota and saves it with NG_Movnf.gravaNF. It then either deletes
 * the note with excluiNF or keeps it and calls gravaBicos, checking abastecimentos and bico each
 * time. The second test calls Cad_Tanques handlers in order inside tela and checks both the
 * collected messages and the tank rows left.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using NEGOCIO;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// The fuel station: the NFC-e that emite_Nfce builds from Frm_Abastecimentos' fuelings, saved
    /// and dropped as Frm_FinalizaFormaPgto does on the service's answer.
    /// </summary>
    public class PostoTests
    {
        [Fact]
        public void emite_Nfce_authorised_note_invoices_the_fuelings_and_fills_the_nozzle_refused_note_leaves_them()
        {
            // Sets the culture that the code under test uses to format and parse numbers and
            // dates.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            // m, from 100000 to 999998, serves as nozzle, tax, condition and note number at once.
            int m = new Random().Next(100000, 999999);
            // For m = 123456 this gives product POS123456 and series P456.
            string prod = "POS" + m, serie = "P" + (m % 1000);
            // Participant 1 is inserted only if missing.
            exec("INSERT INTO particip (p_cod, p_nome, p_est) SELECT 1, 'CONSUMIDOR', 'SP' WHERE NOT EXISTS (SELECT 1 FROM particip WHERE p_cod=1)");
            // Moves the sequence to the highest code, so later inserts that omit p_cod don't reuse
            // an existing one.
            exec("SELECT setval('particip_p_cod_seq', (SELECT MAX(p_cod) FROM particip))");
            // Sets the note counter and series on every empresa row; the fuelings are later
            // expected to carry number m and this series.
            exec("UPDATE empresa SET emp_nfce6=@p0, emp_nfce6s=@p1", m, serie);
            exec("INSERT INTO tribut (tri_cod, tri_nome, tri_issqn) VALUES (@p0, 'COMBUSTIVEL', 'N')", m);
            // The state pair comes from the company and participant 1, so the tax rule for CFOP
            // 5656 and tax m matches this sale.
            exec("INSERT INTO stribest (s_cfop, s_tribut, s_ufori, s_ufdes, s_cst, s_aliq, s_base) SELECT '5656', @p0, COALESCE(emp_est, ''), (SELECT COALESCE(p_est, '') FROM particip WHERE p_cod=1), '60', 0, 0 FROM empresa", m);
            exec("INSERT INTO clasite (cf_codigo, cf_cstpiss, cf_incpis) VALUES (@p0, '04', 'N')", prod);
            exec("INSERT INTO est (est_cod, est_nome, est_cfisc, est_unid, est_tpprod) VALUES (@p0, 'GASOLINA', @p0, 'L', 'C')", prod);
            // In-state and out-of-state CFOPs for condition m, with tax m.
            exec("INSERT INTO condic (c_cod, c_nome, c_cfisc, c_cfiscuf, c_venda, c_movest, c_dupl, c_tribut) VALUES (@p0, 'A VISTA', '5656', '6656', 'S', 'S', 'N', @p0)", m);
            List<CL_Est> itens = new List<CL_Est>();
            // 20 and 30 litres at 5.89 give 117.8 and 176.7: 294.5 in total and 50 litres.
            foreach (double litros in new[] { 20.0, 30.0 })
            {
                // a_nota 0 marks the fueling as not invoiced. The returned a_id is put on the
                // nozzle object so the note can find this fueling.
                int a_id = Convert.ToInt32(exec("INSERT INTO abastecimentos (a_bico, a_data, a_litros, a_valor, a_total, a_estcod, a_nota) VALUES (@p0, CURRENT_DATE, @p1, 5.89, @p2, @p3, 0) RETURNING a_id", m, litros, litros * 5.89, prod));
                // A separate CL_Est per fueling, so the two items don't share one bico.
                CL_Est est = new NG_Est().buscaProd(prod, con);
                est.bico = new CL_Bico { b_cod = m, b_estcod = prod, b_tanque = 1, b_litrosabast = litros, b_vlrunitabast = 5.89, b_totalabast = litros * 5.89, b_idabast = a_id };
                itens.Add(est);
            }
            CL_Dalbetor usuario = new CL_Dalbetor { u_codigo = 1, u_email = "admin@localhost", u_nfceser = serie };
            CL_Condic condic = new NG_Condic().buscaCondic(m, con);

            // Refused: the note is saved, then dropped (Frm_FinalizaFormaPgto.emiteNota).
            var fm = new BRISATEC.FATURAMENTO.emite_Nfce(con, usuario, itens, "ABASTECIMENTO", false);
            Assert.Equal("OK", fm.montaNota(condic));
            Assert.Equal("OK", NG_Movnf.gravaNF(fm.objMovnf, fm.objListMovest, null, null, null, "", null, null, null, con));
            // excluiNF works on nf_id, which is read back after saving.
            fm.objMovnf.nf_id = NG_Movnf.buscaIdNf(fm.objMovnf, con);
            Assert.Equal("OK", NG_Movnf.excluiNF(fm.objMovnf, null, "S", "", con));
            // Deleting the note leaves both fuelings uninvoiced.
            Assert.Equal(2L, Convert.ToInt64(exec("SELECT COUNT(*) FROM abastecimentos WHERE a_bico=@p0 AND a_nota=0", m)));

            // Authorised: the fuelings carry the note, the nozzle's row of the day its 50 litres.
            fm = new BRISATEC.FATURAMENTO.emite_Nfce(con, usuario, itens, "ABASTECIMENTO", false);
            Assert.Equal("OK", fm.montaNota(condic));
            // 117.8 + 176.7, compared to two decimal places.
            Assert.Equal(294.5, fm.objMovnf.nf_totnota, 2);
            Assert.Equal("OK", NG_Movnf.gravaNF(fm.objMovnf, fm.objListMovest, null, null, null, "", null, null, null, con));
            // gravaBicos writes the note's number, series and date onto the fuelings and adds
            // their litres to the nozzle's row for the day.
            Assert.Equal("OK", fm.gravaBicos());
            Assert.Equal(2L, Convert.ToInt64(exec("SELECT COUNT(*) FROM abastecimentos WHERE a_bico=@p0 AND a_nota=@p1 AND a_serie=@p2 AND a_datanf=CURRENT_DATE", m, (long)m, serie)));
            // 20 + 30 litres.
            Assert.Equal(50m, Convert.ToDecimal(exec("SELECT b_venda FROM bico WHERE b_cod=@p0 AND b_data=CURRENT_DATE", m)));
        }

        // Cad_Tanques in delete mode: a tank number first mistyped, then a day without a record,
        // then the day of the record. Confirming deletes that day's record and writes none.
        [Fact]
        public void Cad_Tanques_delete_mode_deletes_the_days_record_and_writes_none_for_other_days()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            int m = new Random().Next(100000, 999999);
            // One tank row, dated the day that is finally typed.
            exec("INSERT INTO tanque (t_tanque, t_estcod, t_data, t_abertura, t_entrada, t_disponi, t_saida, t_escrit, t_perda, t_ganho, t_fechafis) VALUES (@p0, 'TQ', '2026-01-15', 1000, 0, 1000, 0, 1000, 0, 0, 1000)", m);
            var frm = new BRISATEC.POSTO.Cad_Tanques(con);
            var textos = tela(delegate
            {
                chama(frm, "btnExclusao_Click", null, EventArgs.Empty);
                // m + 1000000 is a tank number with no rows.
                digita(frm, "txtTanque", (m + 1000000).ToString());
                chama(frm, "txtTanque_Leave", null, EventArgs.Empty);
                digita(frm, "txtTanque", m.ToString());
                chama(frm, "txtTanque_Leave", null, EventArgs.Empty);
                // A day without a record for this tank.
                digita(frm, "txtData", "16/01/2026");
                chama(frm, "txtData_Leave", null, EventArgs.Empty);
                digita(frm, "txtData", "15/01/2026");
                chama(frm, "txtData_Leave", null, EventArgs.Empty);
                chama(frm, "btnConfirma_Click", null, EventArgs.Empty);
            });
            // Across the mistyped tank and the day without a record, exactly one message is shown.
            Assert.Equal(new[] { "Movimento nao encontrado: " }, textos);
            // Zero rows: the record was deleted, and none was written for the other day.
            Assert.Equal(0L, Convert.ToInt64(exec("SELECT COUNT(*) FROM tanque WHERE t_tanque=@p0", m)));
        }
    }
}
