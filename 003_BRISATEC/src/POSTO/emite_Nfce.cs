/*
 * Issues an NFC-e for the fuelings handed in, on the consumer series chosen for the user, then
 * adds the litres to the day's nozzle rows. The constructor only fills the grid and total. The
 * click handler reads the condition and calls montaNota, which builds objMovnf, objListMovest,
 * objEmpresa, objParticip and notaEmpresa as shared fields. It hands these to
 * Frm_FinalizaFormaPgto and, only when that returns "OK", calls gravaBicos, which reads objMovnf
 * and objListMovest. montaNota must therefore run before gravaBicos.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using BRISATEC.OUTROS;

namespace BRISATEC.FATURAMENTO
{
    /// <summary>
    /// Issues the NFC-e (model 65) of the items handed in: the fuelings of the fuel-station screen
    /// (origem "ABASTECIMENTO", each product with its nozzle in bico), to the default consumer
    /// (participant 1), through Frm_FinalizaFormaPgto. gravaNF stamps each fueling (mov_idabast)
    /// with the note, and excluiNF takes it off again when the note is refused. After an
    /// authorised note the nozzles' rows of the day take the litres: b_aferic on a pump
    /// calibration (afericao), b_venda otherwise. Opened from the menu, with no items, it only
    /// shows the empty list.
    /// </summary>
    public partial class emite_Nfce : Form
    {
        /// <summary>
        /// Connection string passed on to every NG_ lookup and write in this form.
        /// </summary>
        string con;
        CL_Dalbetor objDalbetor;
        List<CL_Est> listProds;
        string origem;
        bool afericao;
        CL_Empresa objEmpresa;
        CL_Particip objParticip;
        /// <summary>
        /// Name of the company column holding the number used for this note: emp_notas for the main
        /// series, emp_nfce2 to emp_nfce6 otherwise. It is handed to Frm_FinalizaFormaPgto with the
        /// note.
        /// </summary>
        string notaEmpresa;
        /// <summary>
        /// Set by montaNota and rebuilt on every click, so a retry after a cancelled payment starts
        /// from fresh objects.
        /// </summary>
        public CL_Movnf objMovnf;
        public List<CL_Movest> objListMovest;

        public emite_Nfce(string con, CL_Dalbetor objDalbetor, List<CL_Est> listProds, string origem, bool afericao)
        {
            InitializeComponent();
            this.con = con;
            this.objDalbetor = objDalbetor;
            // A null list becomes empty, so the loop and the Count checks below never meet null.
            this.listProds = listProds == null ? new List<CL_Est>() : listProds;
            this.origem = origem;
            this.afericao = afericao;
            Text = "Emite NFC-e" + (origem != "" ? " - " + origem : "") + (afericao ? " (AFERIÇÃO)" : "");

            double total = 0;
            foreach (CL_Est objEst in this.listProds)
            {
                gvItens.Rows.Add(objEst.est_cod, objEst.est_nome, objEst.bico.b_litrosabast, objEst.bico.b_vlrunitabast, objEst.bico.b_totalabast);
                // The total is summed unrounded and only formatted to two decimals for display. It
                // is not the note total, which montaNota builds from rounded item values.
                total = total + objEst.bico.b_totalabast;
            }
            lbTotal.Text = "Total: " + total.ToString("N2");
            // With no items the condition field and the issue button stay hidden, so btnNfce_Click
            // is reached only with at least one item.
            lbCondic.Visible = this.listProds.Count > 0;
            txtCondic.Visible = this.listProds.Count > 0;
            btnNfce.Visible = this.listProds.Count > 0;
        }

        private void btnNfce_Click(object sender, EventArgs e)
        {
            try
            {
                // Dots are stripped before the empty test and the conversion, so "1.234" is read
                // as condition 1234. Text that is not a number makes Convert.ToInt32 throw, and
                // the catch below logs and shows it.
                if (txtCondic.Text.Replace(".", "").Trim() == "")
                {
                    MessageBox.Show("Você deve selecionar uma condição", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtCondic.Focus();
                    return;
                }
                CL_Condic objCondic = new NG_Condic().buscaCondic(Convert.ToInt32(txtCondic.Text.Replace(".", "").Trim()), con);
                if (objCondic == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Any text other than "OK" is the reason the note cannot be built, shown as is.
                string r = montaNota(objCondic);
                if (r != "OK")
                {
                    MessageBox.Show(r, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Frm_FinalizaFormaPgto frmPg = new Frm_FinalizaFormaPgto(objMovnf, objListMovest, null, objParticip, objCondic, objEmpresa, null, null,
                    "VC", "65", "NFCE", "S", notaEmpresa, "", null, objDalbetor, con);
                frmPg.ShowDialog();
                // The nozzle rows are updated only after an authorised note. A failure there is
                // reported but the note stands.
                if (frmPg.retorno == "OK")
                {
                    r = gravaBicos();
                    if (r != "OK")
                    {
                        MessageBox.Show("Não foi possível atualizar os bicos. Erro: " + r, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Any other return (such as a cancelled payment) leaves the form open, so the user
                // can click again and montaNota rebuilds the note.
                if (frmPg.retorno == "OK" || frmPg.retorno == "ERRO")
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the note (objMovnf) and its items (objListMovest) from the items handed in, on
        /// the user's NFC-e series, as emiteNFeAgrupaRequis builds a note from requisitions.
        /// Returns "OK" or the reason the note cannot be issued.
        /// </summary>
        public string montaNota(CL_Condic objCondic)
        {
            objEmpresa = new NG_Empresa().buscaEmpresa(con);
            if (objEmpresa == null)
                return "Não foi possível buscar os dados da empresa";
            // The note always goes to participant "1", whatever the fuelings were.
            objParticip = new NG_Particip().buscaParticip("1", con);
            if (objParticip == null)
                return "Não foi possível buscar os dados do participante";

            // The main series and its counter are the default. They are kept when the user has no
            // NFC-e series or has the main one.
            int nota = objEmpresa.emp_notas;
            string serie = objEmpresa.emp_series;
            notaEmpresa = "emp_notas";
            // Example: u_nfceser "3" with emp_nfce3s "3" takes the number from emp_nfce3 and sets
            // notaEmpresa to "emp_nfce3". A series matching none of the five slots stops the
            // issue.
            if (objDalbetor.u_nfceser != null && objDalbetor.u_nfceser != "" && objDalbetor.u_nfceser != objEmpresa.emp_series)
            {
                serie = objDalbetor.u_nfceser;
                if (objEmpresa.emp_nfce2s == serie)
                {
                    nota = objEmpresa.emp_nfce2;
                    notaEmpresa = "emp_nfce2";
                }
                else if (objEmpresa.emp_nfce3s == serie)
                {
                    nota = objEmpresa.emp_nfce3;
                    notaEmpresa = "emp_nfce3";
                }
                else if (objEmpresa.emp_nfce4s == serie)
                {
                    nota = objEmpresa.emp_nfce4;
                    notaEmpresa = "emp_nfce4";
                }
                else if (objEmpresa.emp_nfce5s == serie)
                {
                    nota = objEmpresa.emp_nfce5;
                    notaEmpresa = "emp_nfce5";
                }
                else if (objEmpresa.emp_nfce6s == serie)
                {
                    nota = objEmpresa.emp_nfce6;
                    notaEmpresa = "emp_nfce6";
                }
                else
                {
                    return "Não foi possível localizar a série de nota fiscal de consumidor";
                }
            }
            // Checked before anything is built, so a refused number or series returns with the
            // note untouched.
            string msgNota = NG_Movnf.liberaEmissao(nota, serie, objParticip.p_clicod, 2, con);
            if (msgNota != "OK")
                return msgNota;

            objMovnf = new CL_Movnf();
            objMovnf.nf_nota = nota;
            objMovnf.nf_serie = serie;
            objMovnf.nf_moddoc = "65";
            objMovnf.nf_data = DateTime.Now;
            objMovnf.nf_empresa = "S";
            // When the company's state differs from the participant's, the condition's c_cfiscuf
            // is used, otherwise c_cfisc.
            objMovnf.nf_grupo = objEmpresa.emp_est != objParticip.p_est ? objCondic.c_cfiscuf : objCondic.c_cfisc;
            objMovnf.nf_desc = objCondic.c_nome;
            objMovnf.nf_clicod = objParticip.p_clicod;
            objMovnf.nf_tipo = 2;
            objMovnf.nf_venda = objCondic.c_venda;
            objMovnf.nf_clnome = objParticip.p_nome;
            objMovnf.nf_cgc = objParticip.p_cgc;
            objMovnf.nf_iest = objParticip.p_iest;
            objMovnf.nf_condic = objCondic.c_cod;
            objMovnf.nf_dalbetor = objDalbetor.u_email;
            objMovnf.nf_usuario = objDalbetor.u_codigo;
            objMovnf.nf_movdig = DateTime.Now;
            objMovnf.nf_emissao = DateTime.Now;
            // Only the date part is kept in text form, and the exit date copies it.
            objMovnf.nf_dhemi = DateTime.Now.ToShortDateString();
            objMovnf.nf_dhsaien = objMovnf.nf_dhemi;
            objMovnf.nf_indpres = "1";
            objMovnf.nf_tpdigit = objEmpresa.emp_tpdigi;
            objMovnf.nf_locemis = "emite_Nfce";
            objMovnf.particip = objParticip;
            // Every observation and text line starts empty rather than null.
            objMovnf.nf_obs1 = objMovnf.nf_obs2 = objMovnf.nf_obs3 = objMovnf.nf_obs4 = objMovnf.nf_obs5 = objMovnf.nf_linha1 = objMovnf.nf_linha2 = objMovnf.nf_linha3 = objMovnf.nf_linha4 = objMovnf.nf_linha5 = objMovnf.nf_linha6 = objMovnf.nf_linha7 = objMovnf.nf_linha8 = objMovnf.nf_linha9 = objMovnf.nf_linha10 = objMovnf.nf_linha11 = objMovnf.nf_linha12 = objMovnf.nf_linha13 = "";

            objListMovest = new List<CL_Movest>();
            foreach (CL_Est objEst in listProds)
            {
                CL_Clasite objClasite = new NG_Clasite().buscaClasite(objEst.est_cfisc, con);
                if (objClasite == null)
                    return "Não foi possível buscar os dados da NCM do produto: " + objEst.est_cod + " - " + objEst.est_nome;
                // The condition's tribut wins when non-zero. With 0, a participant with p_consumid
                // "R" or "N", or a product with no est_tribcf, takes est_tribut; any other takes
                // est_tribcf.
                int tribut = objCondic.c_tribut;
                if (tribut == 0)
                {
                    if (objParticip.p_consumid == "R" || objParticip.p_consumid == "N" || objEst.est_tribcf == 0)
                        tribut = objEst.est_tribut;
                    else
                        tribut = objEst.est_tribcf;
                }
                CL_Tribut objTribut = new NG_Tribut().buscaTribut(tribut, con);
                if (objTribut == null)
                    return "Não foi possível buscar os dados da tributação do produto: " + objEst.est_cod + " - " + objEst.est_nome;
                // The ICMS parameter depends on the tax code and on both states, the company's as
                // origin and the participant's as destination.
                CL_Stribest objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objParticip.p_est, con);
                if (objStribest == null)
                    return "Não foi possível buscar os dados do parâmetro do icm do produto: " + objEst.est_cod + " - " + objEst.est_nome;

                // The fueling as the requisition line that converteOserv reads: its litres, unit
                // price and product.
                CL_Requis objRequis = new CL_Requis();
                objRequis.req_estcod = objEst.est_cod;
                objRequis.req_estnome = objEst.est_nome;
                objRequis.req_qtdade = objEst.bico.b_litrosabast;
                objRequis.req_qtpend = objEst.bico.b_litrosabast;
                objRequis.req_preco = objEst.bico.b_vlrunitabast;
                CL_Oserv objOserv = new CL_Oserv();
                objOserv.o_clicod = objParticip.p_clicod;
                objOserv.o_emis = objMovnf.nf_data;
                objOserv.o_condic = objCondic.c_cod;

                CL_Movest objMovest = new CL_Movest();
                objMovest.stribest = objStribest;
                objMovest.mov_aliq = objStribest.s_aliq;
                // converteOserv fills the item's values from the product, tax data, requisition
                // line and note. The totals below read mov_valor1, mov_base, mov_baseefet,
                // mov_imp, mov_vlpis and mov_vlcof from it.
                objMovest.converteOserv(objEst, objClasite, objTribut, objStribest, objRequis, objOserv, objMovnf, objCondic,
                    objParticip, objEmpresa, objDalbetor.u_email, 0, 0, "N");
                // Nozzle, tank and fueling id are set after converteOserv. gravaBicos groups the
                // items by mov_bico.
                objMovest.mov_bico = objEst.bico.b_cod;
                objMovest.mov_tanque = objEst.bico.b_tanque;
                objMovest.mov_idabast = objEst.bico.b_idabast;
                objListMovest.Add(objMovest);

                // Each item value is rounded before it is added. Example: two items of 10.004 give
                // 20.00, not the 20.008 of an unrounded sum.
                objMovnf.nf_totiten = objMovnf.nf_totiten + Math.Round(objMovest.mov_valor1, 2);
                objMovnf.nf_baseicm = objMovnf.nf_baseicm + Math.Round(objMovest.mov_base, 2);
                objMovnf.nf_baseicmefet = objMovnf.nf_baseicmefet + Math.Round(objMovest.mov_baseefet, 2);
                objMovnf.nf_toticm = objMovnf.nf_toticm + Math.Round(objMovest.mov_imp, 2);
                objMovnf.nf_totpis = objMovnf.nf_totpis + Math.Round(objMovest.mov_vlpis, 2);
                objMovnf.nf_totcof = objMovnf.nf_totcof + Math.Round(objMovest.mov_vlcof, 2);
            }
            // The note total is the item total alone; no discount or other charge enters it.
            objMovnf.nf_totnota = Math.Round(objMovnf.nf_totiten, 2);
            return "OK";
        }

        /// <summary>
        /// The nozzles' rows of the note's day (bico, one per nozzle and date) take the litres of
        /// the note's items through NG_Bico.atualizarBicos: the row of the day when there is one,
        /// a new row otherwise. Items of a nozzle already met add to that item's row.
        /// </summary>
        public string gravaBicos()
        {
            for (int i = 0; i < objListMovest.Count; i++)
            {
                CL_Bico objBico = null;
                // Looks back over the earlier items for the one already tagged "FECHAMENTO" with
                // the same nozzle. Only one item per nozzle carries that tag, because later items
                // of that nozzle are set to "" below.
                for (int j = 0; j < i; j++)
                {
                    if (objListMovest[j].est.bico.b_tipo == "FECHAMENTO" && objListMovest[j].est.bico.b_cod == objListMovest[i].mov_bico)
                    {
                        objBico = objListMovest[j].est.bico;
                    }
                }
                if (objBico == null)
                {
                    // First item of a nozzle: the stored row of that nozzle for the note's date,
                    // if any.
                    objBico = new NG_Bico().buscaBico(objListMovest[i].mov_bico, objMovnf.nf_data.Date, con);
                    if (objBico == null)
                    {
                        // The texts that listarTodosBicos leaves unread; atualizarBicos writes
                        // every column.
                        objBico = objListMovest[i].est.bico;
                        // With no stored row, the item's own fueling object becomes the day's row,
                        // dated with the note's date.
                        objBico.b_data = objMovnf.nf_data.Date;
                        objBico.b_calc = "";
                        objBico.b_trancar = "";
                        objBico.b_motivo = "";
                        objBico.b_nomeint = "";
                        objBico.b_cnpjint = "";
                        objBico.b_cpfint = "";
                        // b_altera 0 marks a new row for atualizarBicos and 1 an existing one.
                        objBico.b_altera = 0;
                    }
                    else
                    {
                        objBico.b_altera = 1;
                    }
                    objBico.b_tipo = "FECHAMENTO";
                    // The item now carries the day's row, tagged so later items of the same nozzle
                    // find it.
                    objListMovest[i].est.bico = objBico;
                }
                else
                {
                    // A later item of a nozzle already met adds to the earlier item's row.
                    // Example: 20 and 15 litres on the same nozzle leave 35 litres on the first
                    // item's row.
                    objListMovest[i].est.bico.b_tipo = "";
                }

                if (afericao)
                    objBico.b_aferic = objBico.b_aferic + Convert.ToInt32(objListMovest[i].mov_qtdade);
                else
                    objBico.b_venda = objBico.b_venda + objListMovest[i].mov_qtdade;
            }
            // Returns whatever atualizarBicos returns; the caller treats anything but "OK" as an
            // error text.
            return NG_Bico.atualizarBicos(objListMovest, con);
        }
    }
}
