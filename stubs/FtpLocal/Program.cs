// Stand-in for the FTP server that Frm_FaturaPedidoTerc uploads each authorised note's PDF to
// (FtpWebRequest: ListDirectory to see whether a folder exists, MakeDirectory, UploadFile). It
// listens on 127.0.0.1, accepts any login, answers the passive-mode dialogue for the commands
// those calls send and keeps the folders and files under <folder>; a missing folder answers 550.
// With a certificate it also answers AUTH TLS and PROT P (FTP over TLS, as the picture, note and
// billing uploads send; the program checks the certificate, so it must be trusted, e.g. with
// `cert-sync --user <certificate.pem>`, and be for the host the program reaches).
// Usage: mono FtpLocal.exe <folder> [port] [certificate.pfx]   (port 21 unless given; the screen
// reaches the host of the program's connection setting on the FTP port).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace FtpLocal
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("uso: FtpLocal <pasta> [porta] [certificado.pfx]");
                return 1;
            }
            string raiz = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(raiz);
            X509Certificate2 certificado = args.Length > 2 ? new X509Certificate2(args[2], "") : null;
            var l = new TcpListener(IPAddress.Loopback, args.Length > 1 ? int.Parse(args[1]) : 21);
            l.Start();
            Console.WriteLine("FTP local em " + l.LocalEndpoint + " -> " + raiz);
            while (true)
            {
                TcpClient c = l.AcceptTcpClient();
                new Thread(() => { try { Sessao(c, raiz, certificado); } catch (Exception ex) { Console.WriteLine(ex.Message); } finally { c.Close(); } }).Start();
            }
        }

        static void Sessao(TcpClient c, string raiz, X509Certificate2 certificado)
        {
            Stream s = c.GetStream();
            var r = new StreamReader(s, Encoding.UTF8);
            var w = new StreamWriter(s, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
            string atual = "/";
            TcpListener pasv = null;
            X509Certificate2 protegido = null;
            w.WriteLine("220 FTP local");
            string linha;
            while ((linha = r.ReadLine()) != null)
            {
                Console.WriteLine("< " + linha);
                string cmd = linha.Split(' ')[0].ToUpperInvariant(), arg = linha.Length > cmd.Length ? linha.Substring(cmd.Length + 1) : "";
                // Paths are virtual, rooted at the folder; ".." cannot climb above it.
                string virt = arg.StartsWith("/") ? arg : atual.TrimEnd('/') + "/" + arg;
                string real = Path.Combine(raiz, string.Join("/", virt.Split('/').Where(p => p != "" && p != "." && p != "..")));
                switch (cmd)
                {
                    case "AUTH":
                        if (certificado == null) { w.WriteLine("502 Sem TLS"); break; }
                        w.WriteLine("234 AUTH TLS");
                        var tls = new SslStream(s);
                        tls.AuthenticateAsServer(certificado);
                        s = tls;
                        r = new StreamReader(s, Encoding.UTF8);
                        w = new StreamWriter(s, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                        break;
                    case "PBSZ": w.WriteLine("200 PBSZ=0"); break;
                    case "PROT": protegido = arg.ToUpperInvariant() == "P" ? certificado : null; w.WriteLine("200 OK"); break;
                    case "USER": w.WriteLine("331 Senha"); break;
                    case "PASS": w.WriteLine("230 Conectado"); break;
                    case "SYST": w.WriteLine("215 UNIX Type: L8"); break;
                    case "PWD": w.WriteLine("257 \"" + atual + "\""); break;
                    case "TYPE": case "MODE": case "STRU": case "OPTS": w.WriteLine("200 OK"); break;
                    case "CWD":
                        if (Directory.Exists(real)) { atual = "/" + real.Substring(raiz.Length).Trim('/'); w.WriteLine("250 OK"); }
                        else w.WriteLine("550 Pasta inexistente");
                        break;
                    case "MKD":
                        Directory.CreateDirectory(real); w.WriteLine("257 \"" + virt + "\" criada"); break;
                    case "PASV": case "EPSV":
                        if (pasv != null) pasv.Stop();
                        pasv = new TcpListener(IPAddress.Loopback, 0); pasv.Start();
                        int p = ((IPEndPoint)pasv.LocalEndpoint).Port;
                        w.WriteLine(cmd == "PASV" ? "227 Passivo (127,0,0,1," + (p / 256) + "," + (p % 256) + ")" : "229 Passivo (|||" + p + "|)");
                        break;
                    case "NLST": case "LIST":
                        if (arg.StartsWith("-")) real = Path.Combine(raiz, atual.Trim('/'));
                        if (!Directory.Exists(real)) { w.WriteLine("550 Pasta inexistente"); break; }
                        Dados(w, pasv, protegido, d => { var b = Encoding.UTF8.GetBytes(string.Concat(Directory.GetFileSystemEntries(real).Select(e => Path.GetFileName(e) + "\r\n"))); d.Write(b, 0, b.Length); });
                        break;
                    case "STOR":
                        if (!Directory.Exists(Path.GetDirectoryName(real))) { w.WriteLine("553 Pasta inexistente"); break; }
                        Dados(w, pasv, protegido, d => { using (var f = File.Create(real)) d.CopyTo(f); });
                        break;
                    case "QUIT": w.WriteLine("221 Fim"); return;
                    default: w.WriteLine("502 Comando nao implementado"); break;
                }
            }
        }

        // One transfer over the passive data connection that the client opened.
        static void Dados(StreamWriter w, TcpListener pasv, X509Certificate2 protegido, Action<Stream> acao)
        {
            if (pasv == null) { w.WriteLine("425 Use PASV"); return; }
            w.WriteLine("150 Abrindo conexao de dados");
            using (TcpClient d = pasv.AcceptTcpClient())
            {
                Stream dados = d.GetStream();
                if (protegido != null)
                {
                    var tls = new SslStream(dados);
                    tls.AuthenticateAsServer(protegido);
                    dados = tls;
                }
                acao(dados);
                dados.Close();
            }
            pasv.Stop();
            w.WriteLine("226 Transferencia concluida");
        }
    }
}
