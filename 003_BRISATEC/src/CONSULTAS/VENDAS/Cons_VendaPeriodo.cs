/*
 * Queries sales movements over a date range and a group/subgroup range, then shows them in a
 * report viewer. The constructor loads the company record, which the report needs, and closes the
 * form if that load fails. btnConsulta_Click reads the date pickers and numeric boxes, calls
 * NG_Movest.buscarListaMovimento, makes a second call for chart data when "Gráfico + Vendido" is
 * Sim, and passes both lists to Frm_ExibeRelatorio. Enter moves focus between fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NEGOCIO;
using CLASSE;
using BRISATEC.TELA_RELATORIO;

namespace BRISATEC.CONSULTAS.VENDAS
{
    public partial class Cons_VendaPeriodo : Form
    {
        /// <summary>
        /// Connection string passed to every business-layer call and to the error logger.
        /// </summary>
        string con;
        private CL_Est objEst;
        /// <summary>
        /// Set once in the constructor and passed to the report; if it is null the form closes
        /// before use.
        /// </summary>
        private CL_Empresa objEmpresa;
        private CL_Dalbetor objDalbetor;
        List<CL_Centrocustos> objListCentroCusto;

        public Cons_VendaPeriodo(string con, CL_Dalbetor objDalbetor)
        {
            try
            {
                this.con = con;
                InitializeComponent();
                this.objDalbetor = objDalbetor;

                //busca dados da empresa
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The close waits for the Shown event because the window is not yet displayed
                    // while the constructor runs.
                    this.Shown += (s, ev) => this.Close();
                    return;
                }

                //BUSCA TIPOS DE DOCUMENTOS:
                List<CL_TiposDDL> objTiposDe = new List<CL_TiposDDL>();
                objTiposDe = CL_TiposDDL.carregarTiposDocumento();

                List<CL_Dalbetor> objConsultaLoja = new NG_Dalbetor().listar(con);

                objListCentroCusto = new NG_Centrocustos().listar(con, "");
             
            }
            catch (Exception ex)
            {
                // The error is logged and shown, but the form stays open.
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConsulta_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime dataI = Convert.ToDateTime(txtDatai.Value);
                DateTime dataF = Convert.ToDateTime(txtDataf.Value);
                string grupo = "";
                
                //trata grupos
                int grupoI = Convert.ToInt32(txtGrupI.Text.Replace(".", ""));
                // Like grupoI above, dots are stripped before parsing, so "1.250" becomes 1250;
                // empty or non-numeric text throws and is handled by the catch below.
                int grupoF = Convert.ToInt32(txtGrupoF.Text.Replace(".", ""));
                int subGrupoI = Convert.ToInt32(txtSubGrupI.Text.Replace(".", ""));
                int subGrupoF = Convert.ToInt32(txtSubGRupoF.Text.Replace(".", ""));
                // Fixed filters for this screen: the same operation, report types and movement
                // table on every query; product and cost-center ranges are left empty.
                string oper = "CS";
                string tipoRel = "V";
                string tipoRelS = "T";
                string tabelaMov = "nf_movdig";
                string exibeGrupo = "N";
                // Radio buttons become "S"/"N" flags; both groups default to Não in the designer.
                string grafico = rdbGrafSim.Checked ? "S" : "N";
                string apenasGrafico = rdbSoGrafSim.Checked ? "S" : "N";
                int codGrupoI = 0;
                int subGrupoI2 = 0;
                string ordena = "S";
                string codProdutoI = "";
                string codProdutoF = "";
                string codCentroCustoInicial = "";
                string codCentroCustoFinal = "";
  
                //busca dados para o relatório:
                List<CL_Movest> objMovest = new NG_Movest().buscarListaMovimento(0, 0, oper, dataI, dataF, tipoRel, grupoI, grupoF, subGrupoI, subGrupoF, grupo, 0, 0,
                    "TODOS", codProdutoI, codProdutoF, codCentroCustoInicial, 0, codCentroCustoFinal, tabelaMov, "S", "N", codGrupoI, tipoRelS, subGrupoI2, con);

                // Three outcomes: a non-empty list opens the report, an empty list means no
                // matching data, and null is treated as a query error.
                if (objMovest != null && objMovest.Count > 0)
                {
                    // Starts as an empty, non-null list, so the null check below still passes and
                    // the report gets no chart rows when no chart is requested.
                    List<CL_Movest> objMovPro = new List<CL_Movest>();
                    if (grafico == "S")
                    {
                        //se vai gerar gráfico dos produtos
                        objMovPro = new NG_Movest().buscarListaMovimento(0, 0, oper, dataI, dataF, tipoRel, grupoI, grupoF, subGrupoI, subGrupoF, grupo, 0, 0,
                            "TODOS", codProdutoI, codProdutoF, codCentroCustoInicial, 0, codCentroCustoFinal, tabelaMov, "S", "S", codGrupoI, tipoRelS, subGrupoI2, con);
                    }

                    //se a busca dos produtos para o gráfico não deu certo, retorna para mensagem abaixo
                    if (objMovPro != null)
                    {
                        string exibeDados = "NOTAS";
                        //gera  o relatório:
                        Frm_ExibeRelatorio objRelatorio = new Frm_ExibeRelatorio(con);
                        // The product query differs from the main one only in the argument after
                        // tabelaMov's "S" ("S" instead of "N"). The dialog blocks until the report
                        // window closes.
                        objRelatorio.ShowDialog(objMovest, objEmpresa, dataI, dataF, oper, exibeGrupo, ordena, exibeDados,
                            grafico, objMovPro, apenasGrafico, "");
                    }
                    else
                    {
                        // Only reached when the chart query returned null.
                        MessageBox.Show("Erro ao buscar os dados para gerar o gráfico dos produtos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (objMovest != null && objMovest.Count == 0)
                {
                    MessageBox.Show("Não há dados nos parâmetros escolhidos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Erro ao gerar o relatório", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Cons_VendaPeriodo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter works like Tab, and Shift+Enter moves backward, wrapping through nested
            // controls.
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled stops the focused control from also processing Enter.
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }
    }
}
