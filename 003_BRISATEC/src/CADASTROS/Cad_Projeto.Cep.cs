/*
 * Fills the project form's address fields from a postal-code lookup when the postal-code box loses
 * focus, and releases the form's designer components on disposal. The handler queries only when a
 * code was typed and the street box is empty. It reads the XML reply into a DataSet and branches
 * on its "resultado" value to fill, partly fill or clear the fields. Any exception is logged
 * through NG_Funcoes.gravaErro with the form's con field before an error message is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Projeto : Form
    {
        private void txtcep_Leave(object sender, EventArgs e)
        {
            try
            {
                // The hyphen is stripped before testing and querying, e.g. "01310-100" becomes
                // "01310100"; a street already filled in skips the lookup, so typed text is not
                // overwritten.
                if (txtcep.Text.Replace("-", "").Trim() != "" && txtEnde.Text == "")
                {
                    DataSet ds = new DataSet();
                    // With DTDs prohibited, a reply that carries one raises an exception, which
                    // the catch below reports.
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit };
                    using (XmlReader reader = XmlReader.Create("http://cep.republicavirtual.com.br/web_cep.php?cep=" + txtcep.Text.Replace("-", "").Trim() + "&formato=xml", settings))
                    {
                        ds.ReadXml(reader);
                    }

                    // Only the first row of the first table is read; a reply that yields no table
                    // throws here and goes to the catch.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {

                        switch (ds.Tables[0].Rows[0]["resultado"].ToString())
                        {
                            // A full match, where the street type and street name are joined with
                            // one space.
                            case "1":
                                {
                                    txtUf.Text = ds.Tables[0].Rows[0]["uf"].ToString().Trim().ToUpper();
                                    txtCida.Text = NG_Funcoes.removeAcento(ds.Tables[0].Rows[0]["cidade"].ToString().Trim().ToUpper());//a funcao remover acentos e para quando vem de outro estado, e venha um caracter especial ele trapaceia e fica certo
                                    txtBairro.Text = NG_Funcoes.removeAcento(ds.Tables[0].Rows[0]["bairro"].ToString().Trim().ToUpper());
                                    txtEnde.Text = NG_Funcoes.removeAcento(ds.Tables[0].Rows[0]["tipo_logradouro"].ToString().Trim().ToUpper());
                                    // After this append, the cut keeps the whole text up to 45
                                    // characters; from 46 on it is cut to 44, e.g. 50 becomes 44.
                                    txtEnde.Text += " " + NG_Funcoes.removeAcento(ds.Tables[0].Rows[0]["logradouro"].ToString().Trim().ToUpper());
                                    //aqui retira o excesso no endereco, pois so pode ter 45 caracteres
                                    txtEnde.Text = txtEnde.Text.Substring(0, txtEnde.Text.Length - 1 > 44 ? 44 : txtEnde.Text.Length);
                                    break;
                                }
                            // City-level match, so district and street are cleared.
                            case "2":
                                {
                                    //endereco generico (cidade do cep) 
                                    txtUf.Text = ds.Tables[0].Rows[0]["uf"].ToString().Trim().ToUpper();
                                    txtCida.Text = NG_Funcoes.removeAcento(ds.Tables[0].Rows[0]["cidade"].ToString().Trim().ToUpper());
                                    txtBairro.Text = "";
                                    txtEnde.Text = "";
                                    break;
                                }
                            // Any other result clears all four fields before warning.
                            default:
                                {
                                    txtUf.Text = "";
                                    txtCida.Text = "";
                                    txtBairro.Text = "";
                                    txtEnde.Text = "";
                                    MessageBox.Show("CEP nao encontrado ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type, message and stack trace.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("Não foi possível buscar o CEP", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not on the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
