/*
 * Runs the partner maintenance screen: the grid lists the partners, and the fields below it load,
 * insert, change or delete one record through NG_Parceiro. The field altera carries the mode
 * between handlers. btnManutencao sets 0 (new), setDados sets 1 (edit) unless it is already 2, and
 * btnExclusao sets 2 (delete); btnConfirma passes it to gravaParceiro. Logo images are picked from
 * disk and checked for size in btnPesq_Click, then uploaded by ptbFtp_Click into a per-company FTP
 * folder, which replaces the path in txtUrl with the public https address. preparaNovo ends each
 * operation by clearing the fields, locking the data group again and reloading the grid.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Parceiro : Form
    {
        /// <summary>
        /// Connection string given by the caller; it is passed to every NG_* call and to the error
        /// logger.
        /// </summary>
        private string con;
        /// <summary>
        /// Operation mode sent to gravaParceiro: 0 inserts, 1 changes, and any other value (2 from
        /// btnExclusao) is reported as a delete in btnConfirma's error messages.
        /// </summary>
        private int altera;
        /// <summary>
        /// The list bound to gvParceiro; the double-click handler indexes it by row position, so it
        /// must be the same list the grid shows.
        /// </summary>
        private List<CL_Parceiro> objListParceiro;
        /// <summary>
        /// Default picture taken from the designer before any change, used to restore ptbFoto1
        /// whenever the chosen logo is cleared or rejected.
        /// </summary>
        Image image;
        /// <summary>
        /// Company record whose emp_emissor and emp_cgc form the FTP folder name for uploads.
        /// </summary>
        CL_Empresa objEmpresa;

        public Cad_Parceiro(string con)
        {
            try
            {
                InitializeComponent();

                // Must run before anything sets ptbFoto1, or the reset value would be a partner
                // logo instead of the default picture.
                image = this.ptbFoto1.Image;

                // The grid keeps only the four designer columns, which read p_id, p_nome, p_logo
                // and p_ordem by DataPropertyName.
                this.gvParceiro.AutoGenerateColumns = false;
                this.con = con;
                carregarGrid();
                this.objEmpresa = new NG_Empresa().buscaEmpresa(con);

                // Without company data the upload cannot build its folder name, so the form is
                // closed here.
                if (this.objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }

            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region EVENTOS

        /// <summary>
        /// KeyPreview is set on the form, so this sees keys before the focused control does.
        /// </summary>
        private void Cad_Parceiro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled and suppressed keeps Enter from reaching the control, so
                // a multiline box such as txtObs gets no new line from it.
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Enter moves forward in tab order; Shift+Enter (forward = !e.Shift) moves
                // backward, wrapping and skipping into nested controls.
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }

        }

        private void btnPesq_Click(object sender, EventArgs e)
        {

            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png| Todos Arquivos|*.*";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Image img = Image.FromFile(openFileDialog.FileName);
                    string tamanhoFoto = img.Width + "x" + img.Height;

                    // The size must be exactly 261 by 261; a 300x261 file gives "300x261" and is
                    // rejected with the picture reset.
                    if (tamanhoFoto != "261x261")
                    {
                        MessageBox.Show("Imagem em dimensões diferentes de 261x261. Favor ajustar", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtUrl.Text = "";
                        this.ptbFoto1.ImageLocation = null;
                        this.ptbFoto1.Image = image;
                    }
                    else
                    {
                        // Only the local path is stored at this point; the upload button later
                        // replaces it with the web address.
                        this.txtUrl.Text = openFileDialog.FileName;
                        this.ptbFoto1.ImageLocation = this.txtUrl.Text;
                    }

                }
                else
                {
                    // Cancelling the dialog also clears any logo chosen before.
                    this.txtUrl.Text = "";
                    this.ptbFoto1.ImageLocation = null;
                    this.ptbFoto1.Image = image;
                }
            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ptbFtp_Click(object sender, EventArgs e)
        {
            try
            {
                // With no path in txtUrl the click does nothing.
                if (this.txtUrl.Text.Trim() != "")
                {
                    string url = "ftp://sydaza.com/www/fotos_banner/";
                    string usuario = Program.ftpImagensUsuario;
                    string senha = Program.ftpImagensSenha;
                    // Folder name is emissor, underscore, then the CNPJ without dots, dashes or
                    // slashes; for example emissor 1 and "12.345.678/0001-90" give
                    // "1_12345678000190".
                    string empresa = $"{this.objEmpresa.emp_emissor}_{this.objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim()}";

                    // Returns true when the folder exists or has just been made; the upload runs
                    // only then.
                    if (checkFileExistsFTP(url, usuario, senha, empresa))
                    {
                        EnviarArquivoFTP(url, usuario, senha, empresa);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível criar o diretório no servidor", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uploads the file named in txtUrl to the company folder over FTP with SSL, then writes
        /// the public https address back into txtUrl so btnConfirma saves that address as p_logo.
        /// </summary>
        private void EnviarArquivoFTP(string url, string usuario, string senha, string empresa)
        {
            try
            {
                string caminhoImagem = this.txtUrl.Text.Trim();

                // Builds a six-character suffix; each rand.Next(48, 58) is a character code from
                // '0' to '9', so the result is six decimal digits, such as "402917".
                char[] character = new char[6];
                Random rand = new Random();
                for (int i = 0; i < 6; i++)
                {
                    int[] choice = { rand.Next(48, 58), rand.Next(48, 58), rand.Next(48, 58) };
                    character[i] = (char)choice[rand.Next(0, 3)];
                }
                string codRand = new String(character);

                // Every file is saved as .jpg whatever its real format, named parceiro_ followed
                // by the digits.
                url = url + empresa + "/parceiro_" + codRand + ".jpg";

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential(usuario, senha);
                request.EnableSsl = true;

                // The whole file is read into memory so ContentLength can be set before the stream
                // is opened.
                byte[] fileContents = System.IO.File.ReadAllBytes(caminhoImagem);
                request.ContentLength = fileContents.Length;

                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(fileContents, 0, fileContents.Length);
                    requestStream.Close();
                }

                this.txtUrl.Text = "https://www." + url.Replace("ftp://", "").Replace("/www", "");

            }
            catch (Exception error)
            {
                // Upload failures are only shown here, not passed to gravaErro; txtUrl then keeps
                // the local path.
                MessageBox.Show("Não foi possível realizar o upload da imagem. Erro: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Despite its name, checks for and if needed creates the company folder under url; it
        /// returns false when creation is not confirmed or a WebException occurs.
        /// </summary>
        private bool checkFileExistsFTP(string url, string usuario, string senha, string empresa)
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(url));
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = new NetworkCredential(usuario, senha);
                request.EnableSsl = true;

                bool diretorioExiste;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // The check is a substring test on the whole listing text, so any entry
                    // containing the folder name counts as a match.
                    diretorioExiste = reader.ReadToEnd().Contains(empresa);
                }

                if (diretorioExiste)
                {
                    return true;
                }

                // url ends with a slash, so appending the name gives the new folder's path.
                request = (FtpWebRequest)WebRequest.Create(url + empresa);
                request.Method = WebRequestMethods.Ftp.MakeDirectory;
                request.Credentials = new NetworkCredential(usuario, senha);
                request.EnableSsl = true;
                using (FtpWebResponse responseFtp = (FtpWebResponse)request.GetResponse())
                {
                    // Success is judged only by the server's status text containing "directory
                    // created"; any other wording gives false.
                    if (responseFtp.StatusDescription.Contains("directory created"))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (WebException ex)
            {
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Clears the logo path and shows the default picture again; nothing is deleted on the
        /// server.
        /// </summary>
        private void ptbExclui1_Click(object sender, EventArgs e)
        {
            this.txtUrl.Text = "";
            this.ptbFoto1.ImageLocation = null;
            this.ptbFoto1.Image = image;
        }

        private void txtid_Leave(object sender, EventArgs e)
        {
            try
            {
                // "0" is what limparTxt and preparaNovo leave in the box, so it is treated as
                // empty.
                if (this.txtid.Text != "" && this.txtid.Text != "0")
                {
                    // Dots are removed before conversion, so a displayed "1.234" is looked up as
                    // 1234.
                    CL_Parceiro objParceiro = new NG_Parceiro().buscaParceiro(Convert.ToInt32(this.txtid.Text.Replace(".", "")), this.con);
                    if (objParceiro != null)
                    {
                        setDados(objParceiro);
                        // In delete mode the loaded record is ready to confirm, so focus jumps
                        // straight to Confirma.
                        if (this.altera == 2)
                        {
                            this.btnConfirma.Focus();
                        }
                    }
                    else
                    {
                        // An unknown code switches to insert mode, and limparTxt also resets txtid
                        // to "0".
                        this.altera = 0;
                        limparTxt();
                    }
                }
                else
                {
                    limparTxt();
                    this.btnAbandona.Focus();
                }
            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The grid sits inside gbDados, which is disabled outside maintenance, so this fires only
        /// after Manutenção or Exclusão.
        /// </summary>
        private void gvBanner_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for the header row, which has no partner.
                if (e.RowIndex >= 0)
                {
                    CL_Parceiro objParceiro = new CL_Parceiro();
                    // Row position equals list position because the grid is bound directly to
                    // objListParceiro.
                    objParceiro = this.objListParceiro.ElementAt(e.RowIndex);
                    setDados(objParceiro);
                }
            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region METODOS

        /// <summary>
        /// Copies a partner into the fields and switches to edit mode unless delete mode is already
        /// on.
        /// </summary>
        private void setDados(CL_Parceiro objParceiro)
        {
            try
            {
                if (this.altera != 2)
                {
                    this.altera = 1;
                }

                this.txtid.Text = objParceiro.p_id.ToString();
                this.txtNome.Text = objParceiro.p_nome;
                this.txtLink.Text = objParceiro.p_link;
                this.txtUrl.Text = objParceiro.p_logo;
                this.txtCida.Text = objParceiro.p_cida;
                // The logo is loaded from the stored address, normally the https address set by
                // the upload.
                this.ptbFoto1.ImageLocation = objParceiro.p_logo;
                this.txtObs.Text = objParceiro.p_obs;
                this.txtOrdem.Text = objParceiro.p_ordem.ToString();

                // Only "S" means active; any other value, null included, selects Inativo.
                if (objParceiro.p_ativo == "S")
                {
                    this.rdbAtivo.Checked = true;
                }
                else
                {
                    this.rdbInativo.Checked = true;
                }

            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts an insert: takes the next free code from NG_Parceiro, unlocks the fields and sets
        /// altera to 0.
        /// </summary>
        private void btnManutencao_Click(object sender, EventArgs e)
        {
            try
            {
                int codigoProximo = NG_Parceiro.buscaCod(this.con);

                // A code of zero or less is treated as a failed lookup and nothing is unlocked.
                if (codigoProximo > 0)
                {
                    this.txtid.Text = codigoProximo.ToString();
                    habilitaBtn(true);
                    this.altera = 0;
                    this.txtNome.Focus();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar o próximo código", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delete mode: unlocks the fields and focuses txtid so the user types or double-clicks the
        /// partner to remove.
        /// </summary>
        private void btnExclusao_Click(object sender, EventArgs e)
        {
            this.altera = 2;
            habilitaBtn(true);
            this.txtid.Focus();
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Parceiro objParceiro = new CL_Parceiro();

                // Dots are stripped so group-separated numbers such as "1.234" convert to 1234.
                objParceiro.p_id = Convert.ToInt32(this.txtid.Text.Replace(".", ""));
                objParceiro.p_nome = this.txtNome.Text.Trim();
                objParceiro.p_cida = this.txtCida.Text.Trim();
                objParceiro.p_logo = this.txtUrl.Text.Trim();
                // Stored as "S" or "N", matching the check in setDados.
                objParceiro.p_ativo = this.rdbAtivo.Checked ? "S" : "N";
                objParceiro.p_link = this.txtLink.Text.Trim();
                objParceiro.p_obs = this.txtObs.Text.Trim();
                objParceiro.p_ordem = Convert.ToInt32(this.txtOrdem.Text.Replace(".", ""));

                string res = NG_Parceiro.gravaParceiro(objParceiro, this.altera, this.con);

                // Any reply other than "OK" is treated as the error text and shown with a message
                // chosen by altera.
                if (res == "OK")
                {
                    preparaNovo();
                }
                else
                {
                    if (this.altera == 0)
                    {
                        MessageBox.Show("Não foi possível gravar o parceiro, erro:" + res, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (this.altera == 1)
                    {
                        MessageBox.Show("Não foi possível alterar o parceiro, erro:" + res, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível excluir o parceiro, erro:" + res, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            preparaNovo();
        }

        /// <summary>
        /// Returns the form to its idle state after Confirma or Abandona; altera is left as it was
        /// and is set again by the next button.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                this.txtid.Text = "0";
                limparTxt();
                // Clearing DataSource first makes the grid rebind to the new list that
                // carregarGrid loads.
                this.gvParceiro.DataSource = null;
                habilitaBtn(false);
                carregarGrid();
            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void carregarGrid()
        {
            try
            {
                // A null result counts as a failed load and leaves the grid unbound.
                this.objListParceiro = new NG_Parceiro().listar(this.con);
                if (this.objListParceiro != null)
                {
                    this.gvParceiro.DataSource = this.objListParceiro;
                }
                else
                {
                    MessageBox.Show("Erro ao listar os cupons", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Switches between idle (Manutenção, Exclusão and Sair usable) and editing (Confirma,
        /// Abandona and the data group usable); the two sets are never enabled together.
        /// </summary>
        private void habilitaBtn(bool ativa)
        {
            try
            {
                this.btnManutencao.Enabled = !ativa;
                this.btnExclusao.Enabled = !ativa;
                this.btnSair.Enabled = !ativa;
                this.btnConfirma.Enabled = ativa;
                this.btnAbandona.Enabled = ativa;
                this.gbDados.Enabled = ativa;
            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets every field to its empty default, including the Ativo choice and the default
        /// picture.
        /// </summary>
        private void limparTxt()
        {
            try
            {
                this.txtid.Text = "0";
                this.txtNome.Text = "";
                this.txtLink.Text = "";
                this.txtUrl.Text = "";
                this.txtCida.Text = "";
                this.txtObs.Text = "";
                this.txtOrdem.Text = "0";
                this.rdbAtivo.Checked = true;
                this.ptbFoto1.ImageLocation = null;
                this.ptbFoto1.Image = image;
                // Forces a repaint so the default picture shows at once after ImageLocation is
                // cleared.
                this.ptbFoto1.Refresh();
            }
            catch (Exception error)
            {
                NG_Funcoes.gravaErro(error.ToString(), con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
