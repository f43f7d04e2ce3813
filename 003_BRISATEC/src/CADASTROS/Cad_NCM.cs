using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    /// <summary>
    /// Register of one NCM (clasite), opened by the NF-e import for a code the database lacks:
    /// ShowDialog(ncm, con) loads the code (or starts a new one) and Confirma saves it through
    /// NG_Clasite.gravaClasite; retorno is "OK" once saved, empty otherwise.
    /// </summary>
    public class Cad_NCM : Form
    {
        public string retorno { get; private set; } = "";

        string con;
        CL_Dalbetor objDalbetor;
        int altera;
        readonly TextBox txtCodigo = new TextBox { Name = "txtCodigo", ReadOnly = true, MaxLength = 10 };
        readonly TextBox txtDescri = new TextBox { Name = "txtDescri", MaxLength = 200 };
        readonly TextBox txtCest = new TextBox { Name = "txtCest", MaxLength = 7 };
        readonly TextBox txtCstPis = new TextBox { Name = "txtCstPis", MaxLength = 2 };
        readonly NumericBox.NumericBox txtAliqPis = new NumericBox.NumericBox { Name = "txtAliqPis", Text = "0,00" };
        readonly NumericBox.NumericBox txtAliqCof = new NumericBox.NumericBox { Name = "txtAliqCof", Text = "0,00" };
        readonly TextBox txtIncentr = new TextBox { Name = "txtIncentr", MaxLength = 1, Text = "N" };
        readonly TextBox txtUtrib = new TextBox { Name = "txtUtrib", MaxLength = 6 };

        public Cad_NCM() : this(null, null) { }

        public Cad_NCM(string con, CL_Dalbetor objDalbetor)
        {
            this.con = con;
            this.objDalbetor = objDalbetor;
            Text = "Cadastro de NCM";
            Name = "Cad_NCM";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 280);
            Control[] campos = { txtCodigo, txtDescri, txtCest, txtCstPis, txtAliqPis, txtAliqCof, txtIncentr, txtUtrib };
            string[] rotulos = { "NCM", "Descrição", "CEST", "CST PIS/COFINS", "Alíq. PIS", "Alíq. COFINS", "Tributado PIS/COFINS (S/N)", "Unidade tributável" };
            for (int i = 0; i < campos.Length; i++)
            {
                Controls.Add(new Label { Text = rotulos[i] + ":", Left = 10, Top = 15 + i * 28, Width = 160 });
                campos[i].Left = 175;
                campos[i].Top = 12 + i * 28;
                campos[i].Width = campos[i] == txtDescri ? 330 : 120;
                Controls.Add(campos[i]);
            }
            Button btnConfirma = new Button { Text = "Confirma", Left = 320, Top = 245, Width = 90, Name = "btnConfirma" };
            Button btnSair = new Button { Text = "Sair", Left = 415, Top = 245, Width = 90, Name = "btnSair", DialogResult = DialogResult.Cancel };
            btnConfirma.Click += btnConfirma_Click;
            CancelButton = btnSair;
            Controls.Add(btnConfirma);
            Controls.Add(btnSair);
        }

        /// <summary>Opens the register for ncm: an existing code is loaded for editing.</summary>
        public void ShowDialog(string ncm, string con)
        {
            try
            {
                this.con = con;
                retorno = "";
                txtCodigo.Text = (ncm ?? "").Trim();
                CL_Clasite objClasite = new NG_Clasite().buscaClasite(txtCodigo.Text, con);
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
                ShowDialog();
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
                    retorno = "OK";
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
