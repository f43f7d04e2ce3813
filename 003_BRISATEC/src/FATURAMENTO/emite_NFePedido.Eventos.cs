/*
 * Event handlers for an invoice-emission form, acting on a sales order (objPedido) or a service
 * order (objOserv). Leave handlers look up the payment condition and the billing participant
 * through the NEGOCIO classes and record a user-history entry when these are set. They also check
 * and mask the CPF/CNPJ field. Grid formatting turns the emission buttons on or off from the
 * remaining balances. The NFSe and NFCe buttons gather note parameters and pass them to
 * verificaDadosNota. Every handler shares the connection con, logs failures through gravaErro and
 * shows them in a message box.
 */
using NEGOCIO;
using Newtonsoft.Json;
using Svg.FilterEffects;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFePedido : Form
    {
        /// <summary>
        /// Resolves the condition code typed in txtCCondic; a value of 0 opens the search dialog
        /// instead of a direct lookup.
        /// </summary>
        private void txtCCondic_Leave(object sender, EventArgs e)
        {
            try
            {
                // Dots are stripped before parsing, so "1.005" becomes 1005. Empty or non-numeric
                // text throws a FormatException here, which the catch below logs and shows.
                int num = Convert.ToInt32(txtCCondic.Text.Replace(".", ""));
                if (num != 0)
                {
                    // buscaCondic returns null when nothing matches, which leads to the warning
                    // branch that puts focus back on the code field.
                    CLASSE.CL_Condic objCondic = new NEGOCIO.NG_Condic().buscaCondic(num, con);

                    if (objCondic != null)
                    {
                        txtCondic.Text = objCondic.c_nome.ToString();
                        txtCondic.Focus();

                        // A condition with c_dupl equal to "S" makes the gbDupl group visible so
                        // its values can be filled in.
                        if (objCondic.c_dupl == "S")
                        {
                            gbDupl.Visible = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar os dados da condição", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCCondic.Focus();
                    }
                }
                else
                {
                    CLASSE.CL_Condic objCondic = new CLASSE.CL_Condic();
                    PESQUISAS.Frm_PesqCondic objPesqCondic = new PESQUISAS.Frm_PesqCondic();
                    // The dialog is modal, so its condic result is read only after the user closes
                    // it; it is null if nothing was picked.
                    objPesqCondic.ShowDialog(con, 0, 0);
                    objCondic = objPesqCondic.condic;

                    if (objCondic != null)
                    {
                        // The chosen code is written back so that txtCCondic shows the real code
                        // instead of the 0 that opened the search.
                        txtCCondic.Text = objCondic.c_cod.ToString();
                        txtCondic.Text = objCondic.c_nome.ToString();
                        txtCondic.Focus();

                        if (objCondic.c_dupl == "S")
                        {
                            gbDupl.Visible = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Você deve selecionar uma condição", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCCondic.Focus();
                    }
                }

                // The history entry is written only when an order is loaded and the typed code num
                // differs from the order's stored p_condic.
                if (objPedido != null)
                {
                    if (num != objPedido.p_condic)
                    {
                        CLASSE.CL_HistUsuario objHist = new CLASSE.CL_HistUsuario();
                        objHist.h_arquivo = "pedidos, movnf";
                        objHist.h_data = DateTime.Now;
                        objHist.h_descrica = "Alterado condição de faturamento do pedido: " + objPedido.p_cod +
                            " para: " + num;
                        objHist.h_usuario = objDalbetor.u_email;
                        objHist.h_docum = objPedido.p_cod;
                        string ret = NEGOCIO.NG_HistUsuario.gravaHistUsuario(objHist, con);
                    }
                }
                
                // The same check is made for a loaded service order, against o_condic.
                if (objOserv != null)
                {
                    if (num != objOserv.o_condic)
                    {
                        CLASSE.CL_HistUsuario objHist = new CLASSE.CL_HistUsuario();
                        objHist.h_arquivo = "pedidos, movnf";
                        objHist.h_data = DateTime.Now;
                        objHist.h_descrica = "Alterado condição de faturamento da OS: " + objOserv.o_cod +
                            " para: " + num;
                        objHist.h_usuario = objDalbetor.u_email;
                        objHist.h_docum = objOserv.o_cod;
                        string ret = NEGOCIO.NG_HistUsuario.gravaHistUsuario(objHist, con);
                    }
                }
                
               
            }
            catch (Exception erro)
            {
                // Logs the full exception text through gravaErro before showing it, so the failure
                // is kept even after the dialog is closed.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Resolves the billing participant from free text and stores it in objParticipFaturar,
        /// which btnNfse_Click later checks before objParticip.
        /// </summary>
        private void txtClienteFaturar_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtClienteFaturar.Text != "")
                {
                    // A direct match from buscaParticip is tried first. Only when it returns null
                    // does the code fall back to the list searches below.
                    this.objParticipFaturar = new NEGOCIO.NG_Particip().buscaParticip(this.txtClienteFaturar.Text, this.con);
                    if (this.objParticipFaturar != null)
                    {
                        this.txtClienteFaturar.Text = this.objParticipFaturar.p_codNome;
                    }
                    else
                    {
                        // Searches with mode "2" first. Only when that list comes back empty does
                        // it retry with mode "3"; a null list from either search ends in the error
                        // message.
                        var i = new NEGOCIO.NG_Particip().listar(this.txtClienteFaturar.Text, this.con, "2", 0, 0);
                        if (i != null && i.Count == 0)
                        {
                            i = new NEGOCIO.NG_Particip().listar(this.txtClienteFaturar.Text, this.con, "3", 0, 0);
                            if (i != null && i.Count == 0)
                            {
                                // No match in either search clears the selection and the text,
                                // then returns focus so the user has to type again.
                                this.objParticipFaturar = null;
                                System.Windows.Forms.MessageBox.Show("Não houve retorno de nenhum participante", "Aviso",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                                this.txtClienteFaturar.Text = "";
                                this.txtClienteFaturar.Focus();
                            }
                            else
                            {
                                // A single result is taken as is, with no dialog, and its
                                // code-and-name text replaces what was typed.
                                if (i != null && i.Count == 1)
                                {
                                    this.objParticipFaturar = new CLASSE.CL_Particip();
                                    this.objParticipFaturar = i.ElementAt(0);
                                    this.txtClienteFaturar.Text = this.objParticipFaturar.p_codNome;
                                }
                                else
                                {
                                    if (i != null && i.Count > 1)
                                    {
                                        // More than one result opens a modal selection form;
                                        // cancelling it leaves objParticipFaturar null and the
                                        // typed text unchanged.
                                        var form = new PESQUISAS.Frm_SelectPesqParticip();
                                        this.objParticipFaturar = new CLASSE.CL_Particip();
                                        form.ShowDialog(i, this.con);
                                        this.objParticipFaturar = form.particip;
                                        if (this.objParticipFaturar != null)
                                        {
                                            this.txtClienteFaturar.Text = this.objParticipFaturar.p_codNome;
                                        }
                                        else
                                        {
                                            this.objParticipFaturar = null;
                                        }
                                    }
                                    else
                                    {
                                        this.objParticipFaturar = null;
                                        this.txtClienteFaturar.Text = "";
                                        System.Windows.Forms.MessageBox.Show("Erro ao listar os participantes", "Erro",
                                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same handling as above, but for the mode "2" list when it was not
                            // empty.
                            if (i != null && i.Count == 1)
                            {
                                this.objParticipFaturar = new CLASSE.CL_Particip();
                                this.objParticipFaturar = i.ElementAt(0);
                                this.txtClienteFaturar.Text = this.objParticipFaturar.p_codNome;
                            }
                            else
                            {
                                if (i != null && i.Count > 1)
                                {
                                    var frmSelectPesqParticip = new PESQUISAS.Frm_SelectPesqParticip();
                                    this.objParticipFaturar = new CLASSE.CL_Particip();
                                    frmSelectPesqParticip.ShowDialog(i, this.con);
                                    this.objParticipFaturar = frmSelectPesqParticip.particip;
                                    if (this.objParticipFaturar != null)
                                    {
                                        this.txtClienteFaturar.Text = this.objParticipFaturar.p_codNome;
                                    }
                                    else
                                    {
                                        this.objParticipFaturar = null;
                                    }
                                }
                                else
                                {
                                    this.objParticipFaturar = null;
                                    this.txtClienteFaturar.Text = "";
                                    System.Windows.Forms.MessageBox.Show("Erro ao listar os participantes", "Erro",
                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An empty field clears the billing participant, so later steps fall back to
                    // objParticip.
                    this.objParticipFaturar = null;
                }

                // A history entry is recorded whenever a participant is set after leaving the
                // field, even if it is the same one as before.
                if (this.objParticipFaturar != null)
                {
                    CLASSE.CL_HistUsuario ObjHist = new CLASSE.CL_HistUsuario();
                    ObjHist.h_arquivo = "pedidos, movnf";
                    ObjHist.h_data = DateTime.Now;
                    // Expects either objPedido or objOserv to be loaded. The order is preferred,
                    // and if both are null the OS access throws and the catch handles it.
                    ObjHist.h_descrica = "Alterado cliente de faturamento " +
                        (objPedido != null ? "do pedido: " + objPedido.p_cod : "da OS: " + objOserv.o_cod) +
                        " para: " + this.objParticipFaturar.p_clicod;
                    ObjHist.h_usuario = this.objDalbetor.u_email;
                    ObjHist.h_docum = objPedido != null ? objPedido.p_cod : objOserv.o_cod;
                    string ret = NEGOCIO.NG_HistUsuario.gravaHistUsuario(ObjHist, con);
                }



            }
            catch (Exception erro)
            {
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);



            }

        }

        /// <summary>
        /// Recolors every row and sets the emission buttons on each formatting event, so the state
        /// follows the grid after any change to its cells.
        /// </summary>
        private void gvRequis_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // log stays true only while every row has a zero balance. With no rows at all it
                // also stays true, and the buttons are disabled.
                bool log = true;
                foreach (DataGridViewRow row in gvRequis.Rows)
                {
                    double pediqi = Convert.ToDouble(row.Cells[2].Value);
                    double pediqf = Convert.ToDouble(row.Cells[3].Value);
                    // Column 4 holds the balance. A blank cell converts to 0, while text that is
                    // not a number throws and lands in the catch.
                    double saldo = Convert.ToDouble(row.Cells[4].Value);
                    double ordemc = Convert.ToDouble(row.Cells[6].Value);

                    if (saldo == 0)
                    {
                        // Rows with nothing left show in red. For balances 0, 0 and 5, the last
                        // row is black and log becomes false.
                        row.DefaultCellStyle.ForeColor = Color.Red;
                    }
                    else
                    {
                        row.DefaultCellStyle.ForeColor = Color.Black;

                        log = false;
                    }
                }
                // The NFCe, NFe and NFSe buttons are enabled together only when at least one row
                // still has a balance.
                if (log)
                {
                    btnNfce.Enabled = false;
                    btnNfe.Enabled = false;
                    btnNfse.Enabled = false;
                }
                else
                {
                    btnNfce.Enabled = true;
                    btnNfe.Enabled = true;
                    btnNfse.Enabled = true;
                }
            }
            catch (Exception erro)
            {
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtValorEntrada_Leave(object sender, EventArgs e)
        {
            // Recomputes the values through recalculaDupl each time the down-payment field loses
            // focus.
            recalculaDupl();
        }

        private void txtCgc_Leave(object sender, EventArgs e)
        {
            try
            {
                // verifica digitação consumidor e gera CNPJ ou CPF

                string num = txtCgc.Text.Trim().Replace(".", "").Replace("-", "").Replace("/", "");


                // The raw text is tested here, so a lone "." is treated the same as an empty field
                // and skips validation.
                if (txtCgc.Text != "" && txtCgc.Text != ".")
                {
                    // Eleven digits are treated as a CPF, fourteen as a CNPJ, and any other length
                    // only shows a warning without moving focus.
                    if (num.Length == 11)
                    {
                        if (NG_Funcoes.validaCPF(num))
                        {
                            // The number passes through ulong, and the mask pads it back out, so
                            // "01234567890" is shown as "012.345.678-90".
                            this.txtCgc.Text = Convert.ToUInt64(num).ToString("000\\.000\\.000\\-00");
                        }
                        else
                        {
                            MessageBox.Show("Verifique o CPF", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.txtCgc.Focus();
                        }
                    }
                    else if (num.Length == 14)
                    {

                        if (NG_Funcoes.validaCNPJ(num))
                        {
                            // The same padding applies to a CNPJ, so "11222333000181" is shown as
                            // "11.222.333/0001-81".
                            this.txtCgc.Text = Convert.ToUInt64(num).ToString(@"00\.000\.000\/0000\-00");
                        }
                        else
                        {
                            MessageBox.Show("Verifique o CNPJ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.txtCgc.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Verifique o CGC", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception erro)
            {
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks the user for the missing note details and then passes them to verificaDadosNota,
        /// using the company's service series field and the NFSe number.
        /// </summary>
        private void btnNfse_Click(object sender, EventArgs e)
        {

            try
            {
                // Verificar se é consumidor
                // Verificar se é fora do Município
                // Códigos

                string tipo = "N"; // tipo de Documento (PROPRIA)
                string modelonota = "55"; // NFe
                string consumfinal = "";
                // The billing participant, when one is set, takes the place of objParticip in
                // deciding whether this is a final-consumer note.
                string consumidor = objParticip.p_consumid;
                if (objParticipFaturar != null)
                {
                    consumidor = objParticipFaturar.p_consumid;
                }

                // With no consumer flag stored, the user answers directly. A stored "F" gives "S",
                // and any other stored value gives "R".
                if (consumidor == "")
                {
                    DialogResult retorno = MessageBox.Show("Nota para Consumidor Final?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (retorno == DialogResult.Yes)
                    {
                        consumfinal = "S";
                    }
                    else
                    {
                        consumfinal = "N";
                    }
                }
                else
                {
                    consumfinal = consumidor == "F" ? "S" : "R";
                }


                DialogResult retorno2 = MessageBox.Show("Serviço realizado em outra cidade?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                string codigomun = "";
                if (retorno2 == DialogResult.Yes)
                {
                    // The city is picked in a modal IBGE city form and its ibge value is passed
                    // on. The code stays empty when the service was done locally.
                    OUTROS.Frm_IbgeCidade rt = new OUTROS.Frm_IbgeCidade(con);
                    rt.ShowDialog();
                    codigomun = rt.ibge;
                }
                else
                {
                    codigomun = "";
                }

                // tipooperacao is set to "PR" only for this one emissor value and is otherwise
                // left as it was; it is assigned before verificaDadosNota runs.
                if (objEmpresa.emp_emissor == "ELLWANGER")
                {
                    tipooperacao = "PR";
                }

                verificaDadosNota(tipo, modelonota, consumfinal, objEmpresa.emp_srserv, numNotaNFSe, txtSerieNFSe.Text.Trim(), codigomun);

            }
            catch (Exception erro)
            {
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Shows just the participant code while editing, so the Leave handler looks it up again by
        /// code rather than by the combined code-and-name text.
        /// </summary>
        private void txtClienteFaturar_Enter(object sender, EventArgs e)
        {
            if (objParticipFaturar != null)
            {
                txtClienteFaturar.Text = objParticipFaturar.p_clicod.ToString();
            }
        }

        /// <summary>
        /// The NFCe path asks nothing. It always sends model "65", final consumer "S" and an empty
        /// city code, using notaNFCe and numNotaNFCe with the trimmed series.
        /// </summary>
        private void btnNfce_Click(object sender, EventArgs e)
        {
            try
            {
                string tipo = "N"; // tipo de Documento (PROPRIA)
                string modelonota = "65"; // NFCe
                string consumfinal = "S"; // sim

                verificaDadosNota(tipo, modelonota, consumfinal, notaNFCe, numNotaNFCe, txtSerieNfce.Text.Trim(), "");

            }
            catch (Exception erro)
            {
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
