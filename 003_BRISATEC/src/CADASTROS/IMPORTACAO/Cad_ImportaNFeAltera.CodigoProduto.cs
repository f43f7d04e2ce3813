using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFeAltera : Form
    {
        /// <summary>
        /// Clears the item being edited: every box of the product and tax tabs, numeric boxes back
        /// to 0, so a new item starts from blank fields.
        /// </summary>
        private void limpaTxt()
        {
            foreach (TabPage aba in tabProd.TabPages)
            {
                foreach (Control campo in aba.Controls)
                {
                    if (campo is NumericBox.NumericBox)
                        campo.Text = "0";
                    else if (campo is TextBoxBase)
                        campo.Text = "";
                }
            }
        }

        /// <summary>
        /// The code typed or picked in the product search decides getDados' save, as btnAddProd
        /// does: an existing product is changed (altera 1) and its record fills the boxes that
        /// getDados copies back onto it; any other code is a new product (altera 0).
        /// </summary>
        private void txtEstCod_Leave(object sender, EventArgs e)
        {
            try
            {
                CL_Est objEst = new NG_Est().buscaProd(txtEstCod.Text.Trim(), con);
                if (objEst != null)
                {
                    altera = 1;
                    txtNome.Text = objEst.est_nome;
                    txtNome2.Text = objEst.est_nome2;
                    txtNome3.Text = objEst.est_nome3;
                    txtNome4.Text = objEst.est_nome4;
                    txtNGrupo.Text = objEst.est_ngrupo.ToString();
                    txtNSGrupo.Text = objEst.est_nsgrup.ToString();
                    txtGrupo.Text = objEst.est_grupo;
                    txtSgrupo.Text = objEst.est_sgrupo;
                    txtLocal.Text = objEst.est_local;
                    txtLucro.Text = objEst.est_lucro.ToString();
                    txtNTributVend.Text = objEst.est_tribut.ToString();
                    txtNTributVendCF.Text = objEst.est_tribcf.ToString();
                    txtNTributCompra.Text = objEst.est_trbent.ToString();
                    txtVenda1.Text = objEst.est_pcven.ToString();
                    txtVenda2.Text = objEst.est_pcven2.ToString();
                    txtVenda3.Text = objEst.est_pcven3.ToString();
                    txtVenda4.Text = objEst.est_pcven4.ToString();
                    txtVdaNet.Text = objEst.est_vdanet.ToString();
                    txtUnid.Text = objEst.est_unid;
                    txtTanque.Text = objEst.est_tanque.ToString();
                    txtBloqEst.Text = objEst.est_bloq;
                    txtEstMin.Text = objEst.est_minimo.ToString();
                    txtObs.Text = objEst.est_obs;
                    txtctacre.Text = objEst.est_ctaCre;
                    txtCfiscImp.Text = objEst.est_cfopimp;
                    txtcfiscuf.Text = objEst.est_cfopimpout;
                    txtEan.Text = objEst.est_ean;
                    txtEanTrib.Text = objEst.est_eanTri;
                }
                else
                {
                    altera = 0;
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
