using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC
{
    /// <summary>
    /// The start: reads the connection settings, asks for the login, loads the company and opens
    /// the main menu.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The FTP accounts of the picture uploads: conexao.ini's ftp_produtos_usuario and
        /// ftp_produtos_senha lines for the product photos, ftp_imagens_usuario and ftp_imagens_senha
        /// for the category and partner pictures and Frm_FaturaPedidoTerc's note uploads, ftp_cobranca_usuario
        /// and ftp_cobranca_senha for Frm_EnviaCobranca's slips; smtpsenha and smtpcobranca_senha, the
        /// passwords of the mail accounts that Frm_FaturaPedidoTerc and Frm_EnviaCobranca send from.
        /// </summary>
        internal static string ftpProdutosUsuario, ftpProdutosSenha, ftpImagensUsuario, ftpImagensSenha, ftpCobrancaUsuario, ftpCobrancaSenha, smtpSenha, smtpCobrancaSenha;

        [STAThread]
        static void Main()
        {
            // The screens read and write dates and numbers in the Brazilian format.
            System.Globalization.CultureInfo ptBR = new System.Globalization.CultureInfo("pt-BR");
            System.Threading.Thread.CurrentThread.CurrentCulture = ptBR;
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = ptBR;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string con = LerConexao(Path.Combine(Application.StartupPath, "conexao.ini"));
            CL_Dalbetor objDalbetor;
            using (Frm_Login login = new Frm_Login(con))
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                objDalbetor = login.objDalbetor;
            }

            CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);
            Application.Run(new Frm_Menu(con, objDalbetor, objEmpresa));
        }

        /// <summary>
        /// Builds the connection string that the screens pass around (server*port*user*password*database,
        /// encrypted with MD5Crypt) from the plain settings file: one key=value a line (servidor,
        /// porta, usuario, senha, banco); an optional umov= line points NG_Umov at the delivery app's API,
        /// the ftp_ lines give the uploads their FTP accounts, and the smtp lines the passwords of the
        /// mail accounts.
        /// </summary>
        public static string LerConexao(string arquivo)
        {
            Dictionary<string, string> cfg = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string linha in File.ReadAllLines(arquivo))
            {
                int i = linha.IndexOf('=');
                if (i > 0)
                {
                    cfg[linha.Substring(0, i).Trim()] = linha.Substring(i + 1).Trim();
                }
            }
            string umov;
            if (cfg.TryGetValue("umov", out umov)) NG_Umov.URL = umov;
            cfg.TryGetValue("ftp_produtos_usuario", out ftpProdutosUsuario);
            cfg.TryGetValue("ftp_produtos_senha", out ftpProdutosSenha);
            cfg.TryGetValue("ftp_imagens_usuario", out ftpImagensUsuario);
            cfg.TryGetValue("ftp_imagens_senha", out ftpImagensSenha);
            cfg.TryGetValue("ftp_cobranca_usuario", out ftpCobrancaUsuario);
            cfg.TryGetValue("ftp_cobranca_senha", out ftpCobrancaSenha);
            cfg.TryGetValue("smtpsenha", out smtpSenha);
            cfg.TryGetValue("smtpcobranca_senha", out smtpCobrancaSenha);
            return MD5Crypt.Criptografar(string.Join("*", cfg["servidor"], cfg["porta"], cfg["usuario"], cfg["senha"], cfg["banco"]));
        }
    }
}
