/*
 * Shows a list of CL_Entrega records supplied by the caller, sets each record's E_idEntregador
 * from city and neighbourhood routes, and saves them one by one when Importar is clicked. The
 * constructor loads objListEntregador first, and only a non-empty list leads to acertaEntegadores,
 * which fills and sorts objListEntrega and binds it to gvEntrega. btnImportar_Click then uses
 * objListEntregador again to turn each assigned id into a CL_Mecanico and its mec_vlhora before
 * calling NG_ImportacaoLogistica.gravaImportacao. Rows still holding id 0 are painted red during
 * cell formatting.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.LOGISTICA
{
    public partial class Frm_EntregaImportacao : Form
    {
        /// <summary>
        /// Switches between 0 and 1 on each double-click of a column header.
        /// </summary>
        private int ordem;
        private List<CL_Entrega> objListEntrega;
        private List<CL_RotaCidade> objListRota;
        private List<CL_Mecanico> objListEntregador;
        private string con;

        /// <summary>
        /// The list is stored as a reference, so setting E_idEntregador changes the caller's
        /// CL_Entrega objects.
        /// </summary>
        public Frm_EntregaImportacao(string con,List<CL_Entrega> objListEntrega)
        {
            try
            {
                this.objListEntrega = objListEntrega;
                this.con = con;
                InitializeComponent();
                gvEntrega.AutoGenerateColumns = false;
                ordem = 0;
                // A null result means the listing failed and an empty list means none exist. In
                // both cases acertaEntegadores is skipped, so gvEntrega is never bound and stays
                // empty.
                objListEntregador = new NG_Mecanico().listar(con, 0);
                if (objListEntregador != null && objListEntregador.Count > 0)
                {
                    cmbEntregadores.DataSource = objListEntregador;
                    acertaEntegadores();
                }
                else if (objListEntregador != null && objListEntregador.Count == 0)
                {
                    MessageBox.Show("Não há entregadores cadastrados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Erro ao listar os entregadores", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void acertaEntegadores()
        {
            try
            {
                objListRota = new NG_RotaCidade().listar("", con);
                if (objListRota != null)
                {
                    foreach (var entrega in objListEntrega)
                    {
                        foreach (var rota in objListRota)
                        {
                            // Only routes whose entregador has no end date or an end date still in
                            // the future are used. An unset mec_dtfim is found by its short-date
                            // text, so this depends on the current culture formatting
                            // DateTime.MinValue as 01/01/0001.
                            if (rota.entregador.mec_dtfim.ToShortDateString() == "01/01/0001" || rota.entregador.mec_dtfim > DateTime.Now)
                            {
                                // An empty r_bairro means the route covers the whole city;
                                // otherwise the city and the bairro must both match after
                                // trimming. Every matching route overwrites the previous one, so
                                // the last match in objListRota wins.
                                if (rota.r_bairro == "")
                                {
                                    if (entrega.e_clicida.Trim() == rota.r_cidade.Trim())
                                    {
                                        entrega.E_idEntregador = rota.r_identreg;
                                    }
                                }
                                else
                                {
                                    if (entrega.e_clicida.Trim() == rota.r_cidade.Trim() && entrega.e_clibairro.Trim() == rota.r_bairro.Trim())
                                    {
                                        entrega.E_idEntregador = rota.r_identreg;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível listar as rotas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Sorts ascending by E_idEntregador, which puts unassigned rows (id 0) before
                // assigned ones. This step also runs when the route list is null, so the grid is
                // still bound.
                objListEntrega = objListEntrega.OrderBy(x => x.GetType().GetProperty("E_idEntregador").GetValue(x, null)).ToList();
                gvEntrega.DataSource = objListEntrega;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvEntrega_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row, and columns 0 to 8 are the nine grid columns.
                if (e.RowIndex == -1 && (e.ColumnIndex >= 0 && e.ColumnIndex <= 8))
                {
                    String h = gvEntrega.Columns[e.ColumnIndex].Name.ToString();
                    if (ordem == 0)
                    {
                        ordem++;
                    }
                    else
                    {
                        ordem--;
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            try
            {
                // Records with E_idEntregador 0 are still saved, just without an entregador or
                // e_vlrpago. When an entregador is found, the amount paid is copied from its
                // mec_vlhora.
                foreach (var entrega in objListEntrega)
                {
                    if (entrega.E_idEntregador != 0)
                    {
                        foreach (var entregador in objListEntregador)
                        {
                            if (entrega.E_idEntregador == entregador.mec_cod)
                            {
                                entrega.entregador = entregador;
                                entrega.e_vlrpago = entregador.mec_vlhora;
                            }
                        }
                    }

                    var msg = NG_ImportacaoLogistica.gravaImportacao(entrega.particip,entrega, con);
                    // A failed save only shows a message naming the AWB, and the loop continues.
                    // The form closes after the loop even if some saves failed. An exception stops
                    // the loop and leaves the form open.
                    if (msg != "OK")
                    {
                        MessageBox.Show("Erro ao importar os dados da AWB: " + entrega.e_awb + ", Acerte os campos e tente importar novamente. ERRO: " + msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                this.Close();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// KeyPreview lets the form see Enter before the focused control does. Suppressing the key
        /// press blocks the default handling, and focus moves forward, or backward when Shift is
        /// held.
        /// </summary>
        private void Frm_EntregaImportacao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void gvEntrega_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in gvEntrega.Rows)
                {
                    // Column 8 is bound to e_idEntregador. Convert.ToInt32 turns a null value into
                    // 0, so empty cells are treated as unassigned as well. The loop repaints every
                    // row on every formatting event and never clears the red colour.
                    var cell = Convert.ToInt32(row.Cells[8].Value);
                    if (cell == 0)
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 75, 79);
                    }
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
