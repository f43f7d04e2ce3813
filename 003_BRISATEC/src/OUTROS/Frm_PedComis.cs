/*
 * The form edits an order's extra seller codes, commission percentages, and four surcharge and
 * four discount percentages. It derives an adjusted operation value (txtOP) and a caption
 * (txtNomeOp) from them. The constructor stores the connection string and the two order objects,
 * then computes once; leaving any surcharge or discount box recomputes. Seller codes are resolved
 * to names through NG_Convenio, typed or picked with the search form. Nothing reaches the order
 * objects until FormClosing copies the box values into them. Callers then read them back through
 * comissao and vendedor. Exceptions are logged with gravaErro and shown in a message box.
 */
using System;
using System.Windows.Forms;
using NEGOCIO;
using CLASSE;

namespace BRISATEC.OUTROS
{
    public partial class Frm_PedComis : Form
    {
        /// <summary>
        /// Connection string passed to every NG_Convenio lookup, to the seller search form and to
        /// every gravaErro call.
        /// </summary>
        private string con;
        /// <summary>
        /// Order object that receives the three seller codes when the form closes; it is the same
        /// instance the caller passed in, changed in place.
        /// </summary>
        private CL_Pedido objPedido;
        /// <summary>
        /// Order object that supplies ped_totEst, ped_qtdade, ped_vlrop and ped_op to
        /// calculaOperacao and receives all percentages, the final value and the caption on close.
        /// </summary>
        private CL_Pedidos objPedidos;

        /// <summary>
        /// Returns the instance given to the constructor, so after the form closes the caller sees
        /// the values FormClosing wrote into it.
        /// </summary>
        public CL_Pedidos comissao
        {
            get { return objPedidos; }

        }
        public CL_Pedido vendedor
        {
            get { return objPedido; }
        }

