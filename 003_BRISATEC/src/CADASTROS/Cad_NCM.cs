using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    /// <summary>
    /// Register of one NCM (clasite), opened by the NF-e import for a code the database lacks:
    /// ShowDialog(ncm, con) loads the code (or starts a new one) and Confirma saves it through
    /// NG_Clasite.gravaClasite; retorno is "OK" once saved, empty otherwise. Opened from the menu
    /// (plain ShowDialog) the code is typed: an existing one is loaded on leaving the box.
    /// </summary>
    public partial class Cad_NCM : Form
    {
        string con;
        CL_Dalbetor objDalbetor;
        int altera;
        string ret = "";

        public string retorno
        {
            get
            {
                return ret;
            }
        }

        public Cad_NCM() : this(null, null) { }

        public Cad_NCM(string con, CL_Dalbetor objDalbetor)
        {
            InitializeComponent();
            this.con = con;
            this.objDalbetor = objDalbetor;
        }

        /// <summary>Opens the register for ncm: an existing code is loaded for editing.</summary>
        public void ShowDialog(string ncm, string con)
        {
            try
            {
                this.con = con;
                ret = "";
                txtCodigo.Text = (ncm ?? "").Trim();
                txtCodigo.ReadOnly = true;
                carregaNCM();
                ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Loads the code in txtCodigo: an existing one is saved as a change.</summary>
        void carregaNCM()
        {
            CL_Clasite objClasite = new NG_Clasite().buscaClasite(txtCodigo.Text.Trim(), con);
            altera = objClasite == null ? 0 : 1;
            if (objClasite != null)
            {
                txtDescri.Text = objClasite.cf_descri;
                txtCest.Text = objClasite.cf_cest;
                txtCstPis.Text = objClasite.cf_cstpise;
                txtAliqPis.Text = objClasite.cf_aliqpis.ToString();
                txtAliqCof.Text = objClasite.cf_aliqcof.ToString();
                txtIncentr.Text = objClasite.cf_incentr;
                txtUtrib.Text = objClasite.cf_utrib;
            }
        }

        private void txtCodigo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!txtCodigo.ReadOnly && txtCodigo.Text.Trim() != "")
                {
                    carregaNCM();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Clasite objClasite = new CL_Clasite();
                objClasite.cf_codigo = txtCodigo.Text.Trim();
                objClasite.cf_descri = txtDescri.Text.Trim();
                objClasite.cf_cest = txtCest.Text.Trim();
                objClasite.cf_cstpise = txtCstPis.Text.Trim();
                objClasite.cf_cstpiss = txtCstPis.Text.Trim();
                objClasite.cf_aliqpis = txtAliqPis.Text == "" ? 0 : Convert.ToDouble(txtAliqPis.Text);
                objClasite.cf_aliqcof = txtAliqCof.Text == "" ? 0 : Convert.ToDouble(txtAliqCof.Text);
                objClasite.cf_incentr = txtIncentr.Text.Trim().ToUpper();
                objClasite.cf_utrib = txtUtrib.Text.Trim();
                string msg = NG_Clasite.gravaClasite(objClasite, altera, con);
                if (msg == "OK")
                {
                    ret = "OK";
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Não foi possível gravar o NCM. Erro: " + msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
