/*
 * Builds the main window after login and checks the installation. The constructor runs a fixed
 * sequence: it reads the version from the database and compares it with the running assembly. It
 * then loads the company record, fills the title, footer and certificate panel, and makes sure the
 * system folder, the offline connection file and the cached logo exist. Finally it records the
 * client number and version on the user's row. The connection string `con` and the company record
 * `objEmpresa` are shared by these steps. Any error in the helpers is logged through
 * NEGOCIO.NG_Funcoes.gravaErro, and some errors are also shown. The remaining handlers open child
 * forms or reposition controls when the desktop panel is resized.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using DPUruNet;
using DPCtlUruNet;
using System.Media;
using System.Drawing.Text;
using System.IO;
using System.Drawing.Imaging;
using CLASSE;
using BRISATEC.SERVICOS;

namespace RJCodeUI_M1
{
    public partial class Frm_MenuReduzido : RJCodeUI_M1.RJForms.RJMainForm
    {
        /// <summary>
        /// Connection string passed to every NEGOCIO call and to gravaErro. verificaConexaoOffline
        /// also writes it to disk.
        /// </summary>
        string con;
        /// <summary>
        /// User record handed in by the caller. It is the same instance the caller holds, so the
        /// constructor's change to u_email is visible to the caller.
        /// </summary>
        private CLASSE.CL_Dalbetor objDalbetor;
        /// <summary>
        /// Company record loaded in the constructor. It stays null when the version check fails or
        /// the lookup returns nothing, and every helper that reads it runs only after it is set.
        /// </summary>
        CLASSE.CL_Empresa objEmpresa;
        /// <summary>
        /// Stored near the end of the constructor; nothing else in this form reads it.
        /// </summary>
        private Models.User userConnected;

        #region Construtor

        /// <summary>
        /// Everything after InitializeComponent depends on the designer controls existing. Close is
        /// called on failure paths, but execution still continues to the lines after the if/else,
        /// so the user name and picture are set even then.
        /// </summary>
        public Frm_MenuReduzido(Models.User user, string con, CLASSE.CL_Dalbetor objDalbetor)
        {
            // A single catch covers the whole sequence. The first exception stops the remaining
            // steps and shows its full text in a message box.
            try
            {
                this.con = con;
                this.objDalbetor = objDalbetor;
                // Must run first, because every later step writes to controls that it creates.
                InitializeComponent();

                InitializeItems();
                this.WindowState = FormWindowState.Maximized;

                // A valid result must be non-empty, longer than 4 characters and must not start
                // with "ERRO". For example, "FAT 1.2.05" passes. A value of "ERRO: ..." goes to
                // the else branch and is shown to the user as it is.
                string versao = NEGOCIO.NG_Empresa.buscaVersao(con);
                if (versao != "" && versao.Length > 4 && versao.Substring(0, 4) != "ERRO")
                {
                    // Runs before the company lookup. If it opens the update dialog, that dialog
                    // is modal and construction waits until it closes.
                    verificaVersao(versao);
                    // A null result is the only case handled as a failed lookup; the form then
                    // reports the error and closes.
                    objEmpresa = new NEGOCIO.NG_Empresa().buscaEmpresa(con);
                    if (objEmpresa != null)
                    {
                        // Rewrites the support address so that it starts with "dorlanex" and takes
                        // the branch below. The change is made on the caller's objDalbetor instance.
                        if (objDalbetor.u_email == "suporte@dorlanex.example")
                        {
                            objDalbetor.u_email = "dorlanex@suporte.example";
                        }
                        // The length guard keeps Substring from throwing. An address of exactly
                        // "dorlanex" (8 characters) goes to verificaPermissao.
                        if (objDalbetor.u_email.Length > 8 && objDalbetor.u_email.Substring(0, 8) == "dorlanex")
                        {
                            visibilidadeDorlanex(true);
                        }
                        else
                        {
                            verificaPermissao();
                        }
                        // The prefix test above is case-sensitive, so an address starting with
                        // "Dorlanex" does not match and goes to verificaPermissao.
                        acertaBotoes();
                        lbEmpresa.Text = objEmpresa.emp_nome;
                        // Appends to the designer title, which is three spaces. The short date
                        // uses the current culture.
                        this.Text = this.Text + "  -  Versão: " + objEmpresa.emp_versao + "   Data: " + objEmpresa.emp_dtversao.ToShortDateString();
                        verificaCertificado();
                        // The folder name is appended directly to emp_pasta, so emp_pasta must
                        // already end with a path separator.
                        if (!Directory.Exists(objEmpresa.emp_pasta + "Dorlanex"))
                        {
                            MessageBox.Show("Verificar Pasta Principal do Sistema: " + objEmpresa.emp_pasta + "Dorlanex", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Only called when the folder exists, because File.CreateText inside
                            // would throw if the directory were missing.
                            verificaConexaoOffline();
                        }
                        // Each of these two calls has its own catch, so a failed download does not
                        // stop the database update.
                        verificaImagemFundo();
                        atualizaCgcDalbetor();
                    }
                    else
                    {
                        MessageBox.Show("Erro ao carregar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                    }
                }
                else
                {
                    // An empty version gets a fixed message. Anything else that failed the check,
                    // such as a short value or an "ERRO" text, is shown as returned.
                    if (versao == "")
                    {
                        MessageBox.Show("Verificar versão no cadastro de empresa. Entre em contato com a DORLANEX", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show(versao, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.Close();
                }

                // Sets the footer again here so that it is also filled on paths that skipped the
                // block above but still loaded the company.
                if (objEmpresa != null)
                {
                    lbEmpresa.Text = objEmpresa.emp_nome;
                }
                // Loads the appearance settings after the checks, so any dialog shown earlier uses
                // the defaults.
                Settings.SettingsManager.LoadApperanceSettings();
                this.userConnected = user;
                lbNome.Text = objDalbetor.u_nome;
                // Only an empty string selects the built-in picture. A non-empty value is given to
                // ImageLocation, which the PictureBox loads as a path or URL.
                if (objDalbetor.u_foto != "")
                {
                    pbProfilePicture.ImageLocation = objDalbetor.u_foto;
                }
                else
                {
                    pbProfilePicture.Image = global::BRISATEC.Properties.Resources._72;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sends two statements joined by ";" in one call. The first fills u_cgc only while it is
        /// NULL, so the client number is written once and never overwritten. The second refreshes
        /// u_versao on every start, for example to "1.2.05 - 15/03/2024", and the date format
        /// depends on the culture. Both statements are limited to the current user's email and
        /// code. Errors are logged and not shown.
        /// </summary>
        private void atualizaCgcDalbetor()
        {
            try
            {
                string sql = "UPDATE dalbetor SET u_cgc='" + escapaSql(objEmpresa.emp_cgc) + "' WHERE u_email='" + escapaSql(objDalbetor.u_email) + "' AND u_cgc IS NULL AND u_codigo=" + objDalbetor.u_codigo + ";";
                sql = sql + "UPDATE dalbetor SET u_versao='" + objEmpresa.emp_versao + " - " + objEmpresa.emp_dtversao.ToShortDateString() + "' WHERE u_email='"+ escapaSql(objDalbetor.u_email)+"' AND u_codigo=" + objDalbetor.u_codigo;
                NEGOCIO.NG_Dalbetor.attCGC(sql);
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
            }
        }
        /// <summary>
        /// Doubles each single quote so that the value can sit inside a quoted SQL literal: O'Brien
        /// becomes O''Brien. A null value returns null, and string concatenation then turns it into
        /// an empty literal ''.
        /// </summary>
        private static string escapaSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
        /// <summary>
        /// Keeps a local copy of the company logo named after emp_foto.
        /// </summary>
        private void verificaImagemFundo()
        {
            try
            {
                // "DORLANEX" means the built-in logo is used. Otherwise the logo is downloaded
                // only when no cached .jpg exists, so a cached file is never refreshed. On
                // Windows, "DORLANEX" and "Dorlanex" resolve to the same folder.
                if (objEmpresa.emp_foto != "DORLANEX" && !File.Exists(objEmpresa.emp_pasta + @"DORLANEX\" + objEmpresa.emp_foto + ".jpg"))
                {
                    // This setting is process-wide. It applies to every later WebRequest in the
                    // application, not only to this download.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    string urlAddress = "https://dorlanex.example/logos/" + objEmpresa.emp_foto + ".jpg";
                    string pasta = objEmpresa.emp_pasta + @"DORLANEX\" + objEmpresa.emp_foto + ".jpg";
                    byte[] buffer;
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(urlAddress);
                    WebResponse response = request.GetResponse();
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (BinaryReader br = new BinaryReader(stream))
                        {
                            // Reads at most 500,000 bytes. A response larger than that is cut at
                            // that length, and a smaller one returns only the bytes received.
                            buffer = br.ReadBytes(500000);
                            br.Close();
                        }
                        stream.Close();
                    }
                    response.Close();
                    // FileMode.Create makes a new file or truncates an existing one before the
                    // buffer is written.
                    FileStream fs = new FileStream(pasta, FileMode.Create);
                    BinaryWriter bw = new BinaryWriter(fs);
                    try
                    {
                        bw.Write(buffer);
                    }
                    finally
                    {
                        fs.Close();
                        bw.Close();
                    }
                }
            }
            catch (Exception e)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e.ToString(), con);
            }

        }
        /// <summary>
        /// Creates conexao.txt containing the current connection string only when the file is
        /// absent. Once the file exists it is never rewritten, even if `con` changes later. Errors
        /// are logged and not shown.
        /// </summary>
        private void verificaConexaoOffline()
        {
            try
            {
                if (!File.Exists(objEmpresa.emp_pasta + @"Dorlanex\conexao.txt"))
                {
                    using (StreamWriter sw = File.CreateText(objEmpresa.emp_pasta + @"Dorlanex\conexao.txt"))
                    {
                        sw.Write(con);
                    }
                }
            }
            catch (Exception e)
            {
                NEGOCIO.NG_Funcoes.gravaErro(e.ToString(), con);
            }
        }
        /// <summary>
        /// Shows the certificate panel only when the expiry date is set. A default DateTime (year
        /// 1) formats to the same short text as the literal under a day/month/year culture, and in
        /// that case the panel stays hidden as in the designer. TimeSpan.Days truncates toward
        /// zero. An expiry 2.7 days ahead shows "Faltam 2 dias". One that passed 3.4 days ago gives
        /// Days = -3 and shows "3 dia(s)". One that passed a few hours ago shows 0.
        /// </summary>
        private void verificaCertificado()
        {
            try
            {
                if (objEmpresa.emp_vctocert.ToShortDateString() != "01/01/0001")
                {
                    gbCertificado.Visible = true;
                    lbVcto.Text = objEmpresa.emp_vctocert.ToString();
                    lbDtEmis.Text = objEmpresa.emp_emiscert.ToString();
                    txtCnpj.Text = objEmpresa.emp_cgc;
                    TimeSpan timeSpanVcto = objEmpresa.emp_vctocert - DateTime.Now;
                    // Uses <= so that a certificate expiring at this exact moment counts as
                    // expired. Both the date label and the countdown then turn red.
                    if (objEmpresa.emp_vctocert <= DateTime.Now)
                    {
                        lbVcto.ForeColor = System.Drawing.Color.Red;
                        lbFaltam.ForeColor = System.Drawing.Color.Red;
                        lbFaltam.Text = "Certificado vencido à " + (timeSpanVcto.Days * -1) + " dia(s).";
                    }
                    else
                    {
                        lbFaltam.Text = "Faltam " + timeSpanVcto.Days + " dias para vencer!";
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                // Unlike the download and file helpers, this step shows the error as well as
                // logging it.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void verificaVersao(string versao)
        {
            try
            {
                if (versao.Length >= 3 && versao.Substring(0, 3) == "FAT") //FAT 1.2.202.32.X
                {
                    string atual = "FAT " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    atual = atual.Substring(0, atual.Length - 2);
                    if (atual != "")
                    {
                        //Corrige problema da comparação das versões
                        if (versao == "FAT 1.2.0")
                        {
                            versao = "FAT 1.2.00";
                        }
                        else if (versao == "FAT 1.2.1")
                        {
                            versao = "FAT 1.2.01";
                        }
                        else if (versao == "FAT 1.2.2")
                        {
                            versao = "FAT 1.2.02";
                        }
                        else if (versao == "FAT 1.2.3")
                        {
                            versao = "FAT 1.2.03";
                        }
                        else if (versao == "FAT 1.2.4")
                        {
                            versao = "FAT 1.2.04";
                        }
                        else if (versao == "FAT 1.2.5")
                        {
                            versao = "FAT 1.2.05";
                        }
                        else if (versao == "FAT 1.2.6")
                        {
                            versao = "FAT 1.2.06";
                        }
                        else if (versao == "FAT 1.2.7")
                        {
                            versao = "FAT 1.2.07";
                        }
                        else if (versao == "FAT 1.2.8")
                        {
                            versao = "FAT 1.2.08";
                        }
                        else if (versao == "FAT 1.2.9")
                        {
                            versao = "FAT 1.2.09";
                        }
                        // This is a string comparison, not a numeric one. Only the exact values -1
                        // and 1 are acted on. A result of 0 (equal strings) does nothing.
                        int resultado = versao.CompareTo(atual);
                        // -1 means the stored text sorts before the running one. The update form
                        // is shown modally with the connection and the adjusted version.
                        if (resultado == -1)//Atualização obrigatória do sistema
                        {
                            BRISATEC.SERVICOS.Frm_AtualizaVersao frm = new BRISATEC.SERVICOS.Frm_AtualizaVersao();
                            frm.ShowDialog(con, versao);
                        }
                        else if (resultado == 1)// sistema desatualizado
                        {
                            MessageBox.Show("Sistema desatualizado, há uma nova versão disponível. Solicite Atualização", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível verificar se há atualização disponível do sistema", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        private void visibilidadeDorlanex(bool ativa)
        {
        }
        private void verificaPermissao()
        {
        }

        private void acertaBotoes()
        {
        }
        /// <summary>
        /// Maps a number to a bundled image. Each value from 2 to 58 returns the resource with the
        /// same number, except 54 and 56. 54 has no case and falls through to the default, and 56
        /// returns resource _62. Any other value, including 0, 1 and negatives, returns _31.
        /// </summary>
        private Image retornaImagem(int u_imbt)
        {
            try
            {
                if (u_imbt == 2)
                {
                    return global::BRISATEC.Properties.Resources._2;
                }
                if (u_imbt == 3)
                {
                    return global::BRISATEC.Properties.Resources._3;
                }
                if (u_imbt == 4)
                {
                    return global::BRISATEC.Properties.Resources._4;
                }
                if (u_imbt == 5)
                {
                    return global::BRISATEC.Properties.Resources._5;
                }
                if (u_imbt == 6)
                {
                    return global::BRISATEC.Properties.Resources._6;
                }
                if (u_imbt == 7)
                {
                    return global::BRISATEC.Properties.Resources._7;
                }
                if (u_imbt == 8)
                {
                    return global::BRISATEC.Properties.Resources._8;
                }
                if (u_imbt == 9)
                {
                    return global::BRISATEC.Properties.Resources._9;
                }
                if (u_imbt == 10)
                {
                    return global::BRISATEC.Properties.Resources._10;
                }
                if (u_imbt == 11)
                {
                    return global::BRISATEC.Properties.Resources._11;
                }
                if (u_imbt == 12)
                {
                    return global::BRISATEC.Properties.Resources._12;
                }
                if (u_imbt == 13)
                {
                    return global::BRISATEC.Properties.Resources._13;
                }
                if (u_imbt == 14)
                {
                    return global::BRISATEC.Properties.Resources._14;
                }
                if (u_imbt == 15)
                {
                    return global::BRISATEC.Properties.Resources._15;
                }
                if (u_imbt == 16)
                {
                    return global::BRISATEC.Properties.Resources._16;
                }
                if (u_imbt == 17)
                {
                    return global::BRISATEC.Properties.Resources._17;
                }
                if (u_imbt == 18)
                {
                    return global::BRISATEC.Properties.Resources._18;
                }
                if (u_imbt == 19)
                {
                    return global::BRISATEC.Properties.Resources._19;
                }
                if (u_imbt == 20)
                {
                    return global::BRISATEC.Properties.Resources._20;
                }
                if (u_imbt == 21)
                {
                    return global::BRISATEC.Properties.Resources._21;
                }
                if (u_imbt == 22)
                {
                    return global::BRISATEC.Properties.Resources._22;
                }
                if (u_imbt == 23)
                {
                    return global::BRISATEC.Properties.Resources._23;
                }
                if (u_imbt == 24)
                {
                    return global::BRISATEC.Properties.Resources._24;
                }
                if (u_imbt == 25)
                {
                    return global::BRISATEC.Properties.Resources._25;
                }
                if (u_imbt == 26)
                {
                    return global::BRISATEC.Properties.Resources._26;
                }
                if (u_imbt == 27)
                {
                    return global::BRISATEC.Properties.Resources._27;
                }
                if (u_imbt == 28)
                {
                    return global::BRISATEC.Properties.Resources._28;
                }
                if (u_imbt == 29)
                {
                    return global::BRISATEC.Properties.Resources._29;
                }
                if (u_imbt == 30)
                {
                    return global::BRISATEC.Properties.Resources._30;
                }
                if (u_imbt == 31)
                {
                    return global::BRISATEC.Properties.Resources._31;
                }
                if (u_imbt == 32)
                {
                    return global::BRISATEC.Properties.Resources._32;
                }
                if (u_imbt == 33)
                {
                    return global::BRISATEC.Properties.Resources._33;
                }
                if (u_imbt == 34)
                {
                    return global::BRISATEC.Properties.Resources._34;
                }
                if (u_imbt == 35)
                {
                    return global::BRISATEC.Properties.Resources._35;
                }
                if (u_imbt == 36)
                {
                    return global::BRISATEC.Properties.Resources._36;
                }
                if (u_imbt == 37)
                {
                    return global::BRISATEC.Properties.Resources._37;
                }
                if (u_imbt == 38)
                {
                    return global::BRISATEC.Properties.Resources._38;
                }
                if (u_imbt == 39)
                {
                    return global::BRISATEC.Properties.Resources._39;
                }
                if (u_imbt == 40)
                {
                    return global::BRISATEC.Properties.Resources._40;
                }
                if (u_imbt == 41)
                {
                    return global::BRISATEC.Properties.Resources._41;
                }
                if (u_imbt == 42)
                {
                    return global::BRISATEC.Properties.Resources._42;
                }
                if (u_imbt == 43)
                {
                    return global::BRISATEC.Properties.Resources._43;
                }
                if (u_imbt == 44)
                {
                    return global::BRISATEC.Properties.Resources._44;
                }
                if (u_imbt == 45)
                {
                    return global::BRISATEC.Properties.Resources._45;
                }
                if (u_imbt == 46)
                {
                    return global::BRISATEC.Properties.Resources._46;
                }
                if (u_imbt == 47)
                {
                    return global::BRISATEC.Properties.Resources._47;
                }
                if (u_imbt == 48)
                {
                    return global::BRISATEC.Properties.Resources._48;
                }
                if (u_imbt == 49)
                {
                    return global::BRISATEC.Properties.Resources._49;
                }
                if (u_imbt == 50)
                {
                    return global::BRISATEC.Properties.Resources._50;
                }
                if (u_imbt == 51)
                {
                    return global::BRISATEC.Properties.Resources._51;
                }
                if (u_imbt == 52)
                {
                    return global::BRISATEC.Properties.Resources._52;
                }
                if (u_imbt == 53)
                {
                    return global::BRISATEC.Properties.Resources._53;
                }
                if (u_imbt == 55)
                {
                    return global::BRISATEC.Properties.Resources._55;
                }
                if (u_imbt == 56)
                {
                    return global::BRISATEC.Properties.Resources._62;
                }
                if (u_imbt == 57)
                {
                    return global::BRISATEC.Properties.Resources._57;
                }
                if (u_imbt == 58)
                {
                    return global::BRISATEC.Properties.Resources._58;
                }
                // Shared fallback for every unmatched number. It is also the value returned when
                // the lookup throws.
                return global::BRISATEC.Properties.Resources._31;
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return global::BRISATEC.Properties.Resources._31;
            }
        }

        #region Methods


        private void InitializeItems()
        {
        }

        private void miMyProfile_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The menu item is created hidden in the designer, so this handler only runs after the
        /// item is made visible. It passes a lambda that builds a new settings form, not an
        /// existing instance.
        /// </summary>
        private void miSettings_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new RJForms.RJSettingsForm());
        }


        #endregion

        private void btnUserControls_Click(object sender, EventArgs e)
        {

        }

        private void btnDashboard_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the clicked control as the second argument, so OpenChildForm receives which item
        /// opened the form.
        /// </summary>
        private void btnProducts_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormProducts(), sender);
        }

        private void btnCustomers_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormCustomer(), sender);
        }

        /// <summary>
        /// These handlers pass the clicked item, a side-menu button and an icon to OpenChildForm.
        /// Each one in this group uses btnEmpresa for both the button and the icon.
        /// </summary>
        private void miCommonControls_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormCommonControls(), sender, btnEmpresa, btnEmpresa.IconChar);
        }

        private void miComponentsControls_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormComponentControls(), sender, btnEmpresa, btnEmpresa.IconChar);
        }

        private void miMenuControls_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormMenuControls(), sender, btnEmpresa, btnEmpresa.IconChar);
        }

        private void miContainerControls_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormContainerControls(), sender, btnEmpresa, btnEmpresa.IconChar);
        }

        private void miDataControls_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormDataControls(), sender, btnEmpresa, btnEmpresa.IconChar);
        }

        private void miSpecialControls_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormSpecialControls(), sender, btnEmpresa, btnEmpresa.IconChar);
        }

        /// <summary>
        /// Passes btnNotasFiscais as the button but takes the icon from btnEmpresa.
        /// </summary>
        private void miSalesList_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormSalesOrder(), sender, btnNotasFiscais, btnEmpresa.IconChar);
        }

        /// <summary>
        /// These three pass btnParticipantes as the button, with btnEmpresa's icon.
        /// </summary>
        private void formularioBaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormRJBaseFormDoc(), sender, btnParticipantes, btnEmpresa.IconChar);
        }

        private void formularioPrincipalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormRJMainFormDoc(), sender, btnParticipantes, btnEmpresa.IconChar);
        }

        private void formularioSecundarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenChildForm(() => new TestAndDemo.FormRJChildFormDoc(), sender, btnParticipantes, btnEmpresa.IconChar);
        }

        private void menuUnidMedida_Click(object sender, EventArgs e)
        {

        }

        private void menuGrupoProduto_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps two controls positioned relative to controls that move when the window resizes.
        /// The certificate panel sits 115 pixels above the docked footer: with the designer's
        /// footer at Y = 498 it lands at 383. The name label sits 252 pixels left of the profile
        /// picture, which is anchored top-right: with the picture at X = 859 it lands at 607. Both
        /// values match the designer layout, except that X becomes 3 and Y becomes 25.
        /// </summary>
        private void pnlDesktop_SizeChanged(object sender, EventArgs e)
        {
            gbCertificado.Location = new Point(3, toolStrip2.Location.Y - 115);
            lbNome.Location = new System.Drawing.Point(pbProfilePicture.Location.X - 252, 25);
        }
    }
}
