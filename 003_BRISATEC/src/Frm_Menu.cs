/*
 * Runs the main menu form. It decides which menu entries, buttons and the agenda box are shown,
 * using the company settings in objEmpresa and the user flags in objDalbetor. It also compares a
 * stored version label with the running assembly version, maps an integer code to an embedded
 * image, and sends each numbered toolbar button's per-user value to chamaFormulario. objDalbetor,
 * objEmpresa and con are shared by every method, so they must be set before verificaPermissao or
 * any click handler runs. Exceptions are caught per method and shown in a message box, and most
 * handlers also log them through NG_Funcoes.gravaErro with con.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CLASSE;
using NEGOCIO;
using BRISATEC.MANUTENCAO;
using BRISATEC.CADASTROS;
using BRISATEC.FISCAIS;
using BRISATEC.FINANCEIRO;
using BRISATEC.BANCOS;
using BRISATEC.VENDAS;
using BRISATEC.COMPRAS;
using BRISATEC.COBRANCA;
using BRISATEC.GERENCIAL;
using BRISATEC.ASSIST_TECNICA;
using BRISATEC.SERVICOS;
using System.Drawing;
using BRISATEC.CUSTOMIZA;
using BRISATEC.MECANICO;
using BRISATEC.CONTABILIDADE;
using BRISATEC.LOGISTICA;
using BRISATEC.IMOVEIS;
using BRISATEC.AGENDA;

namespace BRISATEC
{
    public partial class Frm_Menu : Form
    {
        /// <summary>
        /// User record read two ways: verificaPermissao reads its "S"/other flag fields to switch
        /// menu entries on, and the toolbar handlers pass its u_exbt1 to u_exbt20 values to
        /// chamaFormulario. If it is null, those reads throw NullReferenceException.
        /// </summary>
        CL_Dalbetor objDalbetor;
        /// <summary>
        /// Company record holding emitter mode, feature switches, tax id and a nested parametros
        /// object, all read by verificaPermissao. The nested parametros must also be non-null, or
        /// the checks that read it throw and stop the rest of the permission pass.
        /// </summary>
        CL_Empresa objEmpresa;
        private ToolStripMenuItem manutençãoToolStripMenuItem;
        private ToolStripMenuItem usuariosToolStripMenuItem;
        private ToolStripMenuItem empresaToolStripMenuItem;
        private ToolStripMenuItem produtosToolStripMenuItem;
        private ToolStripMenuItem participantesToolStripMenuItem;
        private ToolStripMenuItem vendedoresToolStripMenuItem;
        private ToolStripMenuItem parametrosFiscaisToolStripMenuItem;
        private ToolStripMenuItem armasDeFogoToolStripMenuItem;
        private ToolStripMenuItem pedidosToolStripMenuItem;
        private ToolStripMenuItem geraArquivosToolStripMenuItem;
        private ToolStripMenuItem financeiroToolStripMenuItem;
        private ToolStripMenuItem contasAReceberToolStripMenuItem;
        private ToolStripMenuItem encerraPedidoToolStripMenuItem;
        private ToolStripMenuItem contabilidadeToolStripMenuItem;
        private ToolStripMenuItem bancosToolStripMenuItem;
        private ToolStripMenuItem contasAPagarToolStripMenuItem;
        private ToolStripMenuItem serviçosToolStripMenuItem;
        private ToolStripMenuItem acertaFichaProdutoToolStripMenuItem;
        private ToolStripMenuItem digitaçãoDeMovimentoToolStripMenuItem;
        private ToolStripMenuItem oficinaToolStripMenuItem;
        private ToolStripMenuItem mecânicoToolStripMenuItem;
        private ToolStripMenuItem equipamentosToolStripMenuItem;
        private ToolStripMenuItem funçõesDorlanexToolStripMenuItem;
        private ToolStripMenuItem notaFiscalToolStripMenuItem;
        private ToolStripMenuItem notaDeEntradaToolStripMenuItem;
        private ToolStripMenuItem notaDeSaídaToolStripMenuItem;
        private ToolStripMenuItem consultaToolStripMenuItem1;
        private ToolStripMenuItem estoqueToolStripMenuItem;
        /// <summary>
        /// Link label that verificaPermissao makes visible only in the first emitter branch, the
        /// same branch that hides the whole menu.
        /// </summary>
        private LinkLabel lnkPend;
        private ToolStripMenuItem imobilliariaStripMenuItem;
        private ToolStripMenuItem balanceteToolStripMenuItem;
        private ToolStripMenuItem orçamentoToolStripMenuItem;
        private ToolStripMenuItem entregadoresToolStripMenuItem2;
        private ToolStripMenuItem contasÀPagarToolStripMenuItem;
        private ToolStripMenuItem contasÀReceberToolStripMenuItem;
        private ToolStripMenuItem imobiliáriaToolStripMenuItem;
        private ToolStripMenuItem appMobileToolStripMenuItem1;
        private ToolStripMenuItem comercialToolStripMenuItem;
        private ToolStripMenuItem transportadoraToolStripMenuItem1;
        private ToolStripMenuItem rotasToolStripMenuItem;
        private ToolStripMenuItem importaXMLToolStripMenuItem1;
        /// <summary>
        /// Group box treated like a menu entry: visibilidadeDorlanex toggles it with the rest, and
        /// verificaPermissao shows it when u_agenda is "S".
        /// </summary>
        private GroupBox gbAgenda;
        private ToolStripMenuItem frenteDeCaixaToolStripMenuItem;
        private ToolStripMenuItem vendasToolStripMenuItem;
        private ToolStripMenuItem cTeToolStripMenuItem;
        private ToolStripMenuItem industriaStripMenuItem1;
        private ToolStripMenuItem criptografiaToolStripMenuItem;
        private ToolStripMenuItem ordemDeCompraToolStripMenuItem;
        private ToolStripMenuItem inventárioToolStripMenuItem;
        private ToolStripMenuItem inventárioToolStripMenuItem1;
        private ToolStripMenuItem buscaOSAppToolStripMenuItem;
        private ToolStripMenuItem inventárioToolStripMenuItem2;
        private ToolStripMenuItem gruposSubGruposToolStripMenuItem;
        private ToolStripMenuItem fluxoDeCaixaToolStripMenuItem;
        private ToolStripMenuItem regrasFiscaisToolStripMenuItem;
        private ToolStripMenuItem exclusãoDePedidosNãoFaturadosToolStripMenuItem;
        private ToolStripMenuItem verificaAlteraçãoDeCadastroFilialToolStripMenuItem;
        private ToolStripMenuItem comandoToolStripMenuItem;
        private ToolStripMenuItem cancelaNFSeToolStripMenuItem;
        private ToolStripMenuItem ordemDeServiçoToolStripMenuItem2;
        /// <summary>
        /// Both menu buttons are set visible by every visibilidadeDorlanex call, whichever value it
        /// is given.
        /// </summary>
        private Button btnMenuNovo;
        private Button btnMenu2;
        private ToolStripMenuItem PostoToolStripMenuItem7;
        private ToolStripMenuItem geraLançamentoPosteriorToolStripMenuItem;
        private ToolStripMenuItem recalculaDashboardToolStripMenuItem;
        private ToolStripMenuItem prospecçãoDeLeadsToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem8;


        /// <summary>
        /// String passed as the last argument to every logging call, to listaPendencias and to
        /// Frm_AtualizaVersao.ShowDialog; nothing in this form reads its content.
        /// </summary>
        string con;
        /// <summary>
        /// Returns an image for an integer code by walking an if/else chain of exact matches. Most
        /// codes from 2 to 82 return the resource with the same number. Codes with no branch, such
        /// as 0, 1, 54, 65, 68, negatives or anything above 82, fall to the final else and get _31.
        /// The catch also returns _31, so the method always hands back an image rather than null or
        /// an exception.
        /// </summary>
        Image retornaImagem(int u_imbt)
        {
            try
            {


                // Each branch tests a single value, so the order of the chain never changes which
                // image is chosen; only the first equal branch runs.
                if (u_imbt == 2)
                {
                    return BRISATEC.Properties.Resources._2;
                }
                else if (u_imbt == 3)
                {
                    return BRISATEC.Properties.Resources._3;
                }
                else if (u_imbt == 4)
                {
                    return BRISATEC.Properties.Resources._4;
                }
                else if (u_imbt == 5)
                {
                    return BRISATEC.Properties.Resources._5;
                }
                else if (u_imbt == 6)
                {
                    return BRISATEC.Properties.Resources._6;
                }
                else if (u_imbt == 7)
                {
                    return BRISATEC.Properties.Resources._7;
                }
                else if (u_imbt == 8)
                {
                    return BRISATEC.Properties.Resources._8;
                }
                else if (u_imbt == 9)
                {
                    return BRISATEC.Properties.Resources._9;
                }
                else if (u_imbt == 10)
                {
                    return BRISATEC.Properties.Resources._10;
                }
                else if (u_imbt == 11)
                {
                    return BRISATEC.Properties.Resources._11;
                }
                else if (u_imbt == 12)
                {
                    return BRISATEC.Properties.Resources._12;
                }
                else if (u_imbt == 13)
                {
                    return BRISATEC.Properties.Resources._13;
                }
                else if (u_imbt == 14)
                {
                    return BRISATEC.Properties.Resources._14;
                }
                else if (u_imbt == 15)
                {
                    return BRISATEC.Properties.Resources._15;
                }
                else if (u_imbt == 16)
                {
                    return BRISATEC.Properties.Resources._16;
                }
                else if (u_imbt == 17)
                {
                    return BRISATEC.Properties.Resources._17;
                }
                else if (u_imbt == 18)
                {
                    return BRISATEC.Properties.Resources._18;
                }
                else if (u_imbt == 19)
                {
                    return BRISATEC.Properties.Resources._19;
                }
                else if (u_imbt == 20)
                {
                    return BRISATEC.Properties.Resources._20;
                }
                else if (u_imbt == 21)
                {
                    return BRISATEC.Properties.Resources._21;
                }
                else if (u_imbt == 22)
                {
                    return BRISATEC.Properties.Resources._22;
                }
                else if (u_imbt == 23)
                {
                    return BRISATEC.Properties.Resources._23;
                }
                else if (u_imbt == 24)
                {
                    return BRISATEC.Properties.Resources._24;
                }
                else if (u_imbt == 25)
                {
                    return BRISATEC.Properties.Resources._25;
                }
                else if (u_imbt == 26)
                {
                    return BRISATEC.Properties.Resources._26;
                }
                else if (u_imbt == 27)
                {
                    return BRISATEC.Properties.Resources._27;
                }
                else if (u_imbt == 28)
                {
                    return BRISATEC.Properties.Resources._28;
                }
                else if (u_imbt == 29)
                {
                    return BRISATEC.Properties.Resources._29;
                }
                else if (u_imbt == 30)
                {
                    return BRISATEC.Properties.Resources._30;
                }
                else if (u_imbt == 31)
                {
                    return BRISATEC.Properties.Resources._31;
                }
                else if (u_imbt == 32)
                {
                    return BRISATEC.Properties.Resources._32;
                }
                else if (u_imbt == 33)
                {
                    return BRISATEC.Properties.Resources._33;
                }
                else if (u_imbt == 34)
                {
                    return BRISATEC.Properties.Resources._34;
                }
                else if (u_imbt == 35)
                {
                    return BRISATEC.Properties.Resources._35;
                }
                else if (u_imbt == 36)
                {
                    return BRISATEC.Properties.Resources._36;
                }
                else if (u_imbt == 37)
                {
                    return BRISATEC.Properties.Resources._37;
                }
                else if (u_imbt == 38)
                {
                    return BRISATEC.Properties.Resources._38;
                }
                else if (u_imbt == 39)
                {
                    return BRISATEC.Properties.Resources._39;
                }
                else if (u_imbt == 40)
                {
                    return BRISATEC.Properties.Resources._40;
                }
                else if (u_imbt == 41)
                {
                    return BRISATEC.Properties.Resources._41;
                }
                else if (u_imbt == 42)
                {
                    return BRISATEC.Properties.Resources._42;
                }
                else if (u_imbt == 43)
                {
                    return BRISATEC.Properties.Resources._43;
                }
                else if (u_imbt == 44)
                {
                    return BRISATEC.Properties.Resources._44;
                }
                else if (u_imbt == 45)
                {
                    return BRISATEC.Properties.Resources._45;
                }
                else if (u_imbt == 46)
                {
                    return BRISATEC.Properties.Resources._46;
                }
                else if (u_imbt == 47)
                {
                    return BRISATEC.Properties.Resources._47;
                }
                else if (u_imbt == 48)
                {
                    return BRISATEC.Properties.Resources._48;
                }
                else if (u_imbt == 49)
                {
                    return BRISATEC.Properties.Resources._49;
                }
                else if (u_imbt == 50)
                {
                    return BRISATEC.Properties.Resources._50;
                }
                else if (u_imbt == 51)
                {
                    return BRISATEC.Properties.Resources._51;
                }
                else if (u_imbt == 52)
                {
                    return BRISATEC.Properties.Resources._52;
                }
                else if (u_imbt == 53)
                {
                    return BRISATEC.Properties.Resources._53;
                }
                else if (u_imbt == 55)
                {
                    return BRISATEC.Properties.Resources._55;
                }
                else if (u_imbt == 56)
                {
                    return BRISATEC.Properties.Resources._62;
                }
                else if (u_imbt == 57)
                {
                    return BRISATEC.Properties.Resources._57;
                }
                else if (u_imbt == 58)
                {
                    return BRISATEC.Properties.Resources._58;
                }
                else if (u_imbt == 59)
                {
                    return BRISATEC.Properties.Resources._59;
                }
                else if (u_imbt == 60)
                {
                    return BRISATEC.Properties.Resources._60;
                }

                else if (u_imbt == 61)
                {
                    return BRISATEC.Properties.Resources._61;
                }
                else if (u_imbt == 62)
                {
                    return BRISATEC.Properties.Resources._62;
                }

                else if (u_imbt == 63)
                {
                    return BRISATEC.Properties.Resources._63;
                }
                else if (u_imbt == 64)
                {
                    return BRISATEC.Properties.Resources._64;
                }

                else if (u_imbt == 66)
                {
                    return BRISATEC.Properties.Resources._66;
                }
                else if (u_imbt == 67)
                {
                    return BRISATEC.Properties.Resources._67;
                }
                else if (u_imbt == 69)
                {
                    return BRISATEC.Properties.Resources._69;
                }

                else if (u_imbt == 70)
                {
                    return BRISATEC.Properties.Resources._70;
                }
                else if (u_imbt == 71)
                {
                    return BRISATEC.Properties.Resources._71;
                }
                else if (u_imbt == 72)
                {
                    return BRISATEC.Properties.Resources._72;
                }
                else if (u_imbt == 73)
                {
                    return BRISATEC.Properties.Resources._73;
                }
                else if (u_imbt == 74)
                {
                    return BRISATEC.Properties.Resources._74;
                }
                else if (u_imbt == 75)
                {
                    return BRISATEC.Properties.Resources._75;
                }

                else if (u_imbt == 76)
                {
                    return BRISATEC.Properties.Resources._76;
                }
                else if (u_imbt == 77)
                {
                    return BRISATEC.Properties.Resources._77;
                }
                else if (u_imbt == 78)
                {
                    return BRISATEC.Properties.Resources._78;
                }
                else if (u_imbt == 79)
                {
                    return BRISATEC.Properties.Resources._79;
                }
                else if (u_imbt == 80)
                {
                    return BRISATEC.Properties.Resources._80;
                }
                else if (u_imbt == 81)
                {
                    return BRISATEC.Properties.Resources._81;
                }
                else if (u_imbt == 82)
                {
                    return BRISATEC.Properties.Resources._82;
                }



                else
                {
                    // Shared fallback for every unmatched code; for example, retornaImagem(54) or
                    // retornaImagem(100) both reach this line.
                    return BRISATEC.Properties.Resources._31;
                }



            }
            catch (Exception er)
            {
                // Logging comes before the dialog, so the error is recorded even if the user
                // closes the box; the method then still returns the fallback image below.
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return BRISATEC.Properties.Resources._31;
            }
        }
        /// <summary>
        /// Compares a version label such as "FAT 1.3.4" with the running assembly version and
        /// reacts to the result. If the label is older than the assembly, it opens
        /// Frm_AtualizaVersao. If it is newer, it tells the user an update is available. If they
        /// are equal, or the label does not start with "FAT", nothing happens. Both strings are
        /// first padded so that plain string comparison follows numeric order.
        /// </summary>
        void verificaVersao(string versao)
        {
            try
            {
                // The length check guards Substring, which would throw for labels shorter than
                // three characters. A null versao throws here and ends up in the catch, which logs
                // and shows the error.
                if (versao.Length >= 3 && versao.Substring(0, 3) == "FAT")
                {
                    string f = "FAT " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    f = f.Substring(0, f.Length - 2);
                    if (f != "")
                    {
                        // Pads a single-digit third component to two digits for labels 1.2.0–1.2.9
                        // and 1.3.1–1.3.9, so that, for example, "FAT 1.3.4" becomes "FAT 1.3.04".
                        // Without padding, "FAT 1.3.10" would sort before "FAT 1.3.9", because the
                        // character '1' is less than '9'. After padding, "FAT 1.3.09" correctly
                        // sorts before "FAT 1.3.10". Labels not listed here are left unchanged.
                        if (versao == "FAT 1.2.0")
                        {
                            versao = "FAT 1.2.00";
                        }
                        else if (versao == "FAT 1.2.1")
                        {
                            versao = "FAT 1.2.01";
                        }
                        else if (versao == "FAT 1.2.2")
                        {
                            versao = "FAT 1.2.02";
                        }
                        else if (versao == "FAT 1.2.3")
                        {
                            versao = "FAT 1.2.03";
                        }
                        else if (versao == "FAT 1.2.4")
                        {
                            versao = "FAT 1.2.04";
                        }
                        else if (versao == "FAT 1.2.5")
                        {
                            versao = "FAT 1.2.05";
                        }
                        else if (versao == "FAT 1.2.6")
                        {
                            versao = "FAT 1.2.06";
                        }
                        else if (versao == "FAT 1.2.7")
                        {
                            versao = "FAT 1.2.07";
                        }
                        else if (versao == "FAT 1.2.8")
                        {
                            versao = "FAT 1.2.08";
                        }
                        else if (versao == "FAT 1.2.9")
                        {
                            versao = "FAT 1.2.09";
                        }
                        else if (versao == "FAT 1.3.1")
                        {
                            versao = "FAT 1.3.01";
                        }
                        else if (versao == "FAT 1.3.2")
                        {
                            versao = "FAT 1.3.02";
                        }
                        else if (versao == "FAT 1.3.3")
                        {
                            versao = "FAT 1.3.03";
                        }
                        else if (versao == "FAT 1.3.4")
                        {
                            versao = "FAT 1.3.04";
                        }
                        else if (versao == "FAT 1.3.5")
                        {
                            versao = "FAT 1.3.05";
                        }
                        else if (versao == "FAT 1.3.6")
                        {
                            versao = "FAT 1.3.06";
                        }
                        else if (versao == "FAT 1.3.7")
                        {
                            versao = "FAT 1.3.07";
                        }
                        else if (versao == "FAT 1.3.8")
                        {
                            versao = "FAT 1.3.08";
                        }
                        else if (versao == "FAT 1.3.9")
                        {
                            versao = "FAT 1.3.09";
                        }

                        // Applies the same padding to the running version, for 1.3.1 to 1.3.9
                        // only. Both sides must be written the same way, or equal versions would
                        // compare as different.
                        if (f == "FAT 1.3.1")
                        {
                            f = "FAT 1.3.01";
                        }
                        else if (f == "FAT 1.3.2")
                        {
                            f = "FAT 1.3.02";
                        }
                        else if (f == "FAT 1.3.3")
                        {
                            f = "FAT 1.3.03";
                        }
                        else if (f == "FAT 1.3.4")
                        {
                            f = "FAT 1.3.04";
                        }
                        else if (f == "FAT 1.3.5")
                        {
                            f = "FAT 1.3.05";
                        }
                        else if (f == "FAT 1.3.6")
                        {
                            f = "FAT 1.3.06";
                        }
                        else if (f == "FAT 1.3.7")
                        {
                            f = "FAT 1.3.07";
                        }
                        else if (f == "FAT 1.3.8")
                        {
                            f = "FAT 1.3.08";
                        }
                        else if (f == "FAT 1.3.9")
                        {
                            f = "FAT 1.3.09";
                        }


                        int compara = versao.CompareTo(f);
                        // A stored label lower than the running version means this build is ahead
                        // of the recorded one, so the update form is opened with con and the old
                        // label.
                        if (compara == -1)
                        {
                            Frm_AtualizaVersao frm = new Frm_AtualizaVersao();
                            frm.ShowDialog(con, versao);
                        }


                        else if (compara == 1)
                        {
                            // Reached when the stored label sorts after the running version, that
                            // is, the installed program is older than the recorded one.
                            MessageBox.Show("Sistema desatualizado, há uma nova versão disponível. Solicite Atualização", "Atenção",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível verificar se há atualização disponível do sistema", "Atenção",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }






            }
            catch (Exception er)
            {
                // The error is logged with con before it is shown; the form keeps running after
                // the dialog closes.
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sets the Visible state of a long, fixed set of menu entries, plus gbAgenda, to the value
        /// of ativa. Called with false, it hides all of them so that later checks can switch
        /// entries back on one by one. It does not touch manutençãoToolStripMenuItem,
        /// consultaToolStripMenuItem1, serviçosToolStripMenuItem, lnkPend or
        /// exclusãoDePedidosNãoFaturadosToolStripMenuItem; the callers handle those.
        /// </summary>
        void visibilidadeDorlanex(bool ativa)
        {
            try
            {

                // These two buttons stay visible even when the rest of the menu is being hidden.
                btnMenuNovo.Visible = true;
                btnMenu2.Visible = true;


                // If any assignment throws, the ones after it are skipped and keep their previous
                // state; the catch only shows the error and does not log it.
                contabilidadeToolStripMenuItem.Visible = ativa;
                armasDeFogoToolStripMenuItem.Visible = ativa;

                empresaToolStripMenuItem.Visible = ativa;

                financeiroToolStripMenuItem.Visible = ativa;
                bancosToolStripMenuItem.Visible = ativa;

                participantesToolStripMenuItem.Visible = ativa;
                produtosToolStripMenuItem.Visible = ativa;
                pedidosToolStripMenuItem.Visible = ativa;
                parametrosFiscaisToolStripMenuItem.Visible = ativa;
                vendedoresToolStripMenuItem.Visible = ativa;
                oficinaToolStripMenuItem.Visible = ativa;
                mecânicoToolStripMenuItem.Visible = ativa;
                gruposSubGruposToolStripMenuItem.Visible = ativa;
                imobilliariaStripMenuItem.Visible = ativa;
                usuariosToolStripMenuItem.Visible = ativa;

                digitaçãoDeMovimentoToolStripMenuItem.Visible = ativa;
                contasAReceberToolStripMenuItem.Visible = ativa;
                contasAPagarToolStripMenuItem.Visible = ativa;
                encerraPedidoToolStripMenuItem.Visible = ativa;
                acertaFichaProdutoToolStripMenuItem.Visible = ativa;
                geraArquivosToolStripMenuItem.Visible = ativa;
                equipamentosToolStripMenuItem.Visible = ativa;


                entregadoresToolStripMenuItem2.Visible = ativa;

                funçõesDorlanexToolStripMenuItem.Visible = ativa;
                notaDeEntradaToolStripMenuItem.Visible = ativa;
                notaFiscalToolStripMenuItem.Visible = ativa;
                notaDeSaídaToolStripMenuItem.Visible = ativa;
                estoqueToolStripMenuItem.Visible = ativa;
                imobilliariaStripMenuItem.Visible = ativa;
                orçamentoToolStripMenuItem.Visible = ativa;
                balanceteToolStripMenuItem.Visible = ativa;





                imobiliáriaToolStripMenuItem.Visible = ativa;
                appMobileToolStripMenuItem1.Visible = ativa;
                transportadoraToolStripMenuItem1.Visible = ativa;
                contasÀPagarToolStripMenuItem.Visible = ativa;
                contasÀReceberToolStripMenuItem.Visible = ativa;

                importaXMLToolStripMenuItem1.Visible = ativa;


                // The agenda group box is hidden and shown together with the menu entries, and
                // verificaPermissao can switch it back on through u_agenda.
                gbAgenda.Visible = ativa;
                frenteDeCaixaToolStripMenuItem.Visible = ativa;
                industriaStripMenuItem1.Visible = ativa;
                criptografiaToolStripMenuItem.Visible = ativa;
                cTeToolStripMenuItem.Visible = ativa;
                buscaOSAppToolStripMenuItem.Visible = ativa;

                vendasToolStripMenuItem.Visible = ativa;
                fluxoDeCaixaToolStripMenuItem.Visible = ativa;
                regrasFiscaisToolStripMenuItem.Visible = ativa;
                verificaAlteraçãoDeCadastroFilialToolStripMenuItem.Visible = ativa;
                comandoToolStripMenuItem.Visible = ativa;
                cancelaNFSeToolStripMenuItem.Visible = ativa;
                ordemDeServiçoToolStripMenuItem2.Visible = ativa;
                comercialToolStripMenuItem.Visible = ativa;

                PostoToolStripMenuItem7.Visible = ativa;

                inventárioToolStripMenuItem2.Visible = ativa;


                geraLançamentoPosteriorToolStripMenuItem.Visible = ativa;


                inventárioToolStripMenuItem.Visible = ativa;
                inventárioToolStripMenuItem1.Visible = ativa;
                recalculaDashboardToolStripMenuItem.Visible = ativa;
                ordemDeCompraToolStripMenuItem.Visible = ativa;
                rotasToolStripMenuItem.Visible = ativa;
                prospecçãoDeLeadsToolStripMenuItem.Visible = ativa;
                toolStripMenuItem8.Visible = ativa;


            }
            catch (Exception er)
            {
                // Unlike the toolbar handlers, this catch only shows the error and does not call
                // gravaErro.
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Applies company mode and user flags to the menu. Only the first emitter branch calls
        /// visibilidadeDorlanex(false) to hide the whole menu first. Every check after that only
        /// sets Visible to true, so in the other modes an entry keeps whatever state it already had
        /// unless a flag switches it on. Flags must equal "S" exactly; "s", "N", empty strings and
        /// null leave the entry unchanged. An exception stops the pass, so any entry whose check
        /// comes after the failing line is not updated.
        /// </summary>
        void verificaPermissao()
        {
            try
            {

                // Restricted mode: it hides the full menu and three other entries, shows lnkPend,
                // and then checks for pending records. The per-flag checks below still run
                // afterwards and can switch individual entries back on.
                if (objEmpresa.emp_emissor == "SEGURO")
                {
                    // This must run before the flag checks below; otherwise they would switch
                    // entries on and this call would hide them again.
                    visibilidadeDorlanex(false);
                    manutençãoToolStripMenuItem.Visible = false;
                    lnkPend.Visible = true;
                    consultaToolStripMenuItem1.Visible = false;
                    serviçosToolStripMenuItem.Visible = false;

                    // Asks for pending records using a cutoff three days after the current date
                    // and time, and con.
                    List<CL_Duprec> dp = new NG_Duprec().listaPendencias(DateTime.Now.AddDays(3), con);
                    // A null result and an empty list are handled the same way: no warning. The
                    // warning appears only when at least one record comes back.
                    if (dp != null)
                    {
                        if (dp.Count > 0)
                        {
                            MessageBox.Show("Verificar Financeiro", "Atenção",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                    }
                }
                else if (objEmpresa.emp_emissor == "POSTO")
                {
                    // In this mode only the one entry is switched on; nothing is hidden first.
                    PostoToolStripMenuItem7.Visible = true;


                }
                else if (objEmpresa.emp_emissor == "ELLATOR")
                {
                    // The only line in this method that hides an entry outside the first branch;
                    // it applies to one specific emitter value.
                    exclusãoDePedidosNãoFaturadosToolStripMenuItem.Visible = false;


                }


                // From here on, each check links one user flag to one or more entries. A flag that
                // is not "S" does not hide anything; it simply leaves the entry as it was.
                if (objDalbetor.u_mempresa == "S")
                {
                    empresaToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_mgrupo == "S")
                {
                    gruposSubGruposToolStripMenuItem.Visible = true;

                }

                if (objDalbetor.u_usuario == "S")
                {
                    usuariosToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_mitens == "S")
                {
                    produtosToolStripMenuItem.Visible = true;
                }
                // Either of two flags is enough: a user with u_gersis "S" sees the inventory entry
                // even when u_gerest is not "S".
                if (objDalbetor.u_gerest == "S" || objDalbetor.u_gersis == "S")
                {
                    inventárioToolStripMenuItem2.Visible = true;
                }
                if (objDalbetor.u_mmovim == "S")
                {
                    digitaçãoDeMovimentoToolStripMenuItem.Visible = true;
                }
                // One flag controls two entries, so participantesToolStripMenuItem and
                // rotasToolStripMenuItem are always switched on together.
                if (objDalbetor.u_mcliente == "S")
                {
                    participantesToolStripMenuItem.Visible = true;
                    rotasToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_mvend == "S")
                {
                    vendedoresToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_mtribut == "S")
                {
                    parametrosFiscaisToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_mpedidos == "S")
                {
                    pedidosToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_mbancos == "S")
                {
                    bancosToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_arma == "S")
                {
                    armasDeFogoToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_morca == "S")
                {
                    orçamentoToolStripMenuItem.Visible = true;
                }

                if (objDalbetor.u_mnotas == "S")
                {
                    notaFiscalToolStripMenuItem.Visible = true;
                }
                // The same flag switches on both the incoming-note entry and the purchase-order
                // entry.
                if (objDalbetor.u_mnotaent == "S")
                {
                    notaDeEntradaToolStripMenuItem.Visible = true;
                    ordemDeCompraToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_mnotasai == "S")
                {
                    notaDeSaídaToolStripMenuItem.Visible = true;
                }

                // This check reads the company parameters rather than a user flag, so the result
                // is the same for every user of that company.
                if (objEmpresa.parametros.p_codfab == "S")
                {
                    verificaAlteraçãoDeCadastroFilialToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_contas == "S")
                {
                    financeiroToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_mctarec == "S")
                {
                    contasAReceberToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_mctapag == "S")
                {
                    contasAPagarToolStripMenuItem.Visible = true;


                }
                // Needs both the company switch and the user flag; for example, emp_digit "S" with
                // u_fcaixa "N" leaves the entry unchanged.
                if (objEmpresa.emp_digit == "S" && objDalbetor.u_fcaixa == "S")
                {
                    frenteDeCaixaToolStripMenuItem.Visible = true;
                }
                // Any one of three flags is enough to switch on the order-closing entry.
                if (objDalbetor.u_gerven == "S" || objDalbetor.u_gersis == "S" || objDalbetor.u_gerfin == "S")
                {
                    encerraPedidoToolStripMenuItem.Visible = true;
                }
                // Shown when emp_android is "S", or when it is "M" and emp_token is not the empty
                // string. A null token also passes the != "" test, so "M" with a null token shows
                // the entry.
                if ((objEmpresa.emp_android == "M" && objEmpresa.emp_token != "") || objEmpresa.emp_android == "S")
                {
                    appMobileToolStripMenuItem1.Visible = true;
                }
                if (objDalbetor.u_transp == "S")
                {
                    transportadoraToolStripMenuItem1.Visible = true;
                }
                if (objDalbetor.u_valtrans == "S")
                {
                    cTeToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_indust == "S")
                {
                    industriaStripMenuItem1.Visible = true;
                }

                if (objDalbetor.u_oficina == "S")
                {
                    oficinaToolStripMenuItem.Visible = true;
                    equipamentosToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_mecan == "S")
                {
                    mecânicoToolStripMenuItem.Visible = true;
                }
                // The service-order entry depends only on the company parameter p_tipoos, not on
                // any user flag.
                if (objEmpresa.parametros.p_tipoos == "S")
                {
                    ordemDeServiçoToolStripMenuItem2.Visible = true;
                }
                if (objDalbetor.u_contab == "S")
                {
                    contabilidadeToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_gerctb == "S")
                {
                    balanceteToolStripMenuItem.Visible = true;
                    geraLançamentoPosteriorToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_log == "S")
                {
                    entregadoresToolStripMenuItem2.Visible = true;
                }
                if (objDalbetor.u_imob == "S")
                {
                    imobilliariaStripMenuItem.Visible = true;
                    imobiliáriaToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_cestoque == "S")
                {
                    estoqueToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_ccontpg == "S")
                {
                    contasÀPagarToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_ccontrc == "S")
                {
                    contasÀReceberToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_cvendas == "S")
                {
                    vendasToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_sacerta == "S")
                {
                    acertaFichaProdutoToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_agenda == "S")
                {
                    gbAgenda.Visible = true;
                }
                // One emitter value switches on the app service-order search entry, whatever the
                // user flags are.
                if(objEmpresa.emp_emissor=="ELVIVEL")
                {
                    buscaOSAppToolStripMenuItem.Visible = true;
                }
                if(objDalbetor.u_gerfin=="S"||objDalbetor.u_gersis=="S")
                {
                    fluxoDeCaixaToolStripMenuItem.Visible = true;
                }
                // Needs a non-empty emp_srserv together with emp_mdnfse "S". As with the token
                // check, a null emp_srserv passes the != "" test.
                if (objEmpresa.emp_srserv != ""&& objEmpresa.emp_mdnfse=="S")
                {
                    cancelaNFSeToolStripMenuItem.Visible = true;
                }
                if(objDalbetor.u_sgerainv=="S")
                {
                    inventárioToolStripMenuItem.Visible = true;
                    inventárioToolStripMenuItem1.Visible = true;
                }
                // Compares the company tax id with one fixed formatted value; any other formatting
                // of the same number does not match.
                if(objEmpresa.emp_cgc=="26.591.411/0001-92")
                {
                    prospecçãoDeLeadsToolStripMenuItem.Visible = true;
                }
                if (objDalbetor.u_visita == "S")
                {
                    comercialToolStripMenuItem.Visible = true;
                }

                // Either of two emitter values switches on toolStripMenuItem8.
                if (objEmpresa.emp_emissor == "ALLARIX"|| objEmpresa.emp_emissor == "PETSHOP")
                {
                    toolStripMenuItem8.Visible = true;
                }





            }
            catch (Exception er)
            {
                // The error is shown but not logged, and any checks after the failing one are
                // skipped.
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// Toolbar button 1 passes the user's first button value to chamaFormulario; any exception
        /// from it is logged with con and then shown.
        /// </summary>
        private void toolStripBtn1_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads objDalbetor when clicked, so the value reflects the user record loaded at
                // that moment.
                chamaFormulario(objDalbetor.u_exbt1);
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// Buttons 2 to 20 follow the same pattern without a try block, so an exception here, such
        /// as a null objDalbetor, goes back to the WinForms event dispatch instead of being logged.
        /// </summary>
        private void toolStripBtn2_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt2);
        }

        /// <summary>
        /// Starts an executable file from the process's current working directory. That folder can
        /// differ from the folder holding this program, if the working directory has been changed.
        /// </summary>
        private void toolStripSD_Click(object sender, EventArgs e)
        {
            try
            {
                // If the file cannot be started, Process.Start throws and the catch below logs and
                // shows the error.
                System.Diagnostics.Process.Start(Environment.CurrentDirectory + "\\ixverel.exe");
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }




        /// <summary>
        /// Button 3 is linked to u_exbt3; each handler reads only the field with its own number.
        /// </summary>
        private void toolStripBtn3_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt3);

        }

        private void toolStripBtn4_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt4);
        }

        private void toolStripBtn5_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt5);
        }

        private void toolStripBtn6_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt6);
        }

        private void toolStripBtn7_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt7);
        }


        /// <summary>
        /// Handler N always passes u_exbtN; to change what a button opens, change the user's value
        /// rather than this code.
        /// </summary>
        private void toolStripBtn8_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt8);
        }

        private void toolStripBtn9_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt9);
        }

        private void toolStripBtn10_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt10);
        }

        private void toolStripBtn11_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt11);
        }

        private void toolStripBtn12_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt12);
        }

        private void toolStripBtn13_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt13);
        }

        private void toolStripBtn14_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt14);
        }

        private void toolStripBtn15_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt15);
        }

        private void toolStripBtn16_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt16);
        }

        private void toolStripBtn17_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt17);
        }

        private void toolStripBtn18_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt18);
        }

        private void toolStripBtn19_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt19);
        }

        /// <summary>
        /// Last of the twenty handlers, linked to u_exbt20; like the other unguarded ones, it lets
        /// exceptions go back to the caller.
        /// </summary>
        private void toolStripBtn20_Click(object sender, EventArgs e)
        {
            chamaFormulario(objDalbetor.u_exbt20);
        }
    }
}
