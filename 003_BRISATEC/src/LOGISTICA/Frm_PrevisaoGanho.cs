/*
 * Lets the user pick a date range, a date field, a courier, a model, a report type and an
 * ordering, then loads matching deliveries and shows them in an embedded RDLC report. The
 * constructor fills the ordering and courier combos and stores the courier list and company record
 * in static fields. The search handler depends on those fields being set first: it validates the
 * dates, queries NG_Entrega.consultaPgtoAwb, picks the report by model and type, works out
 * ASSINATURA totals and sets the company header parameters. Last, it binds the result list as the
 * "dsPgto" data source.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using CLASSE;
using NEGOCIO;
using System.Windows.Forms;
using System.IO.Compression;

namespace BRISATEC.LOGISTICA
{
    public partial class Frm_PrevisaoGanho : Form
    {
        #region DECLARFAÇÕES

        /// <summary>
        /// Static, so every instance of this form shares these two fields and each new instance
        /// overwrites them. The search handler reads both, so a form opened later replaces the data
        /// an earlier open form will use.
        /// </summary>
        static List<CL_Mecanico> objListMec;
        static CL_Empresa objEmpresa;
        private string con;

        public Frm_PrevisaoGanho(string con)
        {
            try
            {
                this.con = con;
                // Must run before any combo is touched, because the controls are created here.
                InitializeComponent();

                // The order options bind through the designer's DisplayMember "descricao" and
                // ValueMember "codigo". The search handler later selects the "T" entry by that
                // value.
                List<CL_TiposDDL> ordem = new List<CL_TiposDDL>();
                ordem = CL_TiposDDL.carregarOrdemEntrega();
                if (ordem != null)
                {
                    cmbOrdem.DataSource = ordem;
                }
                else
                {
                    MessageBox.Show("Erro ao listar as ordens da entrega", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }



                //CARREGA OS COMBOBOX ORIGEM
                objListMec = new NG_Mecanico().listar(con, 0);
                // Three cases. A filled list gets the two extra entries and is bound. An empty
                // list only shows a message and leaves the combo unbound. A null list is treated
                // as a load error.
                if (objListMec != null && objListMec.Count > 0)
                {
                    objListMec.Add(new CL_Mecanico() { mec_cod = 0, mec_codNome = "SEM ENTREGADOR" });
                    objListMec.Add(new CL_Mecanico() { mec_cod = -1, mec_codNome = "TODOS" });
                    cmbEntregadores.DataSource = objListMec;
                    cmbEntregadores.SelectedValue = -1;
                }
                else if(objListMec != null && objListMec.Count == 0)
                {
                    MessageBox.Show("Não há entregadores cadastrados:", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Erro ao listar os entregadores", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


                // BUSCA DADOS DA EMPRESA
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                // A null company only shows a message. The search handler still reads
                // objEmpresa.emp_foto, so a search then throws and lands in that handler's catch
                // block.
                if (objEmpresa == null)
                {
                    MessageBox.Show("Erro ao buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                cmbModelo.SelectedIndex = 0;
                cmbData.SelectedIndex = 0;
                cmbTipo.SelectedIndex = 0;
            }
            catch (Exception erro)
            {
                // Any failure while loading is logged through the connection and shown in full.
                // The form still opens, possibly with some combos unbound.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        private void Frm_PrevisaoGanho_Load(object sender, EventArgs e)
        {
            // The viewer starts hidden (Visible is false in the designer) and stays hidden until a
            // search succeeds.
            rptvPrev.RefreshReport();
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            try
            {
                // Hidden at the start of every search, so a failed or rejected search does not
                // leave an older report on screen.
                rptvPrev.Visible = false;
                // With the mask "00/00/0000", an empty box reads "  /  /". Removing the slashes
                // and trimming leaves "", which is how a blank date is caught. A partly typed date
                // passes this check, and Convert.ToDateTime then throws into the catch block.
                if(txtDataI.Text.Replace("/", "").Trim() != "")
                {
                    if(txtDataF.Text.Replace("/", "").Trim() != "")
                    {
                        DateTime dataI = Convert.ToDateTime(txtDataI.Text);
                        DateTime dataF = Convert.ToDateTime(txtDataF.Text);
                        // Turns the chosen label into the date field argument for the query. "DATA
                        // RECEBIMENTO" falls through to the else branch and becomes "e_datastat".
                        string data = cmbData.SelectedItem.ToString();
                        if(data == "DATA ENTREGA")
                        {
                            data = "e_dataentreg";
                        }else if (data == "DATA ENCOMENDA")
                        {
                            data = "e_dataenco";
                        }
                        else
                        {
                            data = "e_datastat";
                        }

                        // Both summary types force the order entry whose codigo is "T" before
                        // cmbOrdem.SelectedValue is read for the query.
                        if(cmbTipo.SelectedItem.ToString() == "RESUMO ENTREGADOR" || cmbTipo.SelectedItem.ToString() == "RESUMO COMPLETO")
                        {
                            cmbOrdem.SelectedValue = "T";
                        }

                        // img holds the photo name as read here. For models other than ASSINATURA
                        // it is never rebuilt, so an empty emp_foto gives img = "", even after the
                        // "DORLANEX" default below.
                        string img = objEmpresa.emp_foto;
                        List<CL_Entrega> listRetorno = new NG_Entrega().consultaPgtoAwb(dataI, dataF, cmbModelo.SelectedItem.ToString(), cmbEntregadores.SelectedValue.ToString(), cmbOrdem.SelectedValue.ToString(),"", data, con);
                        if (listRetorno != null)
                        {
                            // This default is written into the static company record, so it
                            // carries over to later searches and to other open instances.
                            if (objEmpresa.emp_foto == "")
                            {
                                objEmpresa.emp_foto = "DORLANEX";
                            }
                            // The designer adds its own "dsPgto" source, so the sources are
                            // cleared before the report is switched.
                            rptvPrev.LocalReport.DataSources.Clear();
                            if (cmbModelo.SelectedItem.ToString().Trim() == "ECOMMERCE")
                            {
                                if(cmbTipo.SelectedItem.ToString() == "COMPLETO")
                                {
                                    rptvPrev.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvConsPgtoAwb.rdlc";
                                }
                                else if(cmbTipo.SelectedItem.ToString() == "ENTREGADOR")
                                {
                                    rptvPrev.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvConsPgtoAwbEntregador.rdlc";
                                }
                                else if (cmbTipo.SelectedItem.ToString() == "RESUMO COMPLETO")
                                {
                                    // Both summary types share one report definition and are told
                                    // apart only by the "tipo" parameter. SetParameters checks
                                    // names against the loaded definition, so the resource has to
                                    // be set first.
                                    rptvPrev.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvResumoCompletoEntregas.rdlc";
                                    ReportParameter p = new ReportParameter("tipo", "COMPLETO");
                                    rptvPrev.LocalReport.SetParameters(p);
                                }
                                else if (cmbTipo.SelectedItem.ToString() == "RESUMO ENTREGADOR")
                                {
                                    rptvPrev.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvResumoCompletoEntregas.rdlc";
                                    ReportParameter p = new ReportParameter("tipo", "RESUMIDO");
                                    rptvPrev.LocalReport.SetParameters(p);
                                }
                                else
                                {
                                    MessageBox.Show("Erro no tipo do relatório", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                }
                            }
                            else if (cmbModelo.SelectedItem.ToString().Trim() == "ASSINATURA")
                            {
                                // Local reports refuse images given by file path unless this is
                                // on. The "img" parameter built below is such a path. The flag
                                // stays on for later searches.
                                rptvPrev.LocalReport.EnableExternalImages = true;

                                if(cmbTipo.SelectedItem.ToString() == "COMPLETO")
                                {
                                    rptvPrev.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvConsPgtoAssinatura.rdlc";
                                    // These running sums feed the ten report parameters set after
                                    // the totalling loop.
                                    int entregas3 = 0;
                                    int entregasAbril = 0;
                                    double rec3 = 0;
                                    double recAbril = 0;
                                    double totalEntregador = 0;
                                    double entEntregador = 0;
                                    double desconto = 0;
                                    double totalEntregadores = 0;
                                    double totalAbril = 0;
                                    double total3 = 0;

                                    int entreg3Assin = 0;
                                    double valorEnt3Assin = 0;
                                    int entreg3AssinNome = 0;       // CASO FOR UM ENTREGADOR ATRIBUIR A NENHUM 3ª APENAS
                                    Dictionary<int, int> entregasAssin = new Dictionary<int, int>();

                                    // First pass, and it only covers rows whose courier has
                                    // mec_vlrassina exactly 999.99. It adds up e_abril plus e_tres
                                    // per courier id. For example, rows for courier 7 with (3,2)
                                    // and (1,4) give entregasAssin[7] = 10.
                                    foreach(CL_Entrega c in listRetorno)
                                    {
                                        if(c.entregador.mec_vlrassina == 999.99)
                                        {
                                            // Only the id from the last matching row is kept in
                                            // entreg3AssinNome. Deliveries are also counted per
                                            // courier in entregasAssin.
                                            entreg3AssinNome = c.E_idEntregador;
                                            entreg3Assin += (c.e_abril + c.e_tres);
                                            // Every matching row sets this to the same fixed 185,
                                            // so the value does not depend on which row matched
                                            // last.
                                            valorEnt3Assin = 185;
                                            int qtdeAssin;
                                            // When the id is missing, TryGetValue leaves qtdeAssin
                                            // at 0, so the first row for a courier starts from
                                            // zero.
                                            entregasAssin.TryGetValue(c.E_idEntregador, out qtdeAssin);
                                            entregasAssin[c.E_idEntregador] = qtdeAssin + c.e_abril + c.e_tres;
                                        }
                                    }
                                    if(entregasAssin.Count > 0)
                                    {
                                        // Second pass, and it skips id 0. It spreads 185 over each
                                        // courier's summed deliveries, writing the per-unit value
                                        // into every row of that courier: 185 / 10 = 18.5 for
                                        // courier 7. A courier whose sum is 0 gets an infinite
                                        // value, because double division does not throw.
                                        foreach(CL_Entrega d in listRetorno)
                                        {
                                            if(d.E_idEntregador > 0 && entregasAssin.ContainsKey(d.E_idEntregador))
                                                d.e_vlrassina = valorEnt3Assin / entregasAssin[d.E_idEntregador];
                                        }
                                    }

                                    // Runs after the rates are rewritten, so these totals use the
                                    // new e_vlrassina. Example row: abril 3, tres 2, vlrassina
                                    // 18.5, vlrensac 1.5, protocolo 1, reclamacoes 0. That gives
                                    // delivery 5*20 = 100, discount 1*20 = 20 and net 80. The
                                    // pairs totalEntregador/totalEntregadores, rec3/total3 and
                                    // recAbril/totalAbril each receive the same sums.
                                    foreach(CL_Entrega a in listRetorno)
                                    {
                                        entregas3 += a.e_tres;
                                        entregasAbril += a.e_abril;
                                        rec3 += (a.e_tres * a.e_vlrreceb);
                                        recAbril += (a.e_abril * a.e_vlrreceb);
                                        totalEntregador += (((a.e_abril + a.e_tres) * (a.e_vlrassina + a.e_vlrensac)) - ((a.e_protocolo + a.e_reclamacoes) * (a.e_vlrassina + a.e_vlrensac)));
                                        entEntregador += ((a.e_abril + a.e_tres) * (a.e_vlrassina + a.e_vlrensac));
                                        desconto += ((a.e_protocolo + a.e_reclamacoes) * (a.e_vlrassina + a.e_vlrensac));
                                        totalEntregadores += (((a.e_abril + a.e_tres) * (a.e_vlrassina + a.e_vlrensac)) - ((a.e_protocolo + a.e_reclamacoes) * (a.e_vlrassina + a.e_vlrensac)));
                                        totalAbril += (a.e_abril * a.e_vlrreceb);
                                        total3 += (a.e_tres * a.e_vlrreceb);
                                    }

                                    // Parameters are passed as text. double.ToString uses the
                                    // current culture, so the report gets the local decimal
                                    // separator.
                                    ReportParameter P1 = new ReportParameter("qtdeTres", entregas3.ToString());
                                    rptvPrev.LocalReport.SetParameters(P1);
                                    ReportParameter P2 = new ReportParameter("qtdeAbril", entregasAbril.ToString());
                                    rptvPrev.LocalReport.SetParameters(P2);
                                    ReportParameter P3 = new ReportParameter("receitaTres", rec3.ToString());
                                    rptvPrev.LocalReport.SetParameters(P3);
                                    ReportParameter P4 = new ReportParameter("receitaAbril", recAbril.ToString());
                                    rptvPrev.LocalReport.SetParameters(P4);
                                    ReportParameter P5 = new ReportParameter("totalEntregador", totalEntregador.ToString());
                                    rptvPrev.LocalReport.SetParameters(P5);
                                    ReportParameter P6 = new ReportParameter("entregaEntregador", entEntregador.ToString());
                                    rptvPrev.LocalReport.SetParameters(P6);
                                    ReportParameter P7 = new ReportParameter("descontoEntregador", desconto.ToString());
                                    rptvPrev.LocalReport.SetParameters(P7);
                                    ReportParameter P8 = new ReportParameter("totalEntregadores", totalEntregadores.ToString());
                                    rptvPrev.LocalReport.SetParameters(P8);
                                    ReportParameter P9 = new ReportParameter("abrilTotal", totalAbril.ToString());
                                    rptvPrev.LocalReport.SetParameters(P9);
                                    ReportParameter P10 = new ReportParameter("tresTotal", total3.ToString());
                                    rptvPrev.LocalReport.SetParameters(P10);
                                }
                                else
                                {
                                    // Every non-COMPLETO type under ASSINATURA uses this one
                                    // report, which gets none of the ten totals.
                                    rptvPrev.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvConsPgtoAssinaturaEntreg.rdlc";
                                }
                                // Example: emp_pasta "C:\ERP\" with no photo gives
                                // "C:\ERP\dorlanex\DORLANEX.jpg". emp_pasta must end with a
                                // separator.
                                img = objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg";

                                // Only ASSINATURA reports receive "periodo". ToShortDateString
                                // follows the current culture, for example "01/03/2024 à
                                // 31/03/2024" under a day-first culture.
                                ReportParameter p = new ReportParameter("periodo", dataI.ToShortDateString() + " à " + dataF.ToShortDateString());
                                rptvPrev.LocalReport.SetParameters(p);
                            }

                            

                            string entregador = "";
                            foreach (CL_Mecanico m in objListMec)
                            {
                                if (m.mec_cod == Convert.ToInt32(cmbEntregadores.SelectedValue))
                                {
                                    entregador = m.mec_codNome;
                                }
                            }
                            // These header parameters are set for every model, so each report
                            // definition the viewer may hold has to declare all of them, plus
                            // "entregador" and "img".
                            ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                            ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende);
                            ReportParameter emp_nr = new ReportParameter("emp_nr", objEmpresa.emp_nr.ToString());
                            ReportParameter emp_bairro = new ReportParameter("emp_bairro", objEmpresa.emp_bairro);
                            ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida);
                            ReportParameter emp_est = new ReportParameter("emp_est", objEmpresa.emp_est);
                            ReportParameter emp_cep = new ReportParameter("emp_cep", objEmpresa.emp_cep);
                            ReportParameter emp_comend = new ReportParameter("emp_comend", objEmpresa.emp_comend);
                            ReportParameter emp_fone = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                            ReportParameter entregadorRel = new ReportParameter("entregador", entregador);
                            ReportParameter imgT = new ReportParameter("img", img);
                            // The name has to match the dataset name used in the RDLC files, the
                            // same "dsPgto" the designer uses.
                            ReportDataSource reportDataSource = new ReportDataSource("dsPgto", listRetorno);

                            rptvPrev.LocalReport.SetParameters(emp_bairro);
                            rptvPrev.LocalReport.SetParameters(emp_cep);
                            rptvPrev.LocalReport.SetParameters(emp_cida);
                            rptvPrev.LocalReport.SetParameters(emp_comend);
                            rptvPrev.LocalReport.SetParameters(emp_ende);
                            rptvPrev.LocalReport.SetParameters(emp_est);
                            rptvPrev.LocalReport.SetParameters(emp_fone);
                            rptvPrev.LocalReport.SetParameters(emp_nome);
                            rptvPrev.LocalReport.SetParameters(emp_nr);
                            rptvPrev.LocalReport.SetParameters(entregadorRel);
                            rptvPrev.LocalReport.SetParameters(imgT);

                            // Clears again so the viewer holds exactly one "dsPgto" source bound
                            // to the new list.
                            rptvPrev.LocalReport.DataSources.Clear();
                            rptvPrev.LocalReport.DataSources.Add(reportDataSource);
                            rptvPrev.Visible = true;
                            // Showing the viewer alone does not re-render it. RefreshReport
                            // processes the newly set definition, parameters and data.
                            rptvPrev.RefreshReport();
                        }
                        else
                        {
                            // Only a null result lands here. An empty but non-null list still
                            // renders the report with no rows.
                            rptvPrev.Visible = false;
                            MessageBox.Show("Não foi possível retornar nenhum resultado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Preencher data final", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Preencher data inicial", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                
            }
            catch(Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Frm_PrevisaoGanho_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so the form sees Enter before the focused control
            // does.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // Handled plus SuppressKeyPress keep the focused control from also processing the
                // Enter press.
                e.SuppressKeyPress = true;
                // Shift+Enter moves backward and plain Enter moves forward. The remaining
                // arguments limit the move to tab stops, include nested controls and wrap around
                // at the ends.
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }
    }
}
