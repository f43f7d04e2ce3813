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
            string dir = Path.Combine(Path.GetTempPath(), "log" + Guid.NewGuid().ToString("N"));
            var loger = new Loger();
            loger.RegistrarLog(dir, "erros", "primeira");
            loger.RegistrarLog(dir, "erros", "segunda");
            string[] linhas = File.ReadAllLines(Path.Combine(dir, "erros.txt"));
            Assert.Equal(new[] { "primeira", "segunda" }, linhas);
        }

        [Fact]
        public void RegistrarLog_failure_reaches_the_caller_only_for_the_pump_log()
        {
            string bloqueado = Path.Combine(Path.GetTempPath(), "arq" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(bloqueado, "");
            var loger = new Loger();
            loger.RegistrarLog(bloqueado, "erros", "x");
            Assert.ThrowsAny<Exception>(() => loger.RegistrarLog(bloqueado, "bombas", "x"));
        }

        [Fact]
        public void MascaraNumeroLicenca_groups_by_three_four_four()
        {
            Assert.Equal("ABC-1234-5678-901", new Mascaras().MascaraNumeroLicenca("abc12345678901"));
        }
    }
}
