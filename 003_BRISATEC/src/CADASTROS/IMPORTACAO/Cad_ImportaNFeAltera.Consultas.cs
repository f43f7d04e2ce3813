/*
 * Event handlers for a form that edits imported invoice data, each looking up a typed code through
 * a NEGOCIO business class on the shared connection con and writing the matching name into a
 * companion text box. A few handlers open modal search forms instead and copy the chosen record's
 * code back into the field. Double-clicking the movement list loads an entry from objListMovest
 * into the objMovest and index fields and hands it to setDadosMovest. Most handlers catch any
 * exception, log it through NG_Funcoes.gravaErro on the same connection, then show it in an error
 * box.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFeAltera : Form
    {
        /// <summary>
        /// Account lookup passes the typed code with an empty second argument; the name box is
        /// cleared both when the code box is empty and when no account is found, and a miss shows
        /// no message.
        /// </summary>
        private void txtctacre_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtctacre.Text != "")
                {
                    CLASSE.CL_Conctb conc = new CLASSE.CL_Conctb();
                    NEGOCIO.NG_Conctb ngconc = new NEGOCIO.NG_Conctb();
                    conc = ngconc.buscaConctb(txtctacre.Text, "", con);

                    if (conc != null)
                    {
                        txtctacrenome.Text = conc.con_nome.ToString();
                    }
                    else
                    {
                        txtctacrenome.Text = "";
                    }
                }
                else
                {
                    txtctacrenome.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCadGrupo_Click(object sender, EventArgs e)
        {
            Cad_Grupos x = new Cad_Grupos(con);
            x.ShowDialog();
        }

        /// <summary>
        /// A value of "0" opens the taxation search dialog instead of doing a lookup; any other
        /// value is looked up directly.
        /// </summary>
        private void txtNTributVendCF_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtNTributVendCF.Text != "0")
                {
                    CLASSE.CL_Tribut tribut = new CLASSE.CL_Tribut();
                    NEGOCIO.NG_Tribut ngtribut = new NEGOCIO.NG_Tribut();
                    // Dots become commas before conversion, so the text must still parse as a
                    // whole number; a non-numeric entry throws and is handled by the catch below.
                    tribut = ngtribut.buscaTribut(Convert.ToInt32(txtNTributVendCF.Text.Replace(".", ",")), con);

                    if (tribut != null)
                    {
                        txtNomeTributVendaCF.Text = tribut.tri_nome;
                    }
                    else
                    {
                        // On a miss the typed code stays in the box while its name is cleared.
                        MessageBox.Show("Não foi possível localizar a tributação", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtNomeTributVendaCF.Text = "";
                    }
                }
                else
                {
                    // Picking a record writes both code and name back; cancelling leaves tribut
                    // null, which resets the code to "0" so the next Leave reopens the search.
                    CLASSE.CL_Tribut tribut = new CLASSE.CL_Tribut();
                    PESQUISAS.Frm_PesqTribut pesq = new PESQUISAS.Frm_PesqTribut();
                    pesq.ShowDialog(con);
                    tribut = pesq.tribut;

                    if (tribut != null)
                    {
                        txtNTributVendCF.Text = tribut.tri_cod.ToString();
                        txtNomeTributVendaCF.Text = tribut.tri_nome.ToString();
                        txtNTributVendCF.Focus();
                    }
                    else
                    {
                        txtNomeTributVendaCF.Text = "";
                        txtNTributVendCF.Text = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Dots are stripped before the group lookup, so "12.34" is searched as "1234". When
        /// nothing is found, txtncfisc keeps whatever text it had, since it is cleared only for
        /// empty input.
        /// </summary>
        private void txtCfiscImp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCfiscImp.Text != "")
                {
                    CLASSE.CL_Grupo grupo = new CLASSE.CL_Grupo();
                    NEGOCIO.NG_Grupo ngrupo = new NEGOCIO.NG_Grupo();
                    grupo = ngrupo.buscaGrupo(txtCfiscImp.Text.Replace(".", ""), con);

                    if (grupo != null)
                    {
                        txtncfisc.Text = grupo.gru_nome;
                    }
                }
                else
                {
                    txtncfisc.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same lookup as the previous handler, feeding the txtncfiscuf pair; a miss likewise
        /// leaves the old name in place.
        /// </summary>
        private void txtcfiscuf_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtcfiscuf.Text != "")
                {
                    CLASSE.CL_Grupo grupo = new CLASSE.CL_Grupo();
                    NEGOCIO.NG_Grupo ngrupo = new NEGOCIO.NG_Grupo();
                    grupo = ngrupo.buscaGrupo(txtcfiscuf.Text.Replace(".", ""), con);

                    if (grupo != null)
                    {
                        txtncfiscuf.Text = grupo.gru_nome;
                    }
                }
                else
                {
                    txtncfiscuf.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The first column of the clicked row holds a 1-based position: "3" gives index 2, the
        /// third element of objListMovest. If no row is selected, SelectedItems[0] throws and the
        /// catch reports it.
        /// </summary>
        private void lsMovest_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string codigo = lsMovest.SelectedItems[0].SubItems[0].Text;

                if (codigo != null && codigo != "")
                {
                    objMovest = new CLASSE.CL_Movest();
                    // index stays in the form field after this handler, so later code can find
                    // which list entry is being edited.
                    index = Convert.ToInt32(codigo) - 1;
                    objMovest = objListMovest.ElementAt(index);
                    setDadosMovest(objMovest);
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The first reading uses GetTotalMemory(false), which does not wait for collection; the
        /// Yes branch forces GC.Collect and then reads with true, which lets collection finish
        /// before measuring.
        /// </summary>
        private void btnGC_Click(object sender, EventArgs e)
        {
            string texto = "Total available memory before collection: " + GC.GetTotalMemory(false).ToString("N0");

            DialogResult resposta = MessageBox.Show(texto + "\nLimpar?", "ERRO", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (resposta == DialogResult.Yes)
            {
                GC.Collect();
                texto = "Total available memory before collection: " + GC.GetTotalMemory(true).ToString("N0");

                // The answer to this second Yes/No box is not used.
                MessageBox.Show(texto + "\nLimpar?", "ERRO", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// The product search dialog returns its pick in pesq.est; the code is copied or the box
        /// cleared, and focus goes back to txtEstCod either way.
        /// </summary>
        private void btnPesq_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.CL_Est est = new CLASSE.CL_Est();
                PESQUISAS.Frm_PesqProdutos pesq = new PESQUISAS.Frm_PesqProdutos();
                pesq.ShowDialog(con);
                est = pesq.est;

                if (est != null)
                {
                    txtEstCod.Text = est.est_cod;
                    txtEstCod.Focus();
                }
                else
                {
                    txtEstCod.Text = "";
                    txtEstCod.Focus();
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Empty input does nothing here, so any previous unit description remains; an unknown unit
        /// shows a message and clears only the description.
        /// </summary>
        private void txtUnid_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtUnid.Text != "")
                {
                    CLASSE.CL_Unmed unmed = new CLASSE.CL_Unmed();
                    NEGOCIO.NG_Unmed ngunmed = new NEGOCIO.NG_Unmed();
                    unmed = ngunmed.buscaUnmed(txtUnid.Text, con);

                    if (unmed != null)
                    {
                        txtDescUnid.Text = unmed.u_nome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar a unidade de medida", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtDescUnid.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region DESIGNER
        /// <summary>
        /// Designer disposal: the components container is released only on explicit disposal
        /// (disposing true), then the base Form cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
