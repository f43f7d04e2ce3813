using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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

        const BindingFlags membros = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Calls a screen's own (private) method or event handler, chosen by name and argument count.</summary>
        public static object chama(object tela, string metodo, params object[] args)
        {
            return tela.GetType().GetMethods(membros).Single(m => m.Name == metodo && m.GetParameters().Length == args.Length).Invoke(tela, args);
        }

        /// <summary>A screen's own (private) field: one of its controls or what it holds.</summary>
        public static object campo(object tela, string nome)
        {
            return tela.GetType().GetField(nome, membros).GetValue(tela);
        }

        public static void campo(object tela, string nome, object valor)
        {
            tela.GetType().GetField(nome, membros).SetValue(tela, valor);
        }

        /// <summary>Types texto into the screen's control named controle.</summary>
        public static void digita(object tela, string controle, string texto)
        {
            ((Control)campo(tela, controle)).Text = texto;
        }

        /// <summary>
        /// Runs acao as the user's click would; each window that opens meanwhile is handed to
        /// responde, then closed; a message box (Mono keeps its text in msgbox_text) is closed at
        /// once. Returns the messages shown.
        /// </summary>
        public static List<string> tela(Action acao, Action<Form> responde = null)
        {
            var mensagens = new List<string>();
            var vistas = new List<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && !vistas.Contains(x)).ToList())
                {
                    vistas.Add(f);
                    FieldInfo texto = f.GetType().GetField("msgbox_text", membros);
                    if (texto != null) mensagens.Add(texto.GetValue(f).ToString());
                    else if (responde != null) responde(f);
                    if (f.DialogResult == DialogResult.None) f.Close();
                }
            };
            timer.Start();
            try { acao(); }
            finally { timer.Dispose(); }
            return mensagens;
        }
    }
}
