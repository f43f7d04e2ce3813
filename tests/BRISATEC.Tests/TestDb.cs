using System;
using System.Globalization;
using System.Threading;
using CLASSE;
using Npgsql;
using Xunit;

// The data classes keep the connection in statics (Conexao and each DB_ class's Conn), as a
// one-user desktop program may; tests that reach the database therefore run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRISATEC.Tests
{
    /// <summary>
    /// The test database (brisatec_test, loaded from 001_BANCO/sql/schema.sql; BRISATEC_TEST_DB
    /// names another) as the program reaches it, and plain SQL for a test's own rows.
    /// </summary>
    public static class TestDb
    {
        public static readonly string banco = Environment.GetEnvironmentVariable("BRISATEC_TEST_DB") ?? "brisatec_test";

        /// <summary>The connection setting that the screens pass around, encrypted as Program builds it.</summary>
        public static readonly string con = MD5Crypt.Criptografar("127.0.0.1*5432*postgres*postgres*" + banco);

        static TestDb()
        {
            // Dates and numbers are read and shown day first, as the program runs in pt-BR.
            CultureInfo ptBR = new CultureInfo("pt-BR");
            CultureInfo.DefaultThreadCurrentCulture = ptBR;
            Thread.CurrentThread.CurrentCulture = ptBR;
        }

        public static object exec(string sql, params object[] valores)
        {
            using (var conn = new NpgsqlConnection("Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=" + banco))
            {
                conn.Open();
                var cmd = new NpgsqlCommand(sql, conn);
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("p" + i, valores[i]);
                return cmd.ExecuteScalar();
            }
        }
    }
}
