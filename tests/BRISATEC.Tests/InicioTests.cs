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
            DB_Funcoes.DesmontaConexao(con);
            return new NG_Login().validaLogin(new CL_Login { u_login = "admin@localhost", u_senha = senha });
        }

        [Fact]
        public void Login_accepts_the_seeded_user_refuses_a_wrong_password_and_the_company_loads()
        {
            Assert.Equal("OK", login("admin").u_conectou);
            Assert.StartsWith("02 - ", login("errada").u_conectou);
            CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);
            Assert.Equal("EMPRESA", objEmpresa.emp_nome);
        }

        [Fact]
        public void DesmontaConexao_points_the_login_at_the_server_and_database_of_the_encrypted_setting()
        {
            DB_Funcoes.DesmontaConexao(MD5Crypt.Criptografar("127.0.0.1*5432*postgres*postgres*" + banco + "_inexistente"));
            Assert.StartsWith("04 - ", new NG_Login().validaLogin(new CL_Login { u_login = "admin@localhost", u_senha = "admin" }).u_conectou);
            Assert.Equal("OK", login("admin").u_conectou);
        }
    }
}