        /// <summary>
        /// The tipo argument is not read in the shown code. con and the order objects must be
        /// assigned before calculaOperacao runs, because it dereferences objPedidos and logs with
        /// con.
        /// </summary>
        public Frm_PedComis(string con, CL_Pedido objPedido, CL_Pedidos objPedidos, string tipo)
        {
            try
            {
                InitializeComponent();
                this.con = con;
                this.objPedido = objPedido;
                this.objPedidos = objPedidos;
                calculaOperacao();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the three seller codes from objPedido into the code boxes and looks up each name.
        /// A code with no matching record leaves its name box unchanged.
        /// </summary>
        private void buscaVend()
        {
            try
            {
                txtCodVend2.Text = objPedido.p_vend2.ToString();
                txtCodVend3.Text = objPedido.p_vend3.ToString();
                txtCodVend4.Text = objPedido.p_vend4.ToString();

                CL_Convenio convenio;

                convenio = new NG_Convenio().buscaConvenio(objPedido.p_vend2, con);
                if (convenio != null)
                {
                    txtVend2.Text = convenio.con_nome;
                }

                convenio = new NG_Convenio().buscaConvenio(objPedido.p_vend3, con);
                if (convenio != null)
                {
                    txtVend3.Text = convenio.con_nome;
                }

                convenio = new NG_Convenio().buscaConvenio(objPedido.p_vend4, con);
                if (convenio != null)
                {
                    txtVend4.Text = convenio.con_nome;
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form before the focused
        /// control.
        /// </summary>
        private void Frm_PedComis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Enter acts like Tab, moving to the next control in tab order; Shift+Enter moves
                // backward. SuppressKeyPress keeps the text box from also receiving the key.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Closing by Escape still raises FormClosing, so the edited values are written
                // back exactly as with the Confirma button.
                Close();
            }
        }

        /// <summary>
        /// Copies every box into the order objects on any close path. A conversion failure, for
        /// example an empty box, is caught after the earlier fields have already been assigned, so
        /// the objects can end partly updated.
        /// </summary>
        private void Frm_PedComis_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if(objPedido != null)
                {
                    // Dots are stripped because the numeric box can show a group separator; a code
                    // displayed as "1.234" is stored as 1234.
                    objPedido.p_vend2 = Convert.ToInt32(txtCodVend2.Text.Replace(".", ""));
                    objPedido.p_vend3 = Convert.ToInt32(txtCodVend3.Text.Replace(".", ""));
                    objPedido.p_vend4 = Convert.ToInt32(txtCodVend4.Text.Replace(".", ""));
                }
                

                if( objPedidos != null)
                {
                    objPedidos.ped_comis2 = Convert.ToDouble(txtComis2.Text);
                    objPedidos.ped_comis3 = Convert.ToDouble(txtComis3.Text);
                    objPedidos.ped_comis4 = Convert.ToDouble(txtComis4.Text);
                    objPedidos.ped_acres1 = Convert.ToDouble(txtAcres1.Text);
                    objPedidos.ped_acres2 = Convert.ToDouble(txtAcres2.Text);
                    objPedidos.ped_acres3 = Convert.ToDouble(txtAcres3.Text);
                    objPedidos.ped_acres4 = Convert.ToDouble(txtAcres4.Text);
                    objPedidos.ped_desc1 = Convert.ToDouble(txtDesc1.Text);
                    objPedidos.ped_desc2 = Convert.ToDouble(txtDesc2.Text);
                    objPedidos.ped_desc3 = Convert.ToDouble(txtDesc3.Text);
                    objPedidos.ped_desc4 = Convert.ToDouble(txtDesc4.Text);
                    // Stores the rounded value that calculaOperacao last placed in txtOP, not a
                    // fresh calculation.
                    objPedidos.ped_vlropfim = Convert.ToDouble(txtOP.Text);
                    objPedidos.ped_nomeop = txtNomeOp.Text.Trim();
                }
                
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the seller search modally with the connection string and reads its convenio once
        /// it closes. When no seller comes back, the row is reset to code 0 with an empty name, the
        /// same state the Leave handler treats as no seller.
        /// </summary>
        private void btnPesqVend2_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Convenio convenio = new CL_Convenio();

                BRISATEC.PESQUISAS.Frm_PesqVendedor frm = new PESQUISAS.Frm_PesqVendedor();
                frm.ShowDialog(con);
                convenio = frm == null ? null : frm.convenio;

                if (convenio != null)
                {
                    txtCodVend2.Text = convenio.con_cod.ToString();
                    txtVend2.Text = convenio.con_nome;
                }
                else
                {
                    txtCodVend2.Text = "0";
                    txtVend2.Text = "";
                }

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as btnPesqVend2_Click, writing to the third seller row.
        /// </summary>
        private void btnPesqVend3_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Convenio convenio = new CL_Convenio();

                BRISATEC.PESQUISAS.Frm_PesqVendedor frm = new PESQUISAS.Frm_PesqVendedor();
                frm.ShowDialog(con);
                convenio = frm == null ? null : frm.convenio;

                if (convenio != null)
                {
                    txtCodVend3.Text = convenio.con_cod.ToString();
                    txtVend3.Text = convenio.con_nome;
                }
                else
                {
                    txtCodVend3.Text = "0";
                    txtVend3.Text = "";
                }

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same flow as btnPesqVend2_Click, writing to the fourth seller row.
        /// </summary>
        private void btnPesqVend4_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Convenio convenio = new CL_Convenio();

                BRISATEC.PESQUISAS.Frm_PesqVendedor frm = new PESQUISAS.Frm_PesqVendedor();
                frm.ShowDialog(con);
                convenio = frm == null ? null : frm.convenio;

                if (convenio != null)
                {
                    txtCodVend4.Text = convenio.con_cod.ToString();
                    txtVend4.Text = convenio.con_nome;
                }
                else
                {
                    txtCodVend4.Text = "0";
                    txtVend4.Text = "";
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates a typed code when focus leaves. "0" means no seller and just clears the name.
        /// Any other code is looked up. An unknown code shows a message and resets to "0", so
        /// FormClosing stores 0 rather than an unmatched code.
        /// </summary>
        private void txtCodVend2_Leave(object sender, EventArgs e)
        {
            try
            {
                // The check is on the literal text, so "0" is the only spelling treated as empty;
                // any other text is converted and looked up.
                if (txtCodVend2.Text != "0")
                {
                    CL_Convenio convenio = new NEGOCIO.NG_Convenio().buscaConvenio(Convert.ToInt32(txtCodVend2.Text.Replace(".", "")), con);

                    if (convenio != null)
                    {
                        txtVend2.Text = convenio.con_nome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar o vendedor", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtVend2.Text = "";
                        txtCodVend2.Text = "0";
                    }
                }
                else
                {
                    txtVend2.Text = "";
                }

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same validation as txtCodVend2_Leave for the third seller row.
        /// </summary>
        private void txtCodVend3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCodVend3.Text != "0")
                {
                    CL_Convenio convenio = new NEGOCIO.NG_Convenio().buscaConvenio(Convert.ToInt32(txtCodVend3.Text.Replace(".", "")), con);

                    if (convenio != null)
                    {
                        txtVend3.Text = convenio.con_nome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar o vendedor", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtVend3.Text = "";
                        txtCodVend3.Text = "0";
                    }
                }
                else
                {
                    txtVend3.Text = "";
                }

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same validation as txtCodVend2_Leave for the fourth seller row.
        /// </summary>
        private void txtCodVend4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCodVend4.Text != "0")
                {
                    CL_Convenio convenio = new NEGOCIO.NG_Convenio().buscaConvenio(Convert.ToInt32(txtCodVend4.Text.Replace(".", "")), con);

                    if (convenio != null)
                    {
                        txtVend4.Text = convenio.con_nome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar o vendedor", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtVend4.Text = "";
                        txtCodVend4.Text = "0";
                    }
                }
                else
                {
                    txtVend4.Text = "";
                }

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closing is enough to confirm because FormClosing performs the write-back.
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired in the designer to the Leave event of all four surcharge and all four discount
        /// boxes, so any edit there recomputes the value and caption.
        /// </summary>
        private void txtAcres1_Leave(object sender, EventArgs e)
        {
            calculaOperacao();
        }

        /// <summary>
        /// Base is ped_totEst plus ped_qtdade times ped_vlrop. The surcharges are applied in order,
        /// each compounding on the previous result, then the discounts. ped_totEst is subtracted at
        /// the end, after it has passed through the percentages. Example: totEst 10, quantity 2,
        /// price 50 gives 110. Surcharge1 10% gives 121, discount1 10% gives 108.9, minus 10 gives
        /// 98.9, shown as 99.
        /// </summary>
        private void calculaOperacao()
        {
            try
            {
                double total = 0;
                double estorno = 0;
                total = total + objPedidos.ped_totEst;
                estorno = estorno + objPedidos.ped_totEst;

                total = total + objPedidos.ped_qtdade * objPedidos.ped_vlrop;

                double totOp = total;
                double acres1 = Convert.ToDouble(txtAcres1.Text);
                double acres2 = Convert.ToDouble(txtAcres2.Text);
                double acres3 = Convert.ToDouble(txtAcres3.Text);
                double acres4 = Convert.ToDouble(txtAcres4.Text);
                double desc1 = Convert.ToDouble(txtDesc1.Text);
                double desc2 = Convert.ToDouble(txtDesc2.Text);
                double desc3 = Convert.ToDouble(txtDesc3.Text);
                double desc4 = Convert.ToDouble(txtDesc4.Text);



                double Vtotal = totOp + ((totOp) * (acres1 / 100));
                // Each step multiplies the running total, so 10% then 10% yields 21% overall
                // rather than 20%.
                Vtotal += Vtotal * (acres2 / 100);
                Vtotal += Vtotal * (acres3 / 100);
                Vtotal += Vtotal * (acres4 / 100);

                Vtotal -= ((Vtotal) * (desc1 / 100));
                Vtotal -= ((Vtotal) * (desc2 / 100));
                Vtotal -= ((Vtotal) * (desc3 / 100));
                Vtotal -= ((Vtotal) * (desc4 / 100));

                Vtotal -= estorno;

                // Math.Round with no mode rounds midpoint values to the even neighbour, so 98.5
                // becomes 98 and 99.5 becomes 100.
                total = Math.Round(Vtotal, 0);

                txtOP.Text = total.ToString();

                string nomeop = "";
                // The "OP ped_op/value" prefix and showing the group depend on a positive result.
                // With a zero or negative value the caption can begin directly with " - ACRES" or
                // " - DESC".
                if (total > 0)
                {
                    nomeop = "OP " + objPedidos.ped_op.ToString() + "/" + Vtotal.ToString("F0");
                    gbOp.Visible = true;
                }

                // Only positive percentages are listed, joined with " + ". With ped_op 5, value
                // 99, surcharge1 10 and discount1 10 the caption reads "OP 5/99 - ACRES 10 % -
                // DESC 10%".
                if (acres1 > 0 || acres2 > 0 || acres3 > 0 || acres4 > 0)
                {
                    nomeop += " - ACRES ";
                    if (acres1 > 0)
                    {
                        nomeop += acres1.ToString() + " %";
                    }

                    if (acres2 > 0)
                    {
                        nomeop += " + " + acres2.ToString() + "%";
                    }

                    if (acres3 > 0)
                    {
                        nomeop += " + " + acres3.ToString() + "%";
                    }

                    if (acres4 > 0)
                    {
                        nomeop += " + " + acres4.ToString() + "%";
                    }
                }


                if (desc1 > 0 || desc2 > 0 || desc3 > 0 || desc4 > 0)
                {
                    nomeop += " - DESC ";
                    if (desc1 > 0)
                    {
                        nomeop += desc1.ToString() + "%";
                    }

                    if (desc2 > 0)
                    {
                        nomeop += " + " + desc2.ToString() + "%";
                    }

                    if (desc3 > 0)
                    {
                        nomeop += " + " + desc3.ToString() + "%";
                    }

                    if (desc4 > 0)
                    {
                        nomeop += " + " + desc4.ToString() + "%";
                    }
                }
                txtNomeOp.Text = nomeop;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
