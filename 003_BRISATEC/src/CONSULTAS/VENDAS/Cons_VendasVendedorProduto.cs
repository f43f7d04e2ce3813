/*
 * A Windows Forms screen that filters sales by seller range, date period, group and subgroup
 * ranges, payment condition and product, then opens a report in one of four layouts. The
 * constructor loads the company record that every report receives. The Leave handlers of the
 * condition and product boxes resolve typed text into `objCondic` and `objEst`, and the Enter
 * handlers put the bare code back for editing. The print button reads those two fields along with
 * the numeric and date boxes. For the "Total de Documento Fiscal" and "Diário" layouts it fetches
 * document-level data; for "Por Produto" and "Por Desconto" it fetches item movements.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace BRISATEC.CONSULTAS.VENDAS
{
    public partial class Cons_VendasVendedorProduto : Form
    {
        #region VARIAVEIS GLOBAIS
        /// <summary>
        /// Set by `txtcondic_Leave` (null when nothing is chosen) and read by the print button,
        /// which sends code 0 when it is null.
        /// </summary>
        CL_Condic objCondic = null;
        /// <summary>
        /// Set by `txtproduto_Leave`; when it is null the report gets an empty product code.
        /// </summary>
        CL_Est objEst = null;
        /// <summary>
        /// Only passed on to the product selection dialog.
        /// </summary>
        CL_Dalbetor objDalbetor = null;
        CL_Empresa objEmpresa = null;
        /// <summary>
        /// Connection string given to every business-layer call and to the report form.
        /// </summary>
        string con;
        #endregion

        public Cons_VendasVendedorProduto(string conexao, CL_Dalbetor objDalbetor)
        {
            con = conexao;
            this.objDalbetor = objDalbetor;
            InitializeComponent();
            // The form cannot close before it is shown, so on failure closing is deferred to the
            // Load event and the screen shuts as soon as it opens.
            objEmpresa = new NG_Empresa().buscaEmpresa(con);
            if (objEmpresa == null)
            {
                MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Load += (s, e) => this.Close();
            }
        }

        #region EVENTOS DE TELA

        private void Cons_VendasVendedorProduto_KeyDown(object sender, KeyEventArgs e)
        {
            // `KeyPreview` is on, so the form sees Enter before the focused control. Enter moves
            // focus to the next control and Shift+Enter to the previous one; suppressing the key
            // stops the control from also handling it.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        #endregion

        #region EVENTOS DE BOTAO
        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnImprimir_Click_1(object sender, EventArgs e)
        {
            try
            {
                // A fully typed mask gives a 10-character text. Anything shorter falls back to an
                // open bound of 01/01/1900 to 31/12/2099. Parsing uses `Convert.ToDateTime` under
                // the current culture.
                DateTime datai = txtdatai.Text.Trim().Length == 10 ? Convert.ToDateTime(txtdatai.Text) : Convert.ToDateTime("01/01/1900");
                DateTime dataf = txtdataf.Text.Trim().Length == 10 ? Convert.ToDateTime(txtdataf.Text) : Convert.ToDateTime("31/12/2099");
                // The numeric boxes may show thousand separators, so dots are stripped before
                // parsing: "1.234" becomes 1234.
                int grupoi = Convert.ToInt32(txtgrupoi.Text.Replace(".", ""));
                int grupof = Convert.ToInt32(txtgrupof.Text.Replace(".", ""));
                int sgrupoi = Convert.ToInt32(txtsgrupoi.Text.Replace(".", ""));
                int sgrupof = Convert.ToInt32(txtsgrupof.Text.Replace(".", ""));
                int vendi = Convert.ToInt32(txtvendi.Text.Replace(".", ""));
                int vendf = Convert.ToInt32(txtvendf.Text.Replace(".", ""));
                // Maps the checked layout to a code: `rbNota` gives "N", `rbItem` "I",
                // `rdbDesconto` "V", and otherwise "D" (Diário). All four radios share `gbModelo`,
                // so only one is checked.
                string abreviado = rbNota.Checked ? "N" : rbItem.Checked ? "I" : rdbDesconto.Checked ? "V" : "D";
                int condic = objCondic != null ? objCondic.c_cod : 0;

                // Document-level layouts use only sellers, dates and condition; the group,
                // subgroup and product filters are not sent in this branch.
                if (abreviado == "N" || abreviado == "D")
                {
                    string selecao = "VENDEDOR";
                    if(abreviado == "D")
                    {
                        selecao = "VENDEDOR_DIARIO";
                    }
                    List<CL_Movnf> lstMov = new NG_Movnf().buscarListaNotas(0, 0, "", "CS", datai, dataf, "V", 0, "nf_data", vendi, vendf, "TODOS", "", "", "", condic, "", "", "", 0, 0, con);

                    // A null list means the query failed and an empty list means no matches, so
                    // each case gets its own message.
                    if (lstMov != null && lstMov.Count > 0)
                    {
                        TELA_RELATORIO.Frm_ExibeRelatorio Abrir = new TELA_RELATORIO.Frm_ExibeRelatorio(con);
                        Abrir.ShowDialog(lstMov, objEmpresa, datai, dataf, "CS", selecao);
                    }
                    else if (lstMov != null && lstMov.Count == 0)
                    {
                        MessageBox.Show("Não há dados nos parâmetros escolhidos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("Erro ao gerar o relatório", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    string produto = objEst == null ? "" : objEst.est_cod;
                    // Two item queries over the same filters: "CS"/"V" movements and "CE"/"D"
                    // movements.
                    List<CL_Movest> lstmov = new NG_Movest().buscarListaMovimento(0, 0, "CS", datai, dataf, "V", grupoi, grupof, sgrupoi, sgrupof, produto, vendi, vendf, "TODOS", "", "", "", condic, "", "nf_data", "N", "N", 0, "", 0, con);
                    List<CL_Movest> lstmovcanc = new NG_Movest().buscarListaMovimento(0, 0, "CE", datai, dataf, "D", grupoi, grupof, sgrupoi, sgrupof, produto, vendi, vendf, "TODOS", "", "", "", condic, "", "nf_data", "N", "N", 0, "", 0, con);
                    
                    if (lstmov != null && lstmov.Count > 0)
                    {
                        // The second query's values are negated and appended, so the report nets
                        // them against sales; a value of 150.00 there becomes -150.00. This merge
                        // happens only when the first list has rows.
                        foreach (CL_Movest mov in lstmovcanc)
                        {
                            mov.mov_valor1 *= -1;
                        }

                        lstmov.AddRange(lstmovcanc);

                        TELA_RELATORIO.Frm_ExibeRelatorio Abrir = new TELA_RELATORIO.Frm_ExibeRelatorio(con);
                        Abrir.ShowDialog(lstmov, objEmpresa, datai, dataf, "CS", "N", "N", "VENDEDOR", "N", null, "N", abreviado);
                    }
                    else if (lstmov != null && lstmov.Count == 0)
                    {
                        MessageBox.Show("Não há dados nos parâmetros escolhidos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("Erro ao gerar o relatório", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                    
                }
            }
            catch (Exception ex)
            {
                // Every failure on this screen is written to the error log through the connection,
                // then shown in full to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region LEAVE E ENTER DOS TEXTBOX
        private void txtcondic_Leave(object sender, EventArgs e)
        {
            try
            {
                // Short numeric text is treated as a code: "12" is looked up directly. Empty text,
                // "0", or text of 5 or more characters (such as "12 - A VISTA") opens the search
                // dialog instead.
                if (txtcondic.Text != "" && txtcondic.Text != "0" && txtcondic.Text.Length < 5)
                {
                    objCondic = new NG_Condic().buscaCondic(Convert.ToInt32(txtcondic.Text.Replace(".", "")), con);
                    if (objCondic != null)
                    {
                        // Displays "code - name". `txtcondic_Enter` turns this back into the bare
                        // code when the box is re-entered.
                        txtcondic.Text = objCondic.c_cod.ToString() + " - " + objCondic.c_nome;
                        this.txtproduto.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar a Condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // An unknown code keeps focus here, and `objCondic` stays null.
                        this.txtcondic.Focus();
                    }
                }
                else
                {
                    this.objCondic = new CL_Condic();
                    PESQUISAS.Frm_PesqCondic Abrir = new PESQUISAS.Frm_PesqCondic();
                    Abrir.ShowDialog(con, 0, 0);
                    // The result comes from the dialog; a cancelled search leaves it null, and the
                    // box is then cleared.
                    objCondic = Abrir.condic;

                    if (objCondic != null)
                    {
                        this.txtcondic.Text = objCondic.c_cod.ToString() + " - " + objCondic.c_nome;
                        this.txtproduto.Focus();
                    }
                    else
                    {
                        this.txtcondic.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtproduto_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box clears the product, so the report covers all products.
                if (this.txtproduto.Text != "")
                {
                    // PESQUISA SIMPLES PELO CÓDIGO
                    objEst = new NG_Est().buscaProd(this.txtproduto.Text, con);
                    if (objEst != null)
                    {
                        this.txtproduto.Text = objEst.est_cod + " - " + objEst.est_nome;
                    }
                    else
                    {
                        // If no product matches the typed code exactly, the text is used as a
                        // search term. One hit is taken directly, several open a selection dialog,
                        // and none or a failed query clears the product and returns focus.
                        List<CL_Est> lstest = new NG_Est().listar(this.txtproduto.Text.Trim(), "1", "T", 0, 0, "est_cod", "N", con);
                        if (lstest != null && lstest.Count == 1)
                        {
                            objEst = new CL_Est();
                            objEst = lstest.ElementAt(0);
                            this.txtproduto.Text = objEst.est_cod + " - " + objEst.est_nome;
                        }
                        else if (lstest != null && lstest.Count > 1)
                        {
                            objEst = new CL_Est();
                            PESQUISAS.Frm_SelectPesqProdutos f = new PESQUISAS.Frm_SelectPesqProdutos(lstest, this.txtproduto.Text, objDalbetor, objEmpresa, con);
                            f.ShowDialog();
                            objEst = f.est;
                            if (objEst != null)
                            {
                                this.txtproduto.Text = objEst.est_cod + " - " + objEst.est_nome;
                            }
                            else
                            {
                                MessageBox.Show("Não foi selecionado nenhum produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                objEst = null;
                                this.txtproduto.Focus();
                            }
                        }
                        else
                        {
                            if (lstest != null && lstest.Count == 0)
                            {
                                MessageBox.Show("Não houve retorno de nenhum produto", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                MessageBox.Show("Erro ao listar os produtos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            objEst = null;
                            this.txtproduto.Focus();
                        }
                    }
                }
                else
                {
                    objEst = null;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Paired with the Leave handlers: on entry the displayed "code - name" is reduced to the
        /// code. Leaving without edits then looks up the same code again.
        /// </summary>
        private void txtcondic_Enter(object sender, EventArgs e)
        {
            if (objCondic != null)
            {
                this.txtcondic.Text = objCondic.c_cod.ToString();
            }
        }

        private void txtproduto_Enter(object sender, EventArgs e)
        {
            if (objEst != null)
            {
                this.txtproduto.Text = objEst.est_cod;
            }
        }
        #endregion
    }
}
