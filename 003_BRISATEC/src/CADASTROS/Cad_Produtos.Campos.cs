/*
 * Event handlers for a product-registration form: they fill name boxes from typed codes, run
 * search dialogs, keep cost, quantity and price boxes consistent, and manage up to ten product
 * photo paths and their upload. Lookup handlers follow one pattern. A code box is read with its
 * dots stripped, the matching record is fetched with the connection string in con, and the paired
 * name box is filled or cleared, with "0" meaning no selection. Price handlers rebuild the sale
 * price from a cost box and a margin box. Which cost box is used depends on
 * objEmpresa.emp_emissor. Almost every handler catches any exception, logs it through gravaErro
 * using con, and shows the full exception text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Produtos : Form
    {
        /// <summary>
        /// Connection string passed to every lookup, every search dialog and every error-logging
        /// call here, so it must be set before any handler runs.
        /// </summary>
        private string con;
        /// <summary>
        /// Flag read only by txtinicio_Leave and txtmedioi_Leave; those copies into the quantity
        /// and average boxes happen only while it equals 1.
        /// </summary>
        private int altera;
        /// <summary>
        /// Company record read by the price handlers (emp_emissor picks the cost base) and by the
        /// photo upload (emp_emissor and emp_cgc build the remote folder name); it must be non-null
        /// before those handlers run.
        /// </summary>
        private CLASSE.CL_Empresa objEmpresa;
        /// <summary>
        /// Code box for the main supplier, paired with txtnomefornec; the search button writes
        /// both, and "0" marks no supplier.
        /// </summary>
        private NumericBox.NumericBox txtfornec;
        private System.Windows.Forms.TextBox txtnomefornec;
        private NumericBox.NumericBox txtinicio;
        private NumericBox.NumericBox txtmedioi;
        private NumericBox.NumericBox txtmedio;
        private NumericBox.NumericBox txtqtde;
        private NumericBox.NumericBox txtvlqtde;
        private NumericBox.NumericBox txtvulten;
        private NumericBox.NumericBox txtlucro;
        private NumericBox.NumericBox txtpcven;
        private System.Windows.Forms.TextBox txtFoto;
        private System.Windows.Forms.TextBox txtNtributcf;
        private System.Windows.Forms.TextBox txttributcf;
        /// <summary>
        /// Code box for the second supplier, paired with txtNomeFonrecHomol and filled either by
        /// its search button or by typing a code and leaving the box.
        /// </summary>
        private NumericBox.NumericBox txtFornecHomol;
        private System.Windows.Forms.TextBox txtNomeFonrecHomol;
        private System.Windows.Forms.TextBox txtapp;
        /// <summary>
        /// The ten photo-path boxes hold local file paths chosen through carregarFoto; each slot
        /// has its own pick, clear, view and upload handlers, wired by slot number.
        /// </summary>
        private System.Windows.Forms.TextBox txtFoto10;
        private System.Windows.Forms.TextBox txtFoto9;
        private System.Windows.Forms.TextBox txtFoto8;
        private System.Windows.Forms.TextBox txtFoto7;
        private System.Windows.Forms.TextBox txtFoto6;
        private System.Windows.Forms.TextBox txtFoto5;
        private System.Windows.Forms.TextBox txtFoto4;
        private System.Windows.Forms.TextBox txtFoto3;
        private System.Windows.Forms.TextBox txtFoto2;
        private System.Windows.Forms.TextBox txtFoto1;
        private System.Windows.Forms.TextBox txtTibutTransfNome;
        private NumericBox.NumericBox txtTributTransf;
        /// <summary>
        /// Id and name pairs for the power, flavour, voltage, size and colour parameters; each id
        /// box is looked up on Leave under a fixed category string, and "0" means none.
        /// </summary>
        private NumericBox.NumericBox txtIdPotencia;
        private System.Windows.Forms.TextBox txtNomePotencia;
        private NumericBox.NumericBox txtSabor;
        private System.Windows.Forms.TextBox txtNomeSabor;
        private NumericBox.NumericBox txtVoltagem;
        private System.Windows.Forms.TextBox txtNomeVoltagem;
        private NumericBox.NumericBox txtTamanho;
        private System.Windows.Forms.TextBox txtNomeTamanho;
        private NumericBox.NumericBox txtCor;
        private System.Windows.Forms.TextBox txtNomeCor;

        /// <summary>
        /// Resolves the tax-code box on leave, with three cases: empty text opens the search
        /// dialog, "0" clears the name, and any other value is looked up directly.
        /// </summary>
        private void txttributcf_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box is the signal to search, so clearing the box and tabbing out brings
                // up the selection dialog.
                if (txttributcf.Text != "")
                {
                    // "0" is the no-code value, so no lookup is made and only the name is blanked.
                    if (txttributcf.Text != "0")
                    {
                        // Dots are stripped before conversion, so a grouped display such as
                        // "1.234" becomes 1234; non-numeric text makes Convert.ToInt32 throw,
                        // which the catch below logs and shows.
                        CLASSE.CL_Tribut tribut = new NEGOCIO.NG_Tribut().buscaTribut(Convert.ToInt32(txttributcf.Text.Replace(".", "")), con);
                        if (tribut != null)
                        {
                            this.txtNtributcf.Text = tribut.tri_nome.ToString();
                        }
                        else
                        {
                            this.txtNtributcf.Text = "";
                        }
                    }
                    else
                    {
                        this.txtNtributcf.Text = "";
                    }
                }
                else
                {
                    // Search path: after the modal dialog closes, its tribut property holds the
                    // picked record, or null when nothing was chosen.
                    CLASSE.CL_Tribut tr = new CLASSE.CL_Tribut();
                    BRISATEC.PESQUISAS.Frm_PesqTribut selectM = new PESQUISAS.Frm_PesqTribut();
                    // The dialog receives the connection string through its ShowDialog call rather
                    // than its constructor, unlike the supplier search.
                    selectM.ShowDialog(con);
                    tr = selectM.tribut;
                    if (tr != null)
                    {
                        txttributcf.Text = tr.tri_cod.ToString();
                        txtNtributcf.Text = tr.tri_nome.ToString();
                    }
                    else
                    {
                        // With no selection the box is set to "0", so the next leave takes the "0"
                        // branch instead of reopening the dialog.
                        txttributcf.Text = "0";
                        txtNtributcf.Text = "";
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
        /// Opens the participant search and copies the chosen record's code and name into the
        /// main-supplier boxes.
        /// </summary>
        private void btnPesqFornecPrincipal_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.CL_Particip part = new CLASSE.CL_Particip();
                BRISATEC.PESQUISAS.Frm_PesqParticip selectM = new PESQUISAS.Frm_PesqParticip(con);
                selectM.ShowDialog();
                // The dialog's particip property is read after the modal call returns; null means
                // the user chose nothing.
                part = selectM == null ? null : selectM.particip;
                if (part != null)
                {
                    this.txtfornec.Text = part.p_clicod.ToString();
                    this.txtnomefornec.Text = part.p_nome;
                }
                else
                {
                    // No selection resets the code to the "0" sentinel and blanks the name,
                    // replacing whatever supplier was set before.
                    this.txtfornec.Text = "0";
                    this.txtnomefornec.Text = "";
                    
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as the main-supplier search, but writes into the second supplier's code and
        /// name boxes.
        /// </summary>
        private void ptbPesqFornecHomol_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.CL_Particip part = new CLASSE.CL_Particip();
                BRISATEC.PESQUISAS.Frm_PesqParticip selectM = new PESQUISAS.Frm_PesqParticip(con);
                selectM.ShowDialog();
                part = selectM == null ? null : selectM.particip;
                if (part != null)
                {
                    this.txtFornecHomol.Text = part.p_clicod.ToString();
                    this.txtNomeFonrecHomol.Text = part.p_nome;
                }
                else
                {
                    this.txtFornecHomol.Text = "0";
                    this.txtNomeFonrecHomol.Text = "";

                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the second supplier's name from a typed code; unlike the tax-code handler, an
        /// empty box does not open a search.
        /// </summary>
        private void txtFornecHomol_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only the literal text "0" skips the lookup; any other text, including an empty
                // box, goes to buscaParticip.
                if (this.txtFornecHomol.Text != "0")
                {
                    // The code is passed as a string with dots removed, so "1.250" is looked up as
                    // "1250"; a null result blanks the name without warning.
                    CLASSE.CL_Particip particip = new NEGOCIO.NG_Particip().buscaParticip(this.txtFornecHomol.Text.Replace(".", ""), con);
                    if (particip != null)
                    {
                        this.txtNomeFonrecHomol.Text = particip.p_nome.ToString();
                    }
                    else
                    {
                        this.txtNomeFonrecHomol.Text = "";
                    }
                }
                else
                {
                    this.txtNomeFonrecHomol.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the initial quantity into the current-quantity box so both start equal. It has no
        /// try block, and it only copies text.
        /// </summary>
        private void txtinicio_Leave(object sender, EventArgs e)
        {
            // The copy happens only when altera equals 1, and a literal "0" is never copied, so
            // txtqtde keeps its earlier value in that case.
            if (altera == 1)
            {
                if (this.txtinicio.Text != "0")
                {
                    this.txtqtde.Text = this.txtinicio.Text;
                }
            }
        }

        /// <summary>
        /// Derives the stock value from the initial quantity and initial average cost, then copies
        /// the average and the quantity into their running boxes.
        /// </summary>
        private void txtmedioi_Leave(object sender, EventArgs e)
        {
            try
            {
            // All three copies need altera equal to 1 and both inputs different from the literal
            // text "0"; otherwise nothing changes.
            if (altera == 1)
            {
                if (this.txtinicio.Text != "0")
                {
                    if (this.txtmedioi.Text != "0")
                    {
                        double vlqtde = 0;
                        // Stock value is average cost times quantity. For example, txtinicio "4"
                        // and txtmedioi "2.5" give 10, written to txtvlqtde. Parsing and ToString
                        // follow the current culture.
                        vlqtde = Convert.ToDouble(this.txtmedioi.Text) * Convert.ToDouble(this.txtinicio.Text);
                        this.txtmedio.Text = this.txtmedioi.Text;
                        this.txtvlqtde.Text = vlqtde.ToString();
                        this.txtqtde.Text = this.txtinicio.Text;
                    }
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
        /// Rebuilds the sale price from a cost box and the margin percentage when the margin box is
        /// left. The cost source depends on the company's emissor value.
        /// </summary>
        private void txtlucro_Leave(object sender, EventArgs e)
        {
            try
            {
            // For this one emissor value the base is txtvulten; for every other value it is
            // txtmedio. The text is compared exactly, including case.
            if (objEmpresa.emp_emissor == "ZENRINO")
            {
                if (txtvulten.Text != "0")
                {
                    if (txtlucro.Text != "0")
                    {
                        double vlPreco = 0;

                        // Price equals cost plus cost times margin divided by 100. For example,
                        // cost 50 and margin 20 give 50 + 50*20/100 = 60.
                        vlPreco = Convert.ToDouble(txtvulten.Text) + Convert.ToDouble(txtvulten.Text) * Convert.ToDouble(txtlucro.Text) / 100;

                        txtpcven.Text = vlPreco.ToString();
                    }
                }
            }
            else
            {
                // When either box holds the literal "0", txtpcven is left unchanged. Text such as
                // "0,00" does not match "0" and is still computed.
                if (txtmedio.Text != "0")
                {
                    if (txtlucro.Text != "0")
                    {
                        double vlPreco = 0;

                        // Same formula on the average cost: average 80 and margin 25 give 80 +
                        // 80*25/100 = 100.
                        vlPreco = Convert.ToDouble(txtmedio.Text) + Convert.ToDouble(txtmedio.Text) * Convert.ToDouble(txtlucro.Text) / 100;

                        txtpcven.Text = vlPreco.ToString();
                    }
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
        /// Recalculates the price when txtvulten is left, but only under the same emissor value
        /// that uses txtvulten as the cost base. Other companies get no recalculation here.
        /// </summary>
        private void txtvulten_Leave(object sender, EventArgs e)
        {
            try
            {
            // Under any other emissor value this handler does nothing, because their price depends
            // on txtmedio and is rebuilt by txtlucro_Leave.
            if (objEmpresa.emp_emissor == "ZENRINO")
            {
                if (txtvulten.Text != "0")
                {
                    if (txtlucro.Text != "0")
                    {
                        double vlPreco = 0;

                        vlPreco = Convert.ToDouble(txtvulten.Text) + Convert.ToDouble(txtvulten.Text) * Convert.ToDouble(txtlucro.Text) / 100;

                        txtpcven.Text = vlPreco.ToString();
                    }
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
        /// Accepts only "S" or "N" in txtapp. Any other text, including empty or lowercase, shows a
        /// warning and puts focus back in the box.
        /// </summary>
        private void txtapp_Leave(object sender, EventArgs e)
        {
            // Nested checks: the warning fires only when the text is neither "N" nor "S". The
            // comparison is case-sensitive.
            if (txtapp.Text != "N")
            {
                if (txtapp.Text != "S")
                {
                    MessageBox.Show("Informe S ou N", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtapp.Focus();
                }
            }
        }

        /// <summary>
        /// Each pbFotoN handler passes its own slot's path box to carregarFoto, so the slots differ
        /// only by the box they target.
        /// </summary>
        private void pbFoto10_Click(object sender, EventArgs e)
        {
            carregarFoto(txtFoto10);
        }

        /// <summary>
        /// Shows a file-open dialog and writes the chosen full path into the given box. Cancelling
        /// writes an empty string, so it also clears a path that was already there.
        /// </summary>
        private void carregarFoto(TextBox txtFoto)
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                // Filter entries come in description|pattern pairs: the first lists the image
                // extensions and the second allows any file.
                openFileDialog1.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png| Todos Arquivos|*.*";

                // Only an OK result keeps a path; Cancel or closing the dialog reaches the else
                // branch.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    txtFoto.Text = openFileDialog1.FileName;
                }
                else
                {
                    // This clear is the same effect as the slot's ptbExclui handler.
                    txtFoto.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pbFoto2_Click(object sender, EventArgs e)
        {
            carregarFoto(txtFoto2);
        }

        private void pbFoto3_Click(object sender, EventArgs e)
        {
            carregarFoto(txtFoto3);
        }

        private void pbFoto4_Click(object sender, EventArgs e)
        {
            carregarFoto(txtFoto4);
        }

        private void pbFoto5_Click(object sender, EventArgs e)
        {
            carregarFoto(txtFoto5);
        }

        private void pbFoto6_Click(object sender, EventArgs e)
        {
            carregarFoto(txtFoto6);
        }

        private void pbFoto7_Click(object sender, EventArgs e)
        {
            carregarFoto(txtFoto7);
        }

        private void pbFoto8_Click(object sender, EventArgs e)
        {
            carregarFoto(txtFoto8);
        }

        private void pbFoto9_Click(object sender, EventArgs e)
        {
            carregarFoto(txtFoto9);
        }

        private void pbFoto1_Click(object sender, EventArgs e)
        {
            carregarFoto(txtFoto1);
        }

        /// <summary>
        /// Each ptbFtpN handler passes its slot's path box and the slot number as text, "1" to
        /// "10", to verificaFotoEnvio.
        /// </summary>
        private void ptbFtp1_Click(object sender, EventArgs e)
        {
            verificaFotoEnvio(txtFoto1, "1");
        }

        /// <summary>
        /// Prepares a photo upload: it builds a per-company remote folder name, calls
        /// checkFileExistsFTP with it, and calls EnviarArquivoFTP only when that returns true.
        /// </summary>
        private void verificaFotoEnvio(TextBox txtFoto,string ordem)
        {
            try
            {
                // An empty or whitespace-only path makes the click do nothing, with no message.
                if (txtFoto.Text.Trim() != "")
                {
                    string ftp = "ftp://ftp.fotos-loja.example/www/fotos_produtos/";
                    string ftpUser = Program.ftpProdutosUsuario;
                    string ftpPass = Program.ftpProdutosSenha;
                    // The folder name is the emissor, an underscore, and the company document with
                    // '.', '-' and '/' removed. For example, emissor "ABC" and
                    // "11.222.333/0001-44" give "ABC_11222333000144".
                    string diretorio = objEmpresa.emp_emissor + "_" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim();
                    // The upload's user and password are read from static fields on Program; a
                    // false result from the check shows the could-not-create-directory error and
                    // skips the upload.
                    if (checkFileExistsFTP(ftp, ftpUser, ftpPass, diretorio))
                    {
                        EnviarArquivoFTP(ftp, ftpUser, ftpPass, diretorio, txtFoto, ordem);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível criar o diretório no servidor", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Slot 2 upload; the slot number string goes to EnviarArquivoFTP along with the path box.
        /// </summary>
        private void ptbFtp2_Click(object sender, EventArgs e)
        {
            verificaFotoEnvio(txtFoto2, "2");
        }

        private void ptbFtp3_Click(object sender, EventArgs e)
        {
            verificaFotoEnvio(txtFoto3, "3");
        }

        private void ptbFtp4_Click(object sender, EventArgs e)
        {
            verificaFotoEnvio(txtFoto4, "4");
        }

        private void ptbFtp5_Click(object sender, EventArgs e)
        {
            verificaFotoEnvio(txtFoto5, "5");
        }

        private void ptbFtp6_Click(object sender, EventArgs e)
        {
            verificaFotoEnvio(txtFoto6, "6");
        }

        private void ptbFtp7_Click(object sender, EventArgs e)
        {
            verificaFotoEnvio(txtFoto7, "7");
        }

        private void ptbFtp8_Click(object sender, EventArgs e)
        {
            verificaFotoEnvio(txtFoto8, "8");
        }

        private void ptbFtp9_Click(object sender, EventArgs e)
        {
            verificaFotoEnvio(txtFoto9, "9");
        }

        private void ptbFtp10_Click(object sender, EventArgs e)
        {
            verificaFotoEnvio(txtFoto10, "10");
        }

        /// <summary>
        /// Each ptbExcluiN handler only blanks its slot's path box; it deletes no local or remote
        /// file.
        /// </summary>
        private void ptbExclui1_Click_2(object sender, EventArgs e)
        {
            txtFoto1.Text = "";
        }

        private void ptbExclui3_Click(object sender, EventArgs e)
        {
            txtFoto3.Text = "";
        }

        private void ptbExclui4_Click(object sender, EventArgs e)
        {
            txtFoto4.Text = "";
        }

        private void ptbExclui5_Click(object sender, EventArgs e)
        {
            txtFoto5.Text = "";
        }

        private void ptbExclui6_Click(object sender, EventArgs e)
        {
            txtFoto6.Text = "";
        }

        private void ptbExclui7_Click(object sender, EventArgs e)
        {
            txtFoto7.Text = "";
        }

        private void ptbExclui8_Click(object sender, EventArgs e)
        {
            txtFoto8.Text = "";
        }

        private void ptbExclui9_Click(object sender, EventArgs e)
        {
            txtFoto9.Text = "";
        }

        private void ptbExclui10_Click(object sender, EventArgs e)
        {
            txtFoto10.Text = "";
        }

        private void ptbExclui2_Click(object sender, EventArgs e)
        {
            txtFoto2.Text = "";
        }

        /// <summary>
        /// Each ptbViewN handler opens the image viewer modally for its slot's path, and does
        /// nothing when the box is blank after trimming.
        /// </summary>
        private void ptbView1_Click(object sender, EventArgs e)
        {
            if (txtFoto1.Text.Trim() != "")
            {
                // The trimmed path is passed as the first argument and null as the second; the
                // viewer is shown modally, so the form waits until it closes.
                OUTROS.Frm_ExibirImagem selectM = new OUTROS.Frm_ExibirImagem(txtFoto1.Text.Trim(), null);
                selectM.ShowDialog();
            }
        }

        private void ptbView2_Click(object sender, EventArgs e)
        {
            if (txtFoto2.Text.Trim() != "")
            {
                OUTROS.Frm_ExibirImagem selectM = new OUTROS.Frm_ExibirImagem(txtFoto2.Text.Trim(), null);
                selectM.ShowDialog();
            }
        }

        private void ptbView3_Click(object sender, EventArgs e)
        {
            if (txtFoto3.Text.Trim() != "")
            {
                OUTROS.Frm_ExibirImagem selectM = new OUTROS.Frm_ExibirImagem(txtFoto3.Text.Trim(), null);
                selectM.ShowDialog();
            }
        }

        private void ptbView4_Click(object sender, EventArgs e)
        {
            if (txtFoto4.Text.Trim() != "")
            {
                OUTROS.Frm_ExibirImagem selectM = new OUTROS.Frm_ExibirImagem(txtFoto4.Text.Trim(), null);
                selectM.ShowDialog();
            }
        }

        private void ptbView5_Click(object sender, EventArgs e)
        {
            if (txtFoto5.Text.Trim() != "")
            {
                OUTROS.Frm_ExibirImagem selectM = new OUTROS.Frm_ExibirImagem(txtFoto5.Text.Trim(), null);
                selectM.ShowDialog();
            }
        }

        private void ptbView6_Click(object sender, EventArgs e)
        {
            if (txtFoto6.Text.Trim() != "")
            {
                OUTROS.Frm_ExibirImagem selectM = new OUTROS.Frm_ExibirImagem(txtFoto6.Text.Trim(), null);
                selectM.ShowDialog();
            }
        }

        private void ptbView7_Click(object sender, EventArgs e)
        {
            if (txtFoto7.Text.Trim() != "")
            {
                OUTROS.Frm_ExibirImagem selectM = new OUTROS.Frm_ExibirImagem(txtFoto7.Text.Trim(), null);
                selectM.ShowDialog();
            }
        }

        private void ptbView8_Click(object sender, EventArgs e)
        {
            if (txtFoto8.Text.Trim() != "")
            {
                OUTROS.Frm_ExibirImagem selectM = new OUTROS.Frm_ExibirImagem(txtFoto8.Text.Trim(), null);
                selectM.ShowDialog();
            }
        }

        private void ptbView9_Click(object sender, EventArgs e)
        {
            if (txtFoto9.Text.Trim() != "")
            {
                OUTROS.Frm_ExibirImagem selectM = new OUTROS.Frm_ExibirImagem(txtFoto9.Text.Trim(), null);
                selectM.ShowDialog();
            }
        }

        private void ptbView10_Click(object sender, EventArgs e)
        {
            if (txtFoto10.Text.Trim() != "")
            {
                OUTROS.Frm_ExibirImagem selectM = new OUTROS.Frm_ExibirImagem(txtFoto10.Text.Trim(), null);
                selectM.ShowDialog();
            }
        }

        /// <summary>
        /// Resolves the transfer tax code on leave. Unlike txttributcf_Leave, here the "0" value
        /// opens the search dialog, and any other text, empty included, goes to the direct lookup.
        /// </summary>
        private void txtTributTransf_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box with "0" opens the search every time, so a box that stays at "0"
                // brings the dialog back on each exit.
                if (txtTributTransf.Text != "0")
                {
                    CLASSE.CL_Tribut tribut = new NEGOCIO.NG_Tribut().buscaTribut(Convert.ToInt32(this.txtTributTransf.Text.Replace(".", "")), con);
                    if (tribut != null)
                    {
                        this.txtTibutTransfNome.Text = tribut.tri_nome.ToString();
                    }
                    else
                    {
                        this.txtTibutTransfNome.Text = "";
                    }
                }
                else
                {
                    // Search path: the dialog's tribut property supplies the code and name, or
                    // null when nothing was chosen.
                    CLASSE.CL_Tribut tr = new CLASSE.CL_Tribut();
                    BRISATEC.PESQUISAS.Frm_PesqTribut selectM = new PESQUISAS.Frm_PesqTribut();
                    selectM.ShowDialog(con);
                    tr = selectM.tribut;
                    if (tr != null)
                    {
                        txtTributTransf.Text = tr.tri_cod.ToString();
                        txtTibutTransfNome.Text = tr.tri_nome.ToString();
                    }
                    else
                    {
                        txtTributTransf.Text = "0";
                        txtTibutTransfNome.Text = "";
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
        /// Looks up the colour name for a typed id under the "COR" category. A failed lookup warns
        /// and resets the id to "0".
        /// </summary>
        private void txtCor_Leave(object sender, EventArgs e)
        {
            try
            {
                // The text is converted to an int before any comparison, so "0" and an empty box
                // are handled differently: "0" blanks the name, while empty text throws and is
                // logged by the catch.
                int _id = Convert.ToInt32(txtCor.Text.Replace(".", ""));
                if (_id != 0)
                {
                    // The id goes back to a string, so "0012" is sent as "12". The category string
                    // selects which parameter table is searched.
                    CLASSE.Plug4Market.CL_PlugParametros cor = new NEGOCIO.NG_PlugParametros().BuscaCadPlugParametros(_id.ToString(), "COR", con);
                    if (cor != null)
                    {
                        txtNomeCor.Text = cor.pp_nome;
                    }
                    else
                    {
                        // A null result counts as an error, unlike the tax and supplier lookups,
                        // which just blank the name.
                        MessageBox.Show("Não foi possível buscar tabela de cores", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtCor.Text = "0";
                        txtNomeCor.Text = "";
                    }
                }
                else
                {
                    this.txtNomeCor.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the parameter selection dialog for the "COR" category and copies the chosen id and
        /// name into the colour boxes.
        /// </summary>
        private void btnPesqCor_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.Plug4Market.CL_PlugParametros cor = new CLASSE.Plug4Market.CL_PlugParametros();
                BRISATEC.MARKETPLACE.Frm_PesqSelectPlugParametros selectM = new MARKETPLACE.Frm_PesqSelectPlugParametros("COR",con);
                selectM.ShowDialog();
                // The dialog's idPlugParametros property holds the chosen record after the modal
                // call, or null when the dialog closes without a choice.
                cor = selectM.idPlugParametros;
                if (cor != null)
                {
                    txtCor.Text = cor.pp_id.ToString();
                    txtNomeCor.Text = cor.pp_nome;
                    // Focus goes back to the id box, so leaving it later runs txtCor_Leave and
                    // looks the same id up again.
                    txtCor.Focus();
                }
                else
                {
                    // No selection resets the id to "0" and blanks the name.
                    txtCor.Text = "0";
                    txtNomeCor.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same lookup as the colour handler, for the "TAMANHO" category and the size boxes.
        /// </summary>
        private void txtTamanho_Leave(object sender, EventArgs e)
        {
            try
            {
                int _id = Convert.ToInt32(txtTamanho.Text.Replace(".", ""));
                if (_id != 0)
                {
                    CLASSE.Plug4Market.CL_PlugParametros tamanho = new NEGOCIO.NG_PlugParametros().BuscaCadPlugParametros(_id.ToString(), "TAMANHO", con);
                    if (tamanho != null)
                    {
                        txtNomeTamanho.Text = tamanho.pp_nome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar tabela de tamanhos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtTamanho.Text = "0";
                        txtNomeTamanho.Text = "";
                    }
                }
                else
                {
                    this.txtNomeTamanho.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Size search: the "TAMANHO" category goes to the selection dialog, and the result fills
        /// txtTamanho and txtNomeTamanho, or "0" and empty.
        /// </summary>
        private void btnPesqTamanho_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.Plug4Market.CL_PlugParametros tamanho = new CLASSE.Plug4Market.CL_PlugParametros();
                BRISATEC.MARKETPLACE.Frm_PesqSelectPlugParametros selectM = new MARKETPLACE.Frm_PesqSelectPlugParametros("TAMANHO", con);
                selectM.ShowDialog();
                tamanho = selectM.idPlugParametros;
                if (tamanho != null)
                {
                    txtTamanho.Text = tamanho.pp_id.ToString();
                    txtNomeTamanho.Text = tamanho.pp_nome;
                    txtTamanho.Focus();
                }
                else
                {
                    txtTamanho.Text = "0";
                    txtNomeTamanho.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same lookup as the colour handler, for the "VOLTAGEM" category and the voltage boxes.
        /// </summary>
        private void txtVoltagem_Leave(object sender, EventArgs e)
        {
            try
            {
                int _id = Convert.ToInt32(txtVoltagem.Text.Replace(".", ""));
                if (_id != 0)
                {
                    CLASSE.Plug4Market.CL_PlugParametros voltagem = new NEGOCIO.NG_PlugParametros().BuscaCadPlugParametros(_id.ToString(), "VOLTAGEM", con);
                    if (voltagem != null)
                    {
                        txtNomeVoltagem.Text = voltagem.pp_nome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar tabela de voltagem", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtVoltagem.Text = "0";
                        txtNomeVoltagem.Text = "";
                    }
                }
                else
                {
                    this.txtNomeVoltagem.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Voltage search, the same as the colour search but with the "VOLTAGEM" category.
        /// </summary>
        private void btnPesqVoltagem_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.Plug4Market.CL_PlugParametros voltagem = new CLASSE.Plug4Market.CL_PlugParametros();
                BRISATEC.MARKETPLACE.Frm_PesqSelectPlugParametros selectM = new MARKETPLACE.Frm_PesqSelectPlugParametros("VOLTAGEM", con);
                selectM.ShowDialog();
                voltagem = selectM.idPlugParametros;
                if (voltagem != null)
                {
                    txtVoltagem.Text = voltagem.pp_id.ToString();
                    txtNomeVoltagem.Text = voltagem.pp_nome;
                    txtVoltagem.Focus();
                }
                else
                {
                    txtVoltagem.Text = "0";
                    txtNomeVoltagem.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same lookup as the colour handler, for the "SABOR" category and the flavour boxes.
        /// </summary>
        private void txtSabor_Leave(object sender, EventArgs e)
        {
            try
            {
                int _id = Convert.ToInt32(txtSabor.Text.Replace(".", ""));
                if (_id != 0)
                {
                    CLASSE.Plug4Market.CL_PlugParametros sabor = new NEGOCIO.NG_PlugParametros().BuscaCadPlugParametros(_id.ToString(), "SABOR", con);
                    if (sabor != null)
                    {
                        txtNomeSabor.Text = sabor.pp_nome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar tabela de Sabores", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtSabor.Text = "0";
                        txtNomeSabor.Text = "";
                    }
                }
                else
                {
                    this.txtNomeSabor.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Flavour search, the same as the colour search but with the "SABOR" category.
        /// </summary>
        private void btnPesqSabor_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.Plug4Market.CL_PlugParametros sabor = new CLASSE.Plug4Market.CL_PlugParametros();
                BRISATEC.MARKETPLACE.Frm_PesqSelectPlugParametros selectM = new MARKETPLACE.Frm_PesqSelectPlugParametros("SABOR", con);
                selectM.ShowDialog();
                sabor = selectM.idPlugParametros;
                if (sabor != null)
                {
                    txtSabor.Text = sabor.pp_id.ToString();
                    txtNomeSabor.Text = sabor.pp_nome;
                    txtSabor.Focus();
                }
                else
                {
                    txtSabor.Text = "0";
                    txtNomeSabor.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same lookup as the colour handler, for the "POTENCIA" category and the power boxes.
        /// </summary>
        private void txtIdPotencia_Leave(object sender, EventArgs e)
        {
            try
            {
                int _id = Convert.ToInt32(txtIdPotencia.Text.Replace(".", ""));
                if (_id != 0)
                {
                    CLASSE.Plug4Market.CL_PlugParametros potencia = new NEGOCIO.NG_PlugParametros().BuscaCadPlugParametros(_id.ToString(), "POTENCIA", con);
                    if (potencia != null)
                    {
                        txtNomePotencia.Text = potencia.pp_nome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar tabela de Potencia", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtIdPotencia.Text = "0";
                        txtNomePotencia.Text = "";
                    }
                }
                else
                {
                    this.txtNomePotencia.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Power search, the same as the colour search but with the "POTENCIA" category; it returns
        /// focus to txtIdPotencia after a choice.
        /// </summary>
        private void btnPesqPotencia_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.Plug4Market.CL_PlugParametros potencia = new CLASSE.Plug4Market.CL_PlugParametros();
                BRISATEC.MARKETPLACE.Frm_PesqSelectPlugParametros selectM = new MARKETPLACE.Frm_PesqSelectPlugParametros("POTENCIA", con);
                selectM.ShowDialog();
                potencia = selectM.idPlugParametros;
                if (potencia != null)
                {
                    txtIdPotencia.Text = potencia.pp_id.ToString();
                    txtNomePotencia.Text = potencia.pp_nome;
                    txtIdPotencia.Focus();
                }
                else
                {
                    txtIdPotencia.Text = "0";
                    txtNomePotencia.Text = "";
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
