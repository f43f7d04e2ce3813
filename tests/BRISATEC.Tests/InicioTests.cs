/*
 * Runs the program's start path against the test database. Each login first unpacks the connection
 * with DesmontaConexao and then validates the seeded user. The form tests call handlers by name
 * through chama inside tela, and each puts emp_versao back to 'LOCAL 1.0' in a finally block.
 */
using System;
using System.Windows.Forms;
using BANCO;
using CLASSE;
using NEGOCIO;
using Xunit;
using static BRISATEC.Tests.TestDb;

namespace BRISATEC.Tests
{
    /// <summary>
    /// The start as Program and Frm_Login run it: DesmontaConexao with the encrypted setting, the
    /// login check against dalbetor, then the company, on the seed rows of 001_BANCO/sql/schema.sql.
    /// </summary>
    public class InicioTests
    {
        static CL_Dalbetor login(string senha)
        {
            // Runs before every validation, so each login starts from a connection unpacked the
            // way Program does it.
            DB_Funcoes.DesmontaConexao(con);
            return new NG_Login().validaLogin(new CL_Login { u_login = "admin@localhost", u_senha = senha });
        }

        [Fact]
        public void Login_accepts_the_seeded_user_refuses_a_wrong_password_and_the_company_loads()
        {
            Assert.Equal("OK", login("admin").u_conectou);
            // A wrong password raises no exception; it gives a u_conectou reply whose text starts
            // with "02 - ".
            Assert.StartsWith("02 - ", login("errada").u_conectou);
            CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);
            Assert.Equal("EMPRESA", objEmpresa.emp_nome);
        }

        [Fact]
        public void AtualizaVersao_stores_the_running_version_so_the_update_is_not_offered_again()
        {
            // Stores a version other than the running one, so the update button has something to
            // change.
            exec("UPDATE empresa SET emp_versao='FAT 0'");
            try
            {
                var frm = new BRISATEC.SERVICOS.Frm_AtualizaVersao();
                campo(frm, "con", con);
                tela(() => chama(frm, "btnAtualizar_Click", null, EventArgs.Empty));
                // the program's assembly carries no version: 0.0.0.0, compared as "FAT 0.0.0"
                Assert.Equal("FAT 0.0.0", NG_Empresa.buscaVersao(con));
            }
            finally
            {
                exec("UPDATE empresa SET emp_versao='LOCAL 1.0'");
            }
        }

        [Fact]
        public void Closing_the_new_menu_ends_the_program()
        {
            Form principal = new Form { ShowInTaskbar = false };
            bool terminou = true;
            System.Windows.Forms.Timer limite = new System.Windows.Forms.Timer { Interval = 10000 };
            // If closing the menu does not end the loop within 10 s, the tick records failure and
            // closes the hidden form, so Application.Run returns and the test cannot hang.
            limite.Tick += delegate { terminou = false; limite.Stop(); principal.Close(); };
            principal.Shown += delegate
            {
                // The hidden form only hosts the message loop, so the test passes only if closing
                // the menu ends that loop.
                principal.Hide();
                var menu = new global::RJCodeUI_M1.Frm_MenuReduzido(new global::RJCodeUI_M1.Models.User(), con, new CL_Dalbetor { u_email = "admin@localhost" });
                menu.Show();
                menu.Close();
            };
            limite.Start();
            tela(() => Application.Run(principal));
            limite.Stop();
            Assert.True(terminou);
        }

        [Fact]
        public void New_menu_that_cannot_start_leaves_the_main_menu_open()
        {
            var menu = new BRISATEC.Frm_Menu(con, login("admin"), new NG_Empresa().buscaEmpresa(con));
            // The menu has already read the company with the seed version, and blanking the
            // version afterwards is what stops the new menu from starting.
            exec("UPDATE empresa SET emp_versao=''");
            try
            {
                menu.Show();
                tela(() => chama(menu, "btnMenuNovo_Click", null, EventArgs.Empty));
                Assert.True(menu.Visible);
            }
            finally
            {
                exec("UPDATE empresa SET emp_versao='LOCAL 1.0'");
                menu.Dispose();
            }
        }
    }
}
