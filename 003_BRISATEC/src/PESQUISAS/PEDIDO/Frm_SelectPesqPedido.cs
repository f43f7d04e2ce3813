/*
 * Lets the user search orders and pick one, either returning its number to the caller or, in menu
 * mode, opening the full order screen. The constructor loads the company record and fills the
 * status and vendor filter combos. It also hides the tab and table columns unless the company's
 * emitter value is one of a fixed set. The caller then calls ShowDialog(con_cod, situac, tipo,
 * con), which stores the fixed filters and loads the grid before showing the form modally. Leaving
 * the name box or the status combo, or clicking the search button, reloads the grid through
 * carregarGrid, which combines the fixed filters with the participant, vendor and status filters.
 * A double click stores the chosen code in codpedido, which the caller reads through pedido once
 * the dialog closes.
 */
using BRISATEC.PESQUISAS.PARTICIP;
using BRISATEC.TELA_RELATORIO;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.PESQUISAS.PEDIDO
{
    public partial class Frm_SelectPesqPedido : Form
    {
        #region ATRIBUTOS
        /// <summary>
        /// The grid is bound to this same list. The double-click handler indexes it by row number,
        /// so it must be the list the grid currently shows.
        /// </summary>
        List<CLASSE.CL_Pedido> objListPedido;
        /// <summary>
        /// Participant chosen in txtParticip. Null means no participant filter and is sent to the
        /// order query as code 0.
        /// </summary>
        CLASSE.CL_Particip objParticip;
        List<CLASSE.CL_Status> objListStatus;
        /// <summary>
        /// Loaded once in the constructor. Its emp_emissor decides both which grid columns are
        /// visible and which field a double click returns.
        /// </summary>
        CLASSE.CL_Empresa objEmpresa;
        int con_cod;        
        int status;
        string situac;        
        string tipo;
        string con;

        #endregion

        #region RETORNOS

        /// <summary>
        /// Stays 0 if the dialog closes without a double click, since codpedido is assigned only in
        /// gvPedido_CellDoubleClick.
        /// </summary>
        public int pedido { get { return codpedido; } }

        public int codpedido { get; set; }

        #endregion

        #region CONSTRUTOR
        public Frm_SelectPesqPedido(string con)
        {
            try
            {
                this.con = con;

                InitializeComponent();

                // Must be off before any binding so the grid keeps only the designer's eight
                // columns, each filled through its DataPropertyName, instead of adding a column
                // for every CL_Pedido property.
                gvPedido.AutoGenerateColumns = false;
                // N2 shows the total with two decimals and the current culture's group separator,
                // e.g. 1234.5 appears as 1,234.50 under en-US.
                gvPedido.Columns["valor"].DefaultCellStyle.Format = "N2";

                objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    // The tab and table columns stay visible only for the seven emitter values
                    // listed. Any other value, including an empty one, hides both.
                    if (objEmpresa.emp_emissor != "CALTETRA" && objEmpresa.emp_emissor != "BRIVANO" 
                        && objEmpresa.emp_emissor != "SALAO" && objEmpresa.emp_emissor != "TELRAFEN"
                        && objEmpresa.emp_emissor != "DOSE" && objEmpresa.emp_emissor != "BIGORNA" 
                        && objEmpresa.emp_emissor != "CAFE")
                    {
                        gvPedido.Columns["Column1"].Visible = false;
                        gvPedido.Columns["Column2"].Visible = false;
                    }

                    objListStatus = new NG_Status().listar("PEDIDO", con);

                    if (objListStatus != null)
                    {
                        // The entry with id 0 is appended and then selected, so the status filter
                        // starts at 0, which matches the default value of the status field.
                        objListStatus.Add(new CLASSE.CL_Status
                        {
                            s_id = 0,
                            s_codnome = "Todos"
                        });

                        cmbStatus.DataSource = objListStatus;
                        cmbStatus.SelectedValue = 0;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível listar Status pedidos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    var objListVend = new NG_Convenio().listar("", con);

                    if (objListVend != null)
                    {
                        objListVend.Add(new CLASSE.CL_Convenio
                        {
                            con_cod = 0,
                            con_codnome = "Todos",
                            con_nome = ""
                        });

                        cmbVend.DataSource = objListVend;
                        cmbVend.SelectedValue = 0;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível listar os vendedores", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Closing is hooked to Load, so the form shuts as soon as it is displayed.
                    // ShowDialog still runs carregarGrid before that happens.
                    this.Load += (s, ev) => this.Close();
                }
            }
            catch (Exception erro)
            {
                // Every handler in this form follows the same pattern: it writes the full
                // exception text through gravaErro and then shows it to the user.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region FUNCOES
        /// <summary>
        /// The fixed filters must be stored before carregarGrid runs. Because the grid loads before
        /// base.ShowDialog, an empty-result or error message appears before the form becomes
        /// visible. The method returns nothing, so the caller reads pedido afterwards.
        /// </summary>
        internal void ShowDialog(int con_cod, string situac, string tipo, string con)
        {
            try
            {
                this.con = con;
                this.con_cod = con_cod;
                this.situac = situac;
                this.tipo = tipo;

                carregarGrid();

                base.ShowDialog();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void carregarGrid()
        {
            try
            {
                var v = Convert.ToInt32(cmbVend.SelectedValue);                

                // Only con_cod, the participant code, situac, the vendor, status and con vary
                // between calls. Every other argument is a fixed literal.
                objListPedido =
                    new NG_Pedido().listar
                        (con_cod,
                        objParticip == null ? 0 : objParticip.p_clicod,
                        0,
                        situac,
                        "",
                        0,
                        Convert.ToDateTime("01/01/0001"),
                        Convert.ToDateTime("01/01/0001"),
                        "TODOS",
                        "",                          
                        0,
                        v,
                        0,
                        "",
                        status,
                        0,
                        "",
                        0,
                        0,
                        con);

                // A non-empty list is bound to the grid, and an empty list clears the grid with a
                // notice. A null list shows an error but leaves the grid bound to its previous
                // data.
                if (objListPedido != null && objListPedido.Count > 0)
                {
                    gvPedido.DataSource = objListPedido;
                }
                else if (objListPedido != null && objListPedido.Count == 0)
                {
                    gvPedido.DataSource = null;
                    MessageBox.Show("Não há pedidos em aberto", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Erro ao listar os pedidos em aberto para esse vendedor", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }



            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region EVENTOS
        private void gvPedido_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    CLASSE.CL_Pedido Reg = new CLASSE.CL_Pedido();

                    // The row index maps straight to a position in objListPedido because the grid
                    // is bound directly to that list.
                    Reg = objListPedido.ElementAt(e.RowIndex);

                    // For these emissors the caller receives the tab number (p_comanda) instead of
                    // the order code. The caller has to read pedido with the same emissor rule.
                    // CALTETRA, BRIVANO and CAFE show the tab column but still return p_cod.
                    if (objEmpresa.emp_emissor == "SALAO" || objEmpresa.emp_emissor == "TELRAFEN" 
                        || objEmpresa.emp_emissor == "DOSE" || objEmpresa.emp_emissor == "BIGORNA")
                    {
                        codpedido = Reg.p_comanda;
                    }
                    else
                    {
                        codpedido = Reg.p_cod;
                    }

                    // In menu mode the dialog stays open and the order opens in Frm_Pedido, with
                    // its participant and items loaded. In any other mode the dialog closes so the
                    // caller can read pedido.
                    if (tipo == "MENU")
                    {
                        CLASSE.CL_Empresa objEmp = new NG_Empresa().buscaEmpresa(con);

                        if (objEmp != null)
                        {
                            // Each lookup must succeed before the next one runs: first the
                            // participant, by the order's client code, then the items, by p_cod.
                            // p_cod is used here even when codpedido holds the tab number.
                            Reg.particip = new NG_Particip().buscaParticip(Reg.p_codcli.ToString(), con);

                            if (Reg.particip != null)
                            {
                                Reg.pedidos = new NG_Pedidos().buscaPedidos(Reg.p_cod, con);

                                if (Reg.pedidos != null)
                                {
                                    Frm_Pedido tela = new Frm_Pedido();
                                    tela.ShowDialog(Reg, objEmp, con);
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível buscar os itens do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar os dados do participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resolves the typed text to one participant. It tries a direct lookup first, then a list
        /// search with option "2", and uses option "3" only when "2" returns nothing. One match is
        /// taken at once, several open Frm_SelectPesqParticip to choose from, and none or a failed
        /// list clears the field. The grid reloads on every leave, including an empty box, which
        /// drops the participant filter.
        /// </summary>
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtParticip.Text != "")
                {
                    objParticip = new NG_Particip().buscaParticip(txtParticip.Text, con);

                    if (objParticip != null)
                    {
                        // The text is replaced by p_codNome for display. txtParticip_Enter swaps
                        // it back to the code, so a later leave looks it up again.
                        txtParticip.Text = objParticip.p_codNome;
                    }
                    else
                    {
                        var objListParticip = new NG_Particip().listar(txtParticip.Text, con, "2", 0, 0);

                        if (objListParticip != null && objListParticip.Count == 0)
                        {
                            objListParticip = new NG_Particip().listar(txtParticip.Text, con, "3", 0, 0);

                            if (objListParticip != null && objListParticip.Count == 0)
                            {
                                objParticip = null;
                                MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtParticip.Text = "";
                            }
                            else if (objListParticip != null && objListParticip.Count == 1)
                            {
                                objParticip = new CLASSE.CL_Particip();
                                objParticip = objListParticip.ElementAt(0);
                                txtParticip.Text = objParticip.p_codNome;
                            }
                            else if (objListParticip != null && objListParticip.Count > 1)
                            {
                                // If the picker returns no participant, the filter is cleared but
                                // the typed text stays in the box.
                                Frm_SelectPesqParticip tela = new Frm_SelectPesqParticip();
                                objParticip = new CLASSE.CL_Particip();
                                tela.ShowDialog(objListParticip, con);
                                objParticip = tela.particip;                                

                                if (objParticip != null)
                                {
                                    txtParticip.Text = objParticip.p_codNome;
                                }
                                else
                                {
                                    objParticip = null;
                                }
                            }
                            else
                            {
                                objParticip = null;
                                txtParticip.Text = "";
                                MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (objListParticip != null && objListParticip.Count == 1)
                        {
                            objParticip = new CLASSE.CL_Particip();
                            objParticip = objListParticip.ElementAt(0);
                            txtParticip.Text = objParticip.p_codNome;
                        }
                        else if (objListParticip != null && objListParticip.Count > 1)
                        {
                            Frm_SelectPesqParticip tela = new Frm_SelectPesqParticip();
                            objParticip = new CLASSE.CL_Particip();
                            tela.ShowDialog(objListParticip, con);
                            objParticip = tela.particip;                         

                            if (objParticip != null)
                            {
                                txtParticip.Text = objParticip.p_codNome;
                            }
                            else
                            {
                                objParticip = null;
                            }
                        }
                        else
                        {
                            objParticip = null;
                            txtParticip.Text = "";
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    objParticip = null;
                }

                carregarGrid();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Putting the participant code back on focus makes the next leave look up by code instead
        /// of by the display text.
        /// </summary>
        private void txtParticip_Enter(object sender, EventArgs e)
        {
            if (objParticip != null)
            {
                txtParticip.Text = objParticip.p_clicod.ToString();
            }
        }

        /// <summary>
        /// KeyPreview is on, so Enter moves focus forward and Shift+Enter moves it back.
        /// Suppressing the key keeps it from reaching the focused control. The focus change fires
        /// the Leave handlers, so Enter in the name box or the status combo also reloads the grid.
        /// </summary>
        private void Frm_SelectPesqPedido_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Leaving the combo does the same as clicking the search button: it copies the selected
        /// status id into status and reloads the grid. Changing the selection alone does not
        /// reload.
        /// </summary>
        private void cmbStatus_Leave(object sender, EventArgs e)
        {
            status = Convert.ToInt32(cmbStatus.SelectedValue);
            carregarGrid();
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            status = Convert.ToInt32(cmbStatus.SelectedValue);
            carregarGrid();
        }        
        #endregion
    }
}
