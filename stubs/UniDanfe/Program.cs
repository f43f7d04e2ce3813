// Stand-in for the DANFE printing program (a renderer) that the screens start by its fixed path
// C:\Unimake\UniNFe\unidanfe.exe once a note is authorised, with the XML as `a="<file>"` (plus
// printing options such as iex=123, v=0, p=1) or as the bare path. It writes a plain-text DANFE
// (through the DanfeSharp stand-in) beside the XML, as <file>.danfe.txt, instead of printing.
// Mono hands a bare (unquoted) argument over with its backslashes taken out as escapes, so a path
// that is not found is rebuilt by walking the folders whose names it starts with.
// Install: copy unidanfe.exe and DanfeSharp.dll to /Unimake/UniNFe/ (where Mono, run with
// MONO_IOMAP=all, looks for C:\Unimake\UniNFe\unidanfe.exe).
using System;
using System.IO;
using System.Linq;
using DanfeSharp;
using DanfeSharp.Modelo;

namespace UniDanfe
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string arquivo = args.Select(a => a.StartsWith("a=") ? a.Substring(2) : a).Select(a => a.Trim('"'))
                .FirstOrDefault(a => a.EndsWith(".xml", StringComparison.OrdinalIgnoreCase));
            if (arquivo != null && !File.Exists(arquivo))
                arquivo = Recompoe(arquivo.StartsWith("/") ? "/" : ".", arquivo);
            if (arquivo == null)
            {
                Console.Error.WriteLine("unidanfe: XML não encontrado: " + string.Join(" ", args));
                return 1;
            }
            try
            {
                using (Danfe danfe = new Danfe(DanfeViewModelCreator.CriarDeArquivoXml(arquivo)))
                {
                    danfe.Gerar();
                    danfe.Salvar(arquivo + ".danfe.txt");
                }
                Console.WriteLine("DANFE: " + arquivo + ".danfe.txt");
                return 0;
            }
            catch (Exception erro)
            {
                Console.Error.WriteLine("unidanfe: " + erro.Message);
                return 1;
            }
        }

        static string Recompoe(string pasta, string resto)
        {
            resto = resto.TrimStart('/');
            foreach (string item in Directory.GetFileSystemEntries(pasta))
            {
                string nome = Path.GetFileName(item);
                if (resto == nome && File.Exists(item)) return item;
                if (resto.StartsWith(nome) && Directory.Exists(item))
                {
                    string achado = Recompoe(item, resto.Substring(nome.Length));
                    if (achado != null) return achado;
                }
            }
            return null;
        }
    }
}
