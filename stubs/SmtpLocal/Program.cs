// Stand-in for the SMTP mail server behind the e-mail screen (Frm_EnvEmail sends with
// System.Net.Mail.SmtpClient to the host and port of the user's record, dalbetor.u_smtp /
// u_psmtp, always over STARTTLS). It listens on 127.0.0.1, answers the SMTP dialogue (STARTTLS
// with the certificate given, no AUTH offered) and writes each message received to
// <folder>\<yyyyMMddHHmmss>-<n>.eml.
// Usage: mono SmtpLocal.exe <folder> <port> <certificate.pfx>   (set u_smtp to the name the
// certificate is for, e.g. localhost, and u_psmtp to the port; the program checks the
// certificate, so it must be trusted, e.g. with `cert-sync --user <certificate.pem>`).
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace SmtpLocal
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("uso: SmtpLocal <pasta> <porta> <certificado.pfx>");
                return 1;
            }
            string pasta = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(pasta);
            int porta = int.Parse(args[1]);
            var certificado = new X509Certificate2(args[2], "");
            var listener = new TcpListener(IPAddress.Loopback, porta);
            listener.Start();
            Console.WriteLine("SMTP local em 127.0.0.1:" + porta + " -> " + pasta);
            int n = 0;
            while (true)
            {
                using (TcpClient cli = listener.AcceptTcpClient())
                {
                    try { n = Sessao(cli.GetStream(), pasta, n, certificado); }
                    catch (Exception ex) when (ex is IOException || ex is System.Security.Authentication.AuthenticationException) { Console.Error.WriteLine("conexão encerrada: " + ex.Message); }
                }
            }
        }

        // One SMTP session; returns the count of messages kept so far.
        public static int Sessao(Stream s, string pasta, int n, X509Certificate2 certificado)
        {
            var r = new StreamReader(s, Encoding.ASCII);
            var w = new StreamWriter(s, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            w.WriteLine("220 localhost SMTP local");
            string de = "", para = "";
            string linha;
            while ((linha = r.ReadLine()) != null)
            {
                string cmd = linha.Length >= 4 ? linha.Substring(0, 4).ToUpperInvariant() : linha.ToUpperInvariant();
                if (cmd == "EHLO") { w.WriteLine("250-localhost"); w.WriteLine("250-STARTTLS"); w.WriteLine("250 8BITMIME"); }
                else if (cmd == "STAR")
                {
                    w.WriteLine("220 pronto para TLS");
                    var tls = new SslStream(s);
                    tls.AuthenticateAsServer(certificado);
                    r = new StreamReader(tls, Encoding.ASCII);
                    w = new StreamWriter(tls, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                }
                else if (cmd == "HELO") w.WriteLine("250 localhost");
                else if (cmd == "MAIL") { de = linha.Substring(linha.IndexOf(':') + 1).Trim(); para = ""; w.WriteLine("250 OK"); }
                else if (cmd == "RCPT") { para += (para == "" ? "" : ", ") + linha.Substring(linha.IndexOf(':') + 1).Trim(); w.WriteLine("250 OK"); }
                else if (cmd == "DATA")
                {
                    if (para == "") { w.WriteLine("503 sem destinatário"); continue; }
                    w.WriteLine("354 fim com <CRLF>.<CRLF>");
                    var msg = new StringBuilder();
                    while ((linha = r.ReadLine()) != null && linha != ".")
                        msg.Append(linha.StartsWith("..") ? linha.Substring(1) : linha).Append("\r\n");
                    n++;
                    string arq = Path.Combine(pasta, DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + n + ".eml");
                    File.WriteAllText(arq, "X-Envelope-From: " + de + "\r\nX-Envelope-To: " + para + "\r\n" + msg, Encoding.ASCII);
                    Console.WriteLine("mensagem " + n + " de " + de + " para " + para + " -> " + arq);
                    w.WriteLine("250 OK mensagem " + n);
                }
                else if (cmd == "RSET") { de = ""; para = ""; w.WriteLine("250 OK"); }
                else if (cmd == "NOOP") w.WriteLine("250 OK");
                else if (cmd == "QUIT") { w.WriteLine("221 até logo"); break; }
                else w.WriteLine("502 comando não implementado");
            }
            return n;
        }
    }
}
