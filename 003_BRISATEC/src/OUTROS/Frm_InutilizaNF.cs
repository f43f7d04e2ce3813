/*
 * Asks for a fiscal note number and document type and runs a number-voiding request through
 * external helper programs that work on files in the company's note folder. The constructor loads
 * the company record. The confirm button works out the model and series, makes sure the helper
 * process is running, gets a key from NG_Movnf.inutilizaNF, then copies the request XML from teste
 * to avalidar and then to envio, waiting for a result after each copy. Finally it opens the
 * returned file in a viewer. Any exception is logged and shown.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using NEGOCIO;
using CLASSE;
using System.IO;

namespace BRISATEC.OUTROS
{
    public partial class Frm_InutilizaNF : Form
    {

        string con;
        CL_Empresa objEmpresa;

        public Frm_InutilizaNF(string con)
        {
            try
            {
                InitializeComponent();
                this.con = con;
                // The company record supplies the series, emission type, folder and wait time, and
                // every later step depends on it.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Close cannot run inside the constructor, so it is deferred to Load, when the
                    // form is actually shown.
                    Load += (s, ev) => Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);

                MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Frm_InutilizaNF_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btn_abandona_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_confirma_Click(object sender, EventArgs e)
        {
            try
            {
                // Dots are stripped as thousands separators before parsing, so "1.234" becomes
                // 1234.
                Int32 nota = Convert.ToInt32(txtNota.Text.Replace(".", ""));
                String chaveNF = "";
                String tipo = "";
                String serie = "";

                // Index 0 is the blank first item and -1 means nothing is selected; both stop here
                // with a warning.
                if (cmbTipo.SelectedIndex <= 0)
                {
                    MessageBox.Show("Selecionar tipo do documento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // Item 1 maps to model "55" and item 2 to "65".
                    tipo = cmbTipo.SelectedIndex == 1 ? "55" : "65";
                }

                if (tipo == "55")
                {
                    // For model 55 the literal series "DANFE" maps to "001". Otherwise the series
                    // is parsed and zero-padded to three digits, so "1" becomes "001".
                    if (objEmpresa.emp_serie == "DANFE")
                    {
                        serie = "001";
                    }
                    else
                    {
                        serie = Convert.ToInt32(objEmpresa.emp_serie).ToString("000");
                    }
                }
                else if (tipo == "65")
                {
                    serie = Convert.ToInt32(objEmpresa.emp_serie).ToString("000");
                }

                // Only these four emission types run the request; for any other value the click
                // ends without doing anything.
                if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "E" || objEmpresa.emp_tpemis == "4.00-N" || objEmpresa.emp_tpemis == "4.00NC")
                {
                    Process processo = Process.GetProcessesByName("UniNFe").FirstOrDefault();

                    if (processo == null)
                    {

                        System.Diagnostics.Process meuprocesso = new System.Diagnostics.Process();
                        System.Diagnostics.ProcessStartInfo meuprocessoStartInfo = new System.Diagnostics.ProcessStartInfo(@"C:\\Unimake\\UniNFe\\uninfe.exe");
                        System.Diagnostics.Process.Start(meuprocessoStartInfo);
                        // Gives the newly started process two seconds before request files are
                        // handed to it.
                        System.Threading.Thread.Sleep(2000);
                    }

                    chaveNF = NG_Movnf.inutilizaNF(objEmpresa, tipo, serie, nota, "", con);

                    // An empty key ends the click with no message.
                    if (chaveNF != "")
                    {
                        String arquivo = "";

                        File.Copy(objEmpresa.emp_pstnfe + "\\teste\\" + chaveNF + "-ped-inu.xml", objEmpresa.emp_pstnfe + "\\avalidar\\" + chaveNF + "-ped-inu.xml", true);
                        // The first pass checks the copy placed in avalidar; any reply other than
                        // "OK" is shown and the form stays open.
                        arquivo = NG_Movnf.buscaRetornoAValidar(chaveNF, objEmpresa.emp_pstnfe, 0, "avalidar", "I", nota, "", objEmpresa.emp_tpemis, null, null, objEmpresa.parametros.p_tempoesp, null, "S", "N", con);

                        if (arquivo != "OK")
                        {
                            MessageBox.Show("XML não assinado e validado. ERRO: " + arquivo, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            File.Copy(objEmpresa.emp_pstnfe + "\\teste\\" + chaveNF + "-ped-inu.xml", objEmpresa.emp_pstnfe + "\\envio\\" + chaveNF + "-ped-inu.xml", true);

                            CL_Movnf movnf = new CL_Movnf();
                            movnf.nf_nota = nota;
                            // Stores the series without padding, so "001" becomes "1".
                            movnf.nf_serie = Convert.ToInt32(serie).ToString();
                            movnf.nf_chavenf = chaveNF;
                            movnf.nf_moddoc = tipo;
                            movnf.nf_data = DateTime.Now;

                            // The second pass runs on envio and, unlike the first, also receives
                            // movnf.
                            arquivo = NG_Movnf.buscaRetornoAValidar(chaveNF, objEmpresa.emp_pstnfe, 0, "envio", "I", nota, "", objEmpresa.emp_tpemis, movnf, null, objEmpresa.parametros.p_tempoesp, null, "S", "N", con);

                            if (arquivo != "OK")
                            {
                                MessageBox.Show("XML validado. ERRO: " + arquivo, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // The output folder is named by the current year and two-digit month,
                            // so month 3 gives a name ending in "03".
                            String wdata = DateTime.Now.Year.ToString("0000");
                            wdata += DateTime.Now.Month.ToString("00");
                            string enviar = objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + wdata + "\\" + chaveNF + "-procInutNFe.xml";

                            Process nfce = new Process();
                            ProcessStartInfo startnfce = new ProcessStartInfo(@"C:\\Unimake\\UniNFe\\unidanfe.exe");
                            startnfce.Arguments = enviar;
                            // Opens the resulting procInutNFe file with the viewer program before
                            // closing the form.
                            Process.Start(startnfce);

                            Close();
                        }

                        return;
                    }
                    else
                    {
                        return;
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
