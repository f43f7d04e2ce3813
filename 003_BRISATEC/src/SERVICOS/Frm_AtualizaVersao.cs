/*
 * Offers a database update when a newer program version is available, runs the update scripts and
 * then records the version. The caller passes a connection string and version to ShowDialog, which
 * asks the user and opens the form modally only on Yes. The update button runs each script through
 * atualizaVersao in sequence, guarded by the shared atualizou flag. Exceptions are logged through
 * gravaErro with the stored connection and shown to the user.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RestSharp;
using Newtonsoft.Json;
using System.Data.SqlClient;
using BANCO;
using CLASSE;

namespace BRISATEC.SERVICOS
{
    public partial class Frm_AtualizaVersao : Form
    {
        private string con;
        private string versao;
        /// <summary>
        /// Starts true and is set false only when an update call returns something other than "OK";
        /// later steps run only while it stays true.
        /// </summary>
        private bool atualizou;
        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox txtTabela;
        private TextBox txtCampo;
        private Button btnAtualizar;

        public Frm_AtualizaVersao()
        {
            InitializeComponent();
            atualizou = true;
        }

        /// <summary>
        /// Both values must be stored before the form opens, because the click handler reads con
        /// and versao.
        /// </summary>
        internal void ShowDialog(string con, string versao)
        {
            try
            {
                this.versao = versao;
                this.con = con;

                DialogResult result = MessageBox.Show("Há uma nova versão do sistema disponível. Deseja Atualizar?", "Atenção",
                                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // On No the form is closed without ever being shown, so no script runs.
                if (result == DialogResult.No)
                {
                    MessageBox.Show("A não atualização do sistema pode ocasionar erros durante a utilização!", "Atenção",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                    return;
                }

                btnAtualizar.Focus();
                // Opens modally and blocks until btnAtualizar_Click closes the form.
                base.ShowDialog();
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
        }

        private void atualizaVersao(string sql, string versao, string tabela, string campo)
        {
            try
            {
                txtTabela.Text = tabela;
                // Refresh repaints at once, so the table and field names appear while the update
                // runs on the UI thread.
                txtTabela.Refresh();
                txtCampo.Text = campo;
                txtCampo.Refresh();

                string atualiza = NEGOCIO.NG_Funcoes.atualizaVersao(sql, con);

                // Any result other than the exact string "OK" counts as a failure and stops the
                // remaining steps.
                if (atualiza != "OK")
                {
                    MessageBox.Show("Não foi possível atualizar a versão: " + versao + "\nErro: " + atualiza, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    atualizou = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Runs the update scripts this form holds, in order, stopping at the first failure; when
        /// all ran, stores the running version in emp_versao as Frm_Menu.verificaVersao builds it,
        /// so the update is not offered again. Closes the form.
        /// </summary>
        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            btnAtualizar.Enabled = false;
            atualizaVersao(codmunrs(), versao, "cadmun", "codmun_rs");
            if (atualizou)
            {
                atualizaVersao(racas(), versao, "racas", "r_nome");
            }
            if (atualizou)
            {
                string f = "FAT " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                f = f.Substring(0, f.Length - 2);
                // verificaVersao pads FAT 1.3.1 to FAT 1.3.9 to two digits before comparing.
                if (f.Length == 9 && f.StartsWith("FAT 1.3.") && f != "FAT 1.3.0")
                {
                    f = f.Insert(8, "0");
                }
                // Loads the company record, changes only emp_versao, and saves the record back.
                CL_Empresa objEmpresa = new NEGOCIO.NG_Empresa().buscaEmpresa(con);
                objEmpresa.emp_versao = f;
                string grava = NEGOCIO.NG_Empresa.alteraEmpresa(objEmpresa, con);
                if (grava == "OK")
                {
                    MessageBox.Show("Versão atualizada.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Não foi possível gravar a versão: " + f + "\nErro: " + grava, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Closes in every case, including after a failed step, which ends the modal ShowDialog
            // call.
            Close();
        }
    }
}
