/*
 * Runs the category maintenance form. The constructor fills the grid and loads the company record,
 * then the form waits idle. Manutenção (new, mode 0) or Exclusão (delete, mode 2) switches to
 * editing. Leaving the code box or double-clicking a grid row loads a record through setDados,
 * which sets mode 1 (edit) unless a delete is in progress. Confirma sends the fields and the mode
 * to NG_Categoria.gravaCategoria, and on success preparaNovo returns to idle. An image is picked
 * locally with btnPesq and must be 38x38; ptbFtp then makes sure the company folder exists on the
 * FTP server, uploads the file and puts its web address into txtUrl.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Categoria : Form
    {
        /// <summary>
        /// Value received by the constructor and passed to every business-layer call and to
        /// NG_Funcoes.gravaErro.
        /// </summary>
        string con;
        /// <summary>
        /// Operation mode passed to gravaCategoria: 0 creates, 1 alters, 2 deletes, matching the
        /// error messages in btnConfirma_Click.
        /// </summary>
        int altera;
        /// <summary>
        /// The same list instance is bound to the grid, so a grid row index maps directly to an
        /// element of this list in gvCategoria_CellDoubleClick.
        /// </summary>
        List<CL_Categoria> objListCategoria;
        /// <summary>
        /// Supplies emp_emissor and emp_cgc, which build the per-company FTP folder name.
        /// </summary>
        CL_Empresa objEmpresa;
        /// <summary>
        /// Default picture set in the designer, restored whenever the photo is cleared.
        /// </summary>
        private System.Drawing.Image image;

        public Cad_Categoria(string con)
        {
            try
            {

                InitializeComponent();
                // Captured right after InitializeComponent, before any record can replace the
                // picture.
                this.image = ptbFoto1.Image;
                // Without this the grid would add a column for every CL_Categoria property; only
                // Column1 (c_id) and Column2 (c_nome) are wanted.
                gvCategoria.AutoGenerateColumns = false;
                this.con = con;
                carregarGrid();
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                // The FTP upload needs this record, so when it is missing the user is told and the
                // form is closed.
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);



            }

        }



        private void btnManutencao_Click(object sender, EventArgs e)
        {
            try
            {
                // Any result of zero or less is treated as a failed lookup, and the form stays
                // idle.
                int Cod = NG_Categoria.buscaCod(con);
                if (Cod > 0)
                {
                    txtid.Text = Cod.ToString();
                    habilitaBtn(true);
                    // Mode 0 makes Confirma insert a new category under the code just fetched.
                    altera = 0;
                    txtDescricao.Focus();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar o próximo código", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);



            }


        }

        private void btnExclusao_Click(object sender, EventArgs e)
        {
            // Only the mode changes here; the record is loaded when the user types a code and
            // leaves txtid, which triggers txtid_Leave.
            altera = 2;
            habilitaBtn(true);
            txtid.Focus();
        }




        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Categoria objCategoria = new CL_Categoria();

                objCategoria.c_nome = txtDescricao.Text.Trim();
                // Dots are removed before converting, so a value displayed as 1.234 becomes 1234;
                // text that is still not an integer throws into the catch below.
                objCategoria.c_id = Convert.ToInt32(txtid.Text.Replace(".", ""));
                objCategoria.c_foto = txtUrl.Text.Trim();
                objCategoria.c_idplug = txtMarketplace.Text.Trim();

                // Returns "OK" on success; any other string is the error text appended to the
                // message.
                string resVal = NG_Categoria.gravaCategoria(objCategoria, altera, con);

                if (resVal == "OK")
                {
                    preparaNovo();
                }
                else
                {
                    // The message is chosen by mode: 0 insert, 1 alter, anything else delete. The
                    // form stays in editing mode so the user can correct and retry.
                    if (altera == 0)
                    {
                        MessageBox.Show("Não foi possível gravar a categoria, erro:" + resVal, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (altera == 1)
                        {
                            MessageBox.Show("Não foi possível alterar a categoria, erro:" + resVal, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível excluir a categoria, erro:" + resVal, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            preparaNovo();
        }

        /// <summary>
        /// Returns the form to idle: clears the fields, locks the editing controls and reloads the
        /// grid from the database.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                txtid.Text = "0";
                limparTxt();
                // Clearing the source first makes the grid rebind to the newly loaded list instead
                // of keeping the old one.
                gvCategoria.DataSource = null;
                habilitaBtn(false);
                carregarGrid();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }


        }

        /// <summary>
        /// When listar returns null the user is warned, and the grid keeps whatever source it had
        /// before.
        /// </summary>
        private void carregarGrid()
        {
            try
            {
                objListCategoria = new NG_Categoria().listar(con);
                if (objListCategoria != null)
                {
                    gvCategoria.DataSource = objListCategoria;
                }
                else
                {
                    MessageBox.Show("Erro ao listar as categorias", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// true is the editing state: Manutenção, Exclusão and Sair are disabled, while Confirma,
        /// Abandona and the data group are enabled. false reverses this. The grid sits inside
        /// gbDados, so it only responds to double-clicks while editing.
        /// </summary>
        private void habilitaBtn(bool ativa)
        {
            try
            {
                btnManutencao.Enabled = !ativa;
                btnExclusao.Enabled = !ativa;
                btnSair.Enabled = !ativa;
                btnConfirma.Enabled = ativa;
                btnAbandona.Enabled = ativa;
                gbDados.Enabled = ativa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Resets only the fields and the picture; altera is left unchanged.
        /// </summary>
        private void limparTxt()
        {
            try
            {
                txtid.Text = "0";
                txtDescricao.Text = "";
                txtUrl.Text = "";
                txtMarketplace.Text = "";
                ptbFoto1.ImageLocation = null;
                ptbFoto1.Image = this.image;
                ptbFoto1.Refresh();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter before the focused control. Enter moves focus
        /// to the next control and Shift+Enter to the previous one, wrapping around;
        /// SuppressKeyPress keeps the key from reaching the control.
        /// </summary>
        private void Cad_Categoria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void ptbFtp_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing unless an image path has been chosen.
                if (txtUrl.Text.Trim() != "")
                {
                    string url = "ftp://imagens.example/www/erp/fotos_categoria/";
                    string usuario = Program.ftpImagensUsuario;
                    string senha = Program.ftpImagensSenha;

                    // Folder name is the emitter value, an underscore, and the CNPJ digits; e.g.
                    // emissor 3 and 12.345.678/0001-90 give 3_12345678000190.
                    string  empresa = objEmpresa.emp_emissor + "_" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim();

                    // True means the company folder already existed or was just created.
                    if (this.checkFileExistsFTP(url, usuario, senha, empresa))
                    {
                        EnviarArquivoFTP(url, usuario, senha, empresa);

                    }
                    else
                    {
                        MessageBox.Show("Não foi possível criar o diretório no servidor", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        /// <summary>
        /// Uploads the local file named in txtUrl under a new random name and replaces txtUrl with
        /// the resulting web address.
        /// </summary>
        private void EnviarArquivoFTP(string url, string usuario, string senha, string empresa)
        {
            try
            {
                string nomeArquivo = txtUrl.Text.Trim();
                char[] strArquivo = new char[6];
                Random random = new Random();
                // Each of the six characters is picked from three random codes in 48..57, which
                // are the ASCII digits, so the name is six digits such as categoria_402917.jpg.
                // The extension is always .jpg.
                for (int i = 0; i < 6; i++)
                {
                    int[] numeros = { random.Next(48, 58), random.Next(48, 58), random.Next(48, 58) };
                    int teste = random.Next(0, 3);
                    strArquivo[i] = (char)numeros[teste];
                }
                string stringArquivo = new String(strArquivo);



                url = url + empresa + "/categoria_" + stringArquivo + ".jpg";

                FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(url);
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                ftpRequest.Credentials = new NetworkCredential(usuario, senha);
                ftpRequest.EnableSsl = true;
                // txtUrl must still hold a local path; if it already holds an uploaded address,
                // reading fails and the catch below reports it.
                byte[] b = System.IO.File.ReadAllBytes(nomeArquivo);
                ftpRequest.ContentLength = b.Length;

                using (Stream s = ftpRequest.GetRequestStream())
                {
                    s.Write(b, 0, b.Length);
                    s.Close();
                }
                txtUrl.Text = "https://www." + url.Replace("ftp://", "").Replace("/www", "");
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this catch shows the error without logging it through
                // gravaErro.
                MessageBox.Show("Não foi possível realizar o upload da imagem. Erro: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }

        /// <summary>
        /// Lists the base directory and searches the listing text for the folder name. This is a
        /// substring match, so any entry containing that text counts as present. Otherwise it
        /// creates the folder and reports success only when the server status text contains
        /// "directory created". Any WebException returns false.
        /// </summary>
        private bool checkFileExistsFTP(string url, string usuario, string senha, string empresa)
        {

            try
            {
                FtpWebRequest ftpRequest = (FtpWebRequest)FtpWebRequest.Create(new Uri(url));
                ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                ftpRequest.Credentials = new NetworkCredential(usuario, senha);
                ftpRequest.EnableSsl = true;
                WebResponse response = ftpRequest.GetResponse();
                StreamReader ftpReader = new StreamReader(response.GetResponseStream());
                bool fileExist = ftpReader.ReadToEnd().Contains(empresa);
                ftpReader.Close();
                response.Close();

                //---- verificar de duplica pasta
                if (fileExist)
                {

                    return true;

                }
                else
                {
                    ftpRequest = (FtpWebRequest)FtpWebRequest.Create(url + empresa);
                    ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
                    ftpRequest.Credentials = new NetworkCredential(usuario, senha);
                    ftpRequest.EnableSsl = true;
                    using (FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpRequest.GetResponse())
                    if (ftpWebResponse.StatusDescription.Contains("directory created"))
                    {

                        return true;

                    }
                    return false;
                }
            }
            catch (WebException ex)
            {
                /* WebExceptions will occur when the FTP server returns a status code 
                   indicating an error during the request */

                ex.ToString();
                return false;
            }


        }

        /// <summary>
        /// Clears the selection locally only; no file on the server is touched.
        /// </summary>
        private void ptbExclui1_Click(object sender, EventArgs e)
        {
            txtUrl.Text = "";
            ptbFoto1.ImageLocation = null;
            ptbFoto1.Image = this.image;
        }

        private void gvCategoria_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Negative row indexes come from the header row and are ignored.
                if (e.RowIndex >= 0)
                {
                    CL_Categoria objCategoria = new CL_Categoria();
                    // Works because the grid is bound to this list without re-ordering, so row N
                    // is element N.
                    objCategoria = objListCategoria.ElementAt(e.RowIndex);
                    setDados(objCategoria);
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void txtid_Leave(object sender, EventArgs e)
        {
            try
            {


                // An empty code or 0 means nothing to look up.
                if (txtid.Text != "" && txtid.Text != "0")
                {
                    CL_Categoria objCategoria = new NG_Categoria().buscaCategoria(Convert.ToInt32(txtid.Text.Replace(".", "")), con);

                    if (objCategoria != null)
                    {
                        setDados(objCategoria);

                        if (altera == 2)
                        {
                            btnConfirma.Focus();
                        }


                    }
                    else
                    {
                        // An unknown code falls back to insert mode. limparTxt also resets the
                        // code box to 0.
                        altera = 0;
                        limparTxt();

                    }
                }
                else
                {
                    // With no code the fields are cleared and focus goes to Abandona.
                    limparTxt();
                    btnAbandona.Focus();

                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void setDados(CL_Categoria objCategoria)
        {
            try
            {
                // Loading a record switches mode 0 to alteration, but a pending delete stays a
                // delete.
                altera = altera != 2 ? 1 : 2;

                txtid.Text = objCategoria.c_id.ToString();
                txtDescricao.Text = objCategoria.c_nome;
                txtUrl.Text = objCategoria.c_foto;
                txtMarketplace.Text = objCategoria.c_idplug;

                // A non-empty c_foto is loaded as the picture location, whether it is a local path
                // or a web address.
                if (objCategoria.c_foto != "")
                {
                    ptbFoto1.ImageLocation = objCategoria.c_foto;
                }
                else
                {
                    ptbFoto1.ImageLocation = null;
                    ptbFoto1.Image = this.image;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Lets the user pick a local image and accepts only one exactly 38 by 38 pixels. Rejecting
        /// the file or cancelling the dialog clears the path and restores the default picture.
        /// </summary>
        private void btnPesq_Click(object sender, EventArgs e)
        {

            try
            {
                OpenFileDialog openFile = new OpenFileDialog();



                openFile.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png| Todos Arquivos|*.*";
                if (openFile.ShowDialog() == DialogResult.OK)
                {

                    System.Drawing.Image imgTamanho = System.Drawing.Image.FromFile(openFile.FileName);
                    string tamanho = Convert.ToString(imgTamanho.Width) + "x" + Convert.ToString(imgTamanho.Height);

                    // Width and height are compared as text, e.g. a 40x38 image gives "40x38" and
                    // is rejected.
                    if (tamanho != "38x38")
                    {
                        MessageBox.Show("Imagem em dimensões diferentes de 38x38. Favor ajustar", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtUrl.Text = "";
                        ptbFoto1.ImageLocation = null;
                        ptbFoto1.Image = this.image;
                    }
                    else
                    {
                        txtUrl.Text = openFile.FileName;
                        ptbFoto1.ImageLocation = txtUrl.Text;
                    }



                }
                else
                {
                    txtUrl.Text = "";
                    ptbFoto1.ImageLocation = null;
                    ptbFoto1.Image = this.image;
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
