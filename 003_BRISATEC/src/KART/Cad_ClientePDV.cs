/*
 * Loads a participant's data, or the company's city and state, into the form when it is built.
 * Confirmar runs gravar, which checks the name and the CPF/CNPJ and, for a new record only, looks
 * for a duplicate document. It then copies the fields into the object, adds an IBGE code, and
 * includes or alters the record. Only a save answered with "OK" closes the form.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    /// <summary>
    /// Quick customer registration of the counter: name, document, phones, e-mail, birth date and
    /// address of one participant. With a participant given it alters that one, with null it
    /// includes a new customer (city and state start as the company's). The callers read nothing
    /// back; the new customer is found afterwards by typing in their fields.
    /// </summary>
    public partial class Cad_ClientePDV : Form
    {
        readonly string con;
        /// <summary>
        /// Null means gravar includes a new record; otherwise it alters this same object in place.
        /// </summary>
        readonly CL_Particip objParticip;

        public Cad_ClientePDV(CL_Particip objParticip, CL_Empresa objEmpresa, string con)
        {
            InitializeComponent();
            this.con = con;
            this.objParticip = objParticip;

            if (objParticip != null)
            {
                txtNome.Text = objParticip.p_nome; txtCgc.Text = objParticip.p_cgc; txtFone.Text = objParticip.p_fone;
                txtCelular.Text = objParticip.p_celul; txtEmail.Text = objParticip.p_email; txtCep.Text = objParticip.p_cep;
                txtEnde.Text = objParticip.p_ende; txtNr.Text = objParticip.p_nr; txtBairro.Text = objParticip.p_bairro;
                txtCidade.Text = objParticip.p_cida; txtUf.Text = objParticip.p_est;
                // DateTime.MinValue stands for no birth date, so the checkbox stays unchecked and
                // gravar writes MinValue back.
                if (objParticip.p_nasc > DateTime.MinValue) { dtNasc.Value = objParticip.p_nasc; dtNasc.Checked = true; }
            }
            else if (objEmpresa != null)
            {
                txtCidade.Text = objEmpresa.emp_cida;
                txtUf.Text = objEmpresa.emp_est;
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            gravar();
        }

        void gravar()
        {
            try
            {
                string cgc = txtCgc.Text.Trim();
                // Keeps digits only, e.g. "123.456.789-09" becomes "12345678909".
                string digitos = new string(Array.FindAll(cgc.ToCharArray(), char.IsDigit));
                if (txtNome.Text.Trim() == "")
                {
                    MessageBox.Show("Informe o nome do cliente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtNome.Focus();
                    return;
                }
                // An empty document is accepted. Otherwise 11 digits must pass the CPF check and
                // 14 digits the CNPJ check, and any other length, e.g. 12, is rejected.
                if (digitos != "" && !(digitos.Length == 11 ? NG_Funcoes.validaCPF(digitos) : digitos.Length == 14 && NG_Funcoes.validaCNPJ(digitos)))
                {
                    MessageBox.Show("CPF/CNPJ inválido", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtCgc.Focus();
                    return;
                }
                // Runs only when including, and passes the trimmed text with its punctuation, not
                // the digit string.
                if (objParticip == null && digitos != "" && NG_Particip.verificaParticip(cgc, con) > 0)
                {
                    MessageBox.Show("Já existe um cliente com este CPF/CNPJ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtCgc.Focus();
                    return;
                }

                // A new customer starts with these flags and country. When altering, the caller's
                // own object receives the new values.
                CL_Particip obj = objParticip ?? new CL_Particip { p_cliente = "S", p_consumid = "S", p_ativo = "S", p_pais = "1058" };
                obj.p_nome = txtNome.Text.Trim(); obj.p_cgc = cgc; obj.p_fone = txtFone.Text.Trim(); obj.p_celul = txtCelular.Text.Trim();
                obj.p_email = txtEmail.Text.Trim(); obj.p_cep = txtCep.Text.Trim(); obj.p_ende = txtEnde.Text.Trim(); obj.p_nr = txtNr.Text.Trim();
                obj.p_bairro = txtBairro.Text.Trim(); obj.p_cida = txtCidade.Text.Trim(); obj.p_est = txtUf.Text.Trim();
                obj.p_nasc = dtNasc.Checked ? dtNasc.Value.Date : DateTime.MinValue;
                // The IBGE code is kept only when the lookup answers a number.
                string ibge = obj.p_est != "" && obj.p_cida != "" ? NG_Funcoes.buscaCodigoIBGE(obj.p_est, obj.p_cida, con) : "";
                long numero;
                if (ibge != "" && long.TryParse(ibge, out numero)) obj.p_ibge = ibge;

                // Both calls answer with a string, and success is read from an "OK" prefix.
                string ok = objParticip == null ? NG_Particip.incluiParticip(obj, con) : NG_Particip.alteraParticip(obj, con);
                if (ok.StartsWith("OK"))
                {
                    // For an insert, the text after "OK" is shown as the code, e.g. "OK123" gives
                    // "código 123".
                    MessageBox.Show("Cliente gravado" + (objParticip == null ? ": código " + ok.Substring(2) : ""), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting DialogResult closes the modal form. On failure it stays open for
                    // another try.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Não foi possível gravar o cliente, erro: " + ok, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged before it is shown, and the form stays open.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
