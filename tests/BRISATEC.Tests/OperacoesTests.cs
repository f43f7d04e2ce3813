/*
 * Exercises Operacoes.Classes helpers directly, without the database: the text log writer, XSD
 * validation and the licence number mask. Each test uses its own GUID-named path under the temp
 * folder.
 */
using System;
using System.IO;
using Operacoes.Classes;
using Xunit;

namespace BRISATEC.Tests
{
    public class OperacoesTests
    {
        [Fact]
        public void RegistrarLog_appends_each_message_to_the_log_file()
        {
            // The folder is not created first, so RegistrarLog must create it.
            string dir = Path.Combine(Path.GetTempPath(), "log" + Guid.NewGuid().ToString("N"));
            var loger = new Loger();
            loger.RegistrarLog(dir, "erros", "primeira");
            loger.RegistrarLog(dir, "erros", "segunda");
            // The log is named after its second argument plus ".txt", and each call appends one
            // line in call order.
            string[] linhas = File.ReadAllLines(Path.Combine(dir, "erros.txt"));
            Assert.Equal(new[] { "primeira", "segunda" }, linhas);
        }

        [Fact]
        public void RegistrarLog_failure_reaches_the_caller_only_for_the_pump_log()
        {
            // A file sits where the log folder should go, so the log cannot be written there.
            string bloqueado = Path.Combine(Path.GetTempPath(), "arq" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(bloqueado, "");
            var loger = new Loger();
            // For "erros" the failure is swallowed and the call returns.
            loger.RegistrarLog(bloqueado, "erros", "x");
            Assert.ThrowsAny<Exception>(() => loger.RegistrarLog(bloqueado, "bombas", "x"));
        }

        // An XML that its schema refuses: the error reaches the caller and the file is free
        // again, so it can be rewritten.
        [Fact]
        public void ValidarXMLSchema_refused_file_is_not_left_open()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xml" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string xsd = Path.Combine(dir, "nota.xsd"), xml = Path.Combine(dir, "nota.xml");
            // The schema allows a single nota element holding an integer, so the text "x" is
            // refused.
            File.WriteAllText(xsd, "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"nota\" type=\"xs:int\"/></xs:schema>");
            File.WriteAllText(xml, "<nota>x</nota>");
            Assert.ThrowsAny<Exception>(() => new ValidacaoXML().ValidarXMLSchema(xml, xsd));
            // Rewriting works only if the refused validation released the file.
            File.WriteAllText(xml, "<nota>1</nota>");
            Assert.NotNull(new ValidacaoXML().ValidarXMLSchema(xml, xsd));
        }

        [Fact]
        public void MascaraNumeroLicenca_groups_by_three_four_four()
        {
            // Fourteen characters, upper-cased and split 3-4-4-3: abc, 1234, 5678, 901.
            Assert.Equal("ABC-1234-5678-901", new Mascaras().MascaraNumeroLicenca("abc12345678901"));
        }
    }
}
