/*
 * Lets the user search issued fiscal notes and reprint the selected one from its stored XML. The
 * constructor loads the company record, whose folder and mode fields drive every later file path
 * and check. A participant typed in txtParticip is resolved to objParticip when the box loses
 * focus. The search button then uses it, with the other filters, to fill objListMovnf, which is
 * bound to gvNfe and colored by formataGrid. Double-clicking a row reads the item at the same
 * index in objListMovnf and either opens the goods or transport document's XML in an external
 * viewer or validates and shows a service note report.
 */
using CLASSE;
using BRISATEC.PESQUISAS;
using BRISATEC.TELA_RELATORIO;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace BRISATEC.OUTROS
{
    public class Frm_ReimprimeNFe : Form
    {
        /// <summary>
        /// Connection string passed to every business-layer call and to error logging.
        /// </summary>
        private string con;
        /// <summary>
        /// Company record loaded once in the constructor. Its note folder, service-note mode and
        /// emissor code decide paths, checks and row colors.
        /// </summary>
        private CL_Empresa objEmpresa;
        private int index = -1;
        /// <summary>
        /// Result of the last search and the grid's DataSource. Row indexes in gvNfe are used
        /// directly as indexes into this list, so the two must stay in the same order.
        /// </summary>
        private List<CL_Movnf> objListMovnf;
        /// <summary>
        /// Participant chosen in txtParticip_Leave, or null. The search uses its code as a filter,
        /// with 0 meaning no filter.
        /// </summary>
        private CL_Particip objParticip;
        /// <summary>
        /// Carries the user's receipt printer name, read when reprinting card receipts.
        /// </summary>
        private CL_Dalbetor objDalbetor;
        private IContainer components;
        private Label label1;
        private Label label2;
        private NumericBox.NumericBox txtNf;
        private TextBox txtParticip;
        private DataGridView gvNfe;
        private TextBox txtChave;
        private Label label3;
        private TextBox txtProt;
        private Label label4;
        private Label label5;
        private MaskedTextBox txtData;
        private Button btnPesquisar;
        private CheckBox ckbImpAuto;
        private MaskedTextBox txtDataF;
        private Label label6;
        private NumericBox.NumericBox txtPedido;
        private Label label7;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private TextBox txtObs;
        private Label label8;
        private TextBox txtTransp;
        private Label label9;


        /// <summary>
        /// The form cannot close itself while it is being constructed. On a failed company lookup
        /// it therefore schedules Close on Load, and returns before focusing the first field.
        /// </summary>
        public Frm_ReimprimeNFe(string con, CL_Dalbetor objDalbetor)
        {
            try
            {
                this.con = con;
                this.objDalbetor = objDalbetor;
                InitializeComponent();
                this.gvNfe.AutoGenerateColumns = false;
                // Column4 is bound to nf_totnota. "N2" shows it with two decimals and group
                // separators, so 1234.5 appears as 1,234.50 under a culture that uses those
                // symbols.
                gvNfe.Columns["Column4"].DefaultCellStyle.Format = "N2";
                objEmpresa = new NG_Empresa().buscaEmpresa(this.con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Load += (s, ev) => this.Close();
                    return;
                }
                txtNf.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Enter before the focused
        /// control. Enter moves focus to the next control and Shift+Enter to the previous one. The
        /// key press is suppressed so no control handles Enter itself.
        /// </summary>
        private void Frm_ReimprimeNFe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Reprints the double-clicked note. A zero nf_totserv selects the goods or transport path,
        /// which launches an external viewer. Any other value selects the service-note path, which
        /// parses a stored reply XML, checks it against the record and opens the report form.
        /// </summary>
        private void gvNfe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click gives RowIndex -1 and is ignored.
                if (e.RowIndex >= 0)
                {
                    CL_Movnf movnf = new CL_Movnf();
                    // The grid is bound to objListMovnf, so the row index picks the matching list
                    // item. The new instance on the line above is replaced immediately.
                    movnf = objListMovnf.ElementAt(e.RowIndex);
                    index = e.RowIndex;
                    txtChave.Text = movnf.nf_chavenf;
                    txtProt.Text = movnf.nf_nrproto.ToString();
                    if (movnf.nf_totserv == 0)
                    {
                        // Folder name is the four-digit year followed by the two-digit month of
                        // nf_data; month 3 of a year gives that year followed by "03".
                        string ano = Convert.ToDateTime(movnf.nf_data).Year.ToString("0000");
                        string mes = Convert.ToDateTime(movnf.nf_data).Month.ToString("00");
                        string caminho = "";
                        // Model 55 or 65 uses the -procnfe.xml file and model 57 uses
                        // -proccte.xml. Any other model leaves caminho empty, so File.Exists is
                        // false and the error message shows an empty path.
                        if (movnf.nf_moddoc == "55" || movnf.nf_moddoc == "65")
                        {
                            caminho = objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + movnf.nf_chavenf + "-procnfe.xml";
                        }
                        else if (movnf.nf_moddoc == "57")
                        {
                            caminho = objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + movnf.nf_chavenf + "-proccte.xml";
                        }
                        if (File.Exists(caminho))
                        {

                            var processo = new Process();
                            var startInfo = new ProcessStartInfo("C:\\\\Unimake\\\\UniNFe\\\\unidanfe.exe");
                            // The viewer is started without waiting for it to exit. With automatic
                            // printing checked it gets extra arguments besides the file path.
                            if (ckbImpAuto.Checked)
                                startInfo.Arguments = $"a=\"{caminho}\" v=0 m=1 i=padrao p=1 iex=123";
                            else
                                startInfo.Arguments = $"a=\"{caminho}\" iex=123";
                            Process.Start(startInfo);

                            // After the viewer starts, a card-payment record for the note is
                            // looked up. Only if one exists is the user offered a reprint of its
                            // receipts.
                            CL_Movtef objMovtef = new NG_Movtef().buscaReciboTef(movnf, con);
                            if (objMovtef != null)
                            {
                                DialogResult dialogResult = MessageBox.Show("Deseja reimprimir comprovante TEF?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                                {
                                    try
                                    {
                                        PrintDocument p = new PrintDocument();
                                        string impOri = "";
                                        // A fresh PrintDocument starts on the system default
                                        // printer. That name is kept as the fallback when the
                                        // user's receipt printer is blank or not valid.
                                        string impPad = p.PrinterSettings.PrinterName;
                                        if (objDalbetor.u_imptef != "")
                                            impOri = objDalbetor.u_imptef;
                                        else
                                            impOri = impPad;
                                        p.PrinterSettings.PrinterName = impOri;
                                        if (!p.PrinterSettings.IsValid)
                                            p.PrinterSettings.PrinterName = impPad;
                                        // The handler draws the whole receipt text in one call
                                        // inside the printable area. Text that does not fit is not
                                        // carried to another page.
                                        p.PrintPage += delegate (object sender1, PrintPageEventArgs e1)
                                        {
                                            e1.Graphics.DrawString(objMovtef.t_crecibo, new Font("Times New Roman", 8), new SolidBrush(Color.Black), new RectangleF(0, 0, p.DefaultPageSettings.PrintableArea.Width, p.DefaultPageSettings.PrintableArea.Height));
                                        };
                                        p.Print();
                                        // A new PrintDocument is built for the establishment copy
                                        // because p already has the customer-copy handler
                                        // attached. Reusing it would draw both texts on the second
                                        // print.
                                        p = new PrintDocument();
                                        p.PrinterSettings.PrinterName = impOri;
                                        if (!p.PrinterSettings.IsValid)
                                            p.PrinterSettings.PrinterName = impPad;
                                        p.PrintPage += delegate (object sender1, PrintPageEventArgs e1)
                                        {
                                            e1.Graphics.DrawString(objMovtef.t_creciboestab, new Font("Times New Roman", 8), new SolidBrush(Color.Black), new RectangleF(0, 0, p.DefaultPageSettings.PrintableArea.Width, p.DefaultPageSettings.PrintableArea.Height));
                                        };
                                        p.Print();
                                    }
                                    catch (Exception ex1)
                                    {
                                        // The print error is wrapped and rethrown. The handler's
                                        // outer catch then logs it and shows the full text.
                                        throw new Exception("Erro ao imprimir o recibo do TEF", ex1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível localizar o XML da NF-e.\nCaminho: " + caminho, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        // In IPM mode the protocol number is copied into both the verification
                        // code and the lot fields. The three presence checks below then only test
                        // the protocol, and the later IPM check compares against the protocol too.
                        if (objEmpresa.emp_mdnfse == "IPM")
                        {
                            movnf.nf_codrec = movnf.nf_nrproto;
                            movnf.nf_nrlote = movnf.nf_nrproto;
                        }
                        if (movnf.nf_codrec != "")
                        {
                            if (movnf.nf_nrproto != "")
                            {
                                // nf_nrlote is later compared with the XML's DataEmissao, which is
                                // why an empty value is reported as a missing emission date.
                                if (movnf.nf_nrlote != "")
                                {
                                    // Folder is the note folder plus the company tax ID with dots,
                                    // slashes and dashes removed, for example "12.345.678/0001-90"
                                    // becomes "12345678000190".
                                    string caminho = objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace("-", "").Replace("/", "").Replace(".", "").Trim() + "\\nfse\\autorizados\\";
                                    // The file name is nf_rpc padded to eight digits plus a suffix
                                    // chosen by the mode; 123 in mode S gives
                                    // "00000123-ret-loterps.xml". Other modes leave only the
                                    // folder path, which File.Exists reports as missing.
                                    if (objEmpresa.emp_mdnfse == "P" || objEmpresa.emp_mdnfse == "B")
                                        caminho = caminho + movnf.nf_rpc.ToString("00000000") + "-loterps.xml";
                                    else if (objEmpresa.emp_mdnfse == "T")
                                        caminho = caminho + movnf.nf_rpc.ToString("00000000") + "-sitnfserps.xml";
                                    else if (objEmpresa.emp_mdnfse == "S" || objEmpresa.emp_mdnfse == "IPM")
                                        caminho = caminho + movnf.nf_rpc.ToString("00000000") + "-ret-loterps.xml";

                                    if (File.Exists(caminho))
                                    {
                                        string NfsSituacaoLote = "";
                                        string elemento = "";
                                        string CodigoVerificacao = "";
                                        string Numero = "";
                                        string DataEmissao = "";
                                        string OutrasInformacoes = "";
                                        string cod_verificador_autenticidade = "";

                                        XmlReader reader = null;
                                        // Mode B files are read as UTF-8 and all other modes as
                                        // ISO-8859-9.
                                        if (objEmpresa.emp_mdnfse != "B")
                                            reader = XmlReader.Create(new StreamReader(caminho, Encoding.GetEncoding("ISO-8859-9")));
                                        else
                                            reader = XmlReader.Create(new StreamReader(caminho, Encoding.GetEncoding("UTF-8")));


                                        // Forward-only scan. elemento holds the name of the
                                        // tracked element currently open, and a text node is
                                        // stored only under it. Numero and DataEmissao keep their
                                        // first occurrence. CodigoVerificacao, OutrasInformacoes
                                        // and the authenticity code keep their last, and Mensagem
                                        // texts are appended, each after a newline.
                                        while (reader.Read())
                                        {
                                            switch (reader.NodeType)
                                            {
                                                case XmlNodeType.Element:
                                                    // Any other element start clears elemento, so text
                                                    // inside an untracked child of a tracked element is
                                                    // not taken for it.
                                                    if (reader.Name == "Mensagem" || reader.Name == "CodigoVerificacao" || reader.Name == "Numero" || reader.Name == "DataEmissao" || reader.Name == "OutrasInformacoes" || reader.Name == "cod_verificador_autenticidade")
                                                        elemento = reader.Name;
                                                    else
                                                        elemento = "";
                                                    break;

                                                case XmlNodeType.Text:
                                                    if (elemento == "Mensagem")
                                                        if (reader.Value.ToString() == "Lote aguardando processamento.")
                                                        {
                                                            NfsSituacaoLote = "Lote aguardando processamento.";
                                                            reader.Dispose();
                                                            reader.Close();
                                                        }
                                                        else
                                                            NfsSituacaoLote = NfsSituacaoLote + "\n" + reader.Value.ToString();
                                                    else if (elemento == "Numero")
                                                    {
                                                        if (Numero == "")
                                                            Numero = reader.Value.ToString();
                                                    }
                                                    else if (elemento == "DataEmissao")
                                                    {
                                                        if (DataEmissao == "")
                                                            DataEmissao = reader.Value.ToString();
                                                    }
                                                    else if (elemento == "CodigoVerificacao")
                                                        CodigoVerificacao = reader.Value.ToString();
                                                    else if (elemento == "OutrasInformacoes")
                                                        OutrasInformacoes = reader.Value.ToString();
                                                    else if (elemento == "cod_verificador_autenticidade")
                                                        cod_verificador_autenticidade = reader.Value.ToString();

                                                    break;
                                                case XmlNodeType.EndElement:
                                                    elemento = ""; break;
                                            }
                                        }
                                        reader.Close();
                                        reader.Dispose();
                                        reader = null;

                                        // imprime becomes "S" only when every check for the
                                        // company's mode passes. Each mode stops at its first
                                        // mismatch with a warning. A mode with no branch below
                                        // leaves "N" and shows nothing. All comparisons are exact
                                        // string equality, with no trimming or date parsing.
                                        string imprime = "N";
                                        if (objEmpresa.emp_mdnfse == "T" || objEmpresa.emp_mdnfse == "P")
                                        {
                                            if (CodigoVerificacao == movnf.nf_codrec)
                                                if (Numero == movnf.nf_chavenf)
                                                    if (DataEmissao == movnf.nf_nrlote)
                                                        imprime = "S";
                                                    else
                                                    {
                                                        MessageBox.Show("Data de Emissão do XML difere da data de emissão do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        imprime = "N";
                                                    }
                                                else
                                                {
                                                    MessageBox.Show("Número da nota do XML difere do número da nota do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    imprime = "N";
                                                }
                                            else
                                            {
                                                MessageBox.Show("Código de Verificação do XML difere do Código de Verificação do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                imprime = "N";
                                            }
                                        }
                                        else if (objEmpresa.emp_mdnfse == "S")
                                        {
                                            if (CodigoVerificacao == movnf.nf_nrproto)
                                                imprime = "S";
                                            else
                                            {
                                                MessageBox.Show("Código de Verificação do XML difere do Código de Verificação do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                imprime = "N";
                                            }
                                        }
                                        else if (objEmpresa.emp_mdnfse == "B")
                                        {
                                            if (CodigoVerificacao == movnf.nf_codrec)
                                                if (DataEmissao == movnf.nf_nrlote)
                                                    imprime = "S";
                                                else
                                                {
                                                    MessageBox.Show("Data de Emissão do XML difere da data de emissão do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    imprime = "N";
                                                }
                                            else
                                            {
                                                MessageBox.Show("Código de Verificação do XML difere do Código de Verificação do registro", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                imprime = "N";
                                            }
                                        }
                                        else if (objEmpresa.emp_mdnfse == "IPM")
                                            if (cod_verificador_autenticidade == movnf.nf_nrproto)
                                                imprime = "S";
                                            else
                                            {
                                                MessageBox.Show("Código de autenticidade diferente do número do protocolo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                imprime = "N";
                                            }

                                        if (imprime == "S")
                                        {
                                            // The filter is built by text substitution rather than
                                            // parameters. The series is wrapped in quotes with
                                            // embedded single quotes doubled, and a null series
                                            // becomes empty. Note 150, participant 7 and series
                                            // "1" give "WHERE mov_nfisc=150 AND mov_fornec=7 AND
                                            // mov_serie='1'".
                                            string cond = "WHERE mov_nfisc=@nf_nota AND mov_fornec=@nf_clicod AND mov_serie='@nf_serie'";
                                            cond = cond.Replace("@nf_nota", movnf.nf_nota.ToString()).Replace("@nf_clicod", movnf.nf_clicod.ToString()).Replace("@nf_serie", (movnf.nf_serie ?? "").Replace("'", "''"));
                                            movnf.movest = new NG_Movest().buscaMovest(cond, con);
                                            if (movnf.movest != null)
                                            {
                                                movnf.particip = new NG_Particip().buscaParticip(movnf.nf_clicod.ToString(), con);
                                                if (movnf.particip != null)
                                                {
                                                    // Both paths through the loop body end in break.
                                                    // Only the first item gets its tax rule, looked up
                                                    // by its tax code and the company and participant
                                                    // states, and then its tax record.
                                                    foreach (CL_Movest movest in movnf.movest)
                                                    {
                                                        movest.stribest = new NG_Stribest().buscaStribest(movest.mov_tribut, objEmpresa.emp_est, movnf.particip.p_est, con);
                                                        if (movest.stribest == null) break;
                                                        movest.stribest.tribut = new NG_Tribut().buscaTribut(movest.mov_tribut, con);
                                                        break;
                                                    }
                                                    // The XML's additional information is put on the
                                                    // note before the report form receives it.
                                                    movnf.nf_obsadfisco = OutrasInformacoes;
                                                    Frm_ExibeRelatorio ff = new Frm_ExibeRelatorio(con);
                                                    ff.ShowDialog(movnf, objEmpresa);
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Não foi possível buscar os dados do participante", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Não foi possível buscar os serviços da nota", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("XML não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("NFS-e sem data de emissão informada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                MessageBox.Show("NFS-e sem número de protocolo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("NFS-e sem código de verificação", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex3)
            {
                NG_Funcoes.gravaErro(ex3.ToString(), con);
                MessageBox.Show("ERRO: " + ex3.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void gvNfe_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }



        /// <summary>
        /// Resolves the typed text into objParticip. It first tries a direct lookup, then the list
        /// search in mode "2". For one emissor code, an empty result is retried in mode "3". One
        /// match is taken, several open a selection dialog, and none clears the box. A null list is
        /// reported as an error.
        /// </summary>
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtParticip.Text.Trim() != "")
                {
                    objParticip = new NG_Particip().buscaParticip(txtParticip.Text, con);
                    if (objParticip != null)
                    {
                        txtParticip.Text = objParticip.p_codNome;
                    }
                    else
                    {
                        // A null list fails every Count test and ends in the final branch, which
                        // reports a listing error instead of "no participant".
                        List<CL_Particip> objPart = new NG_Particip().listar(txtParticip.Text, con, "2", 0, 0);
                        if (objPart != null && objPart.Count == 0)
                        {
                            if (objEmpresa.emp_emissor == "SAFRA")
                            {
                                objPart = new NG_Particip().listar(txtParticip.Text, con, "3", 0, 0);
                                if (objPart != null && objPart.Count == 0)
                                {
                                    objParticip = null;
                                    MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    txtParticip.Text = "";
                                }
                                else if (objPart != null && objPart.Count == 1)
                                {
                                    objParticip = new CL_Particip();
                                    objParticip = objPart.ElementAt(0);
                                    txtParticip.Text = objParticip.p_codNome;
                                }
                                else if (objPart != null && objPart.Count > 1)
                                {
                                    Frm_SelectPesqParticip ff = new Frm_SelectPesqParticip();
                                    objParticip = new CL_Particip();
                                    // The dialog's chosen participant is read after it closes. A
                                    // null choice clears both the box and objParticip.
                                    ff.ShowDialog(objPart, this.con);
                                    objParticip = ff.particip;
                                    if (objParticip != null)
                                        txtParticip.Text = objParticip.p_codNome;
                                    else
                                    {
                                        objParticip = null;
                                        txtParticip.Text = "";
                                    }
                                }
                                else
                                {
                                    objParticip = null;
                                    txtParticip.Text = "";
                                    MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                objParticip = null;
                                MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtParticip.Text = "";
                            }
                        }
                        else if (objPart != null && objPart.Count == 1)
                        {
                            objParticip = new CL_Particip();
                            objParticip = objPart.ElementAt(0);
                            txtParticip.Text = objParticip.p_codNome;
                        }
                        else if (objPart != null && objPart.Count > 1)
                        {
                            Frm_SelectPesqParticip ff = new Frm_SelectPesqParticip();
                            objParticip = new CL_Particip();
                            ff.ShowDialog(objPart, this.con);
                            objParticip = ff.particip;
                            if (objParticip != null)
                                txtParticip.Text = objParticip.p_codNome;
                            else
                            {
                                objParticip = null;
                                txtParticip.Text = "";
                            }
                        }
                        else
                        {
                            objParticip = null;
                            txtParticip.Text = "";
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                else
                {
                    // Clearing the box removes the participant filter from the next search.
                    objParticip = null;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// On focus the box shows the numeric code instead of the code-and-name text, so leaving
        /// without edits looks the same participant up again by code.
        /// </summary>
        private void txtParticip_Enter(object sender, EventArgs e)
        {
            if (objParticip != null)
                txtParticip.Text = objParticip.p_clicod.ToString();
            else
                txtParticip.Text = "";
        }


        /// <summary>
        /// Reads the filters and replaces the grid contents with the matching notes. Only the note
        /// number, participant, carrier text, order, observation and the two dates come from the
        /// form; the other search arguments are fixed.
        /// </summary>
        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            try
            {
                // Dots are removed first so a grouped value like "1.234" converts to 1234.
                // Non-numeric text throws and is reported by the catch.
                int nf = Convert.ToInt32(txtNf.Text.Replace(".", ""));
                int part = objParticip != null ? objParticip.p_clicod : 0;
                string nomeClTransp = this.txtTransp.Text.Trim();
                int pedido = Convert.ToInt32(txtPedido.Text.Replace(".",""));
                string obs = this.txtObs.Text.Trim();
                // Only a fully typed 10-character date is converted. Anything shorter becomes
                // 01/01/0001, the same as DateTime.MinValue.
                DateTime dtI = txtData.Text.Trim().Length == 10 ? Convert.ToDateTime(txtData.Text) : Convert.ToDateTime("01/01/0001");
                DateTime dtF = txtDataF.Text.Trim().Length == 10 ? Convert.ToDateTime(txtDataF.Text) : Convert.ToDateTime("01/01/0001");
                objListMovnf = new NG_Movnf().buscarListaNotas(nf, part, "", "RN", dtI, dtF, "T", pedido, "nf_data", 0, 0, "TODOS", "PED", "", "", 0, "", obs, nomeClTransp, 0, 0, con);
                // A null result means the search failed. An empty list is still bound and leaves
                // the grid empty.
                if (objListMovnf != null)
                {
                    gvNfe.DataSource = objListMovnf;
                    formataGrid();
                }
                else
                {
                    MessageBox.Show("Erro ao listar as notas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Colors each row after binding. It starts from black and turns green for one emissor code
        /// when the Tipo Lcto cell is "D". The next test can override that green with red or blue.
        /// </summary>
        private void formataGrid()
        {
            try
            {
                foreach (DataGridViewRow dt in gvNfe.Rows)
                {              

                    dt.DefaultCellStyle.ForeColor = Color.Black;
                    // Cells are read by column position. Index 4 is the Situação column
                    // (nf_sitdoc), index 5 the Protocolo column (nf_nrproto) and index 7 Tipo Lcto
                    // (nf_tplcto), whatever the local names say.
                    string mod = dt.Cells[4].Value == null ? "" : dt.Cells[4].Value.ToString();
                    string sitdoc = dt.Cells[5].Value == null ? "" : dt.Cells[5].Value.ToString();
                    string movtrib = dt.Cells[7].Value == null ? "" : dt.Cells[7].Value.ToString();


                    if (objEmpresa.emp_emissor == "EXCLUSIVE" && movtrib == "D")
                    {
                        dt.DefaultCellStyle.ForeColor = Color.Green;
                    }


                    // A Situação of "02" or "04" gives red. Otherwise an empty protocol cell gives
                    // blue. Red or blue overrides green.
                    if (mod == "02" || mod == "04")
                    {
                        dt.DefaultCellStyle.ForeColor = Color.Red;
                    }
                    else if (sitdoc == "")
                    {
                        dt.DefaultCellStyle.ForeColor = Color.Blue;
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Each grid column is bound to a CL_Movnf property through
        /// DataPropertyName, which works because the constructor turns off automatic column
        /// generation before any data is bound. The dates use a 00/00/0000 mask, and KeyPreview
        /// lets the form's KeyDown handler see keys first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ReimprimeNFe));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNf = new NumericBox.NumericBox();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.gvNfe = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtChave = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtProt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.MaskedTextBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.ckbImpAuto = new System.Windows.Forms.CheckBox();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPedido = new NumericBox.NumericBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtObs = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTransp = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvNfe)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Número NF-e:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Participante:";
            // 
            // txtNf
            // 
            this.txtNf.BackColor = System.Drawing.SystemColors.Window;
            this.txtNf.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtNf.Location = new System.Drawing.Point(89, 9);
            this.txtNf.Name = "txtNf";
            this.txtNf.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtNf.NoDigitsAfterDecimalSymbol = 0;
            this.txtNf.Size = new System.Drawing.Size(61, 20);
            this.txtNf.TabIndex = 0;
            this.txtNf.Text = "0";
            // 
            // txtParticip
            // 
            this.txtParticip.Location = new System.Drawing.Point(89, 29);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(511, 20);
            this.txtParticip.TabIndex = 2;
            this.txtParticip.Enter += new System.EventHandler(this.txtParticip_Enter);
            this.txtParticip.Leave += new System.EventHandler(this.txtParticip_Leave);
            // 
            // gvNfe
            // 
            this.gvNfe.AllowUserToAddRows = false;
            this.gvNfe.AllowUserToDeleteRows = false;
            this.gvNfe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvNfe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.gvNfe.Location = new System.Drawing.Point(12, 100);
            this.gvNfe.Name = "gvNfe";
            this.gvNfe.ReadOnly = true;
            this.gvNfe.RowHeadersWidth = 15;
            this.gvNfe.Size = new System.Drawing.Size(800, 291);
            this.gvNfe.TabIndex = 4;
            this.gvNfe.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvNfe_CellDoubleClick);
            this.gvNfe.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvNfe_CellFormatting);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "nf_data";
            this.Column1.HeaderText = "Data";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "nf_nota";
            this.Column2.HeaderText = "Nota Fiscal";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 90;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "nf_clnome";
            this.Column3.HeaderText = "Participante";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 310;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "nf_totnota";
            this.Column4.HeaderText = "Total NFe";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "nf_sitdoc";
            this.Column5.HeaderText = "Situação";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 60;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "nf_nrproto";
            this.Column6.HeaderText = "Protocolo";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "nf_pedido";
            this.Column7.HeaderText = "Pedido";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 70;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "nf_tplcto";
            this.Column8.HeaderText = "Tipo Lcto";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 80;
            // 
            // txtChave
            // 
            this.txtChave.Location = new System.Drawing.Point(89, 397);
            this.txtChave.Name = "txtChave";
            this.txtChave.ReadOnly = true;
            this.txtChave.Size = new System.Drawing.Size(394, 20);
            this.txtChave.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 400);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Chave NF-e:";
            // 
            // txtProt
            // 
            this.txtProt.Location = new System.Drawing.Point(594, 397);
            this.txtProt.Name = "txtProt";
            this.txtProt.ReadOnly = true;
            this.txtProt.Size = new System.Drawing.Size(149, 20);
            this.txtProt.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(536, 401);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Protocolo:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(171, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Data Inicial:";
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(237, 9);
            this.txtData.Mask = "00/00/0000";
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(72, 20);
            this.txtData.TabIndex = 1;
            this.txtData.ValidatingType = typeof(System.DateTime);
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(729, 7);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(75, 23);
            this.btnPesquisar.TabIndex = 10;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // ckbImpAuto
            // 
            this.ckbImpAuto.AutoSize = true;
            this.ckbImpAuto.Location = new System.Drawing.Point(674, 34);
            this.ckbImpAuto.Name = "ckbImpAuto";
            this.ckbImpAuto.Size = new System.Drawing.Size(130, 17);
            this.ckbImpAuto.TabIndex = 11;
            this.ckbImpAuto.Text = "Impressão Automática";
            this.ckbImpAuto.UseVisualStyleBackColor = true;
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(386, 9);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(72, 20);
            this.txtDataF.TabIndex = 12;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(325, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Data Final:";
            // 
            // txtPedido
            // 
            this.txtPedido.BackColor = System.Drawing.SystemColors.Window;
            this.txtPedido.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPedido.Location = new System.Drawing.Point(539, 9);
            this.txtPedido.Name = "txtPedido";
            this.txtPedido.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPedido.NoDigitsAfterDecimalSymbol = 0;
            this.txtPedido.Size = new System.Drawing.Size(61, 20);
            this.txtPedido.TabIndex = 14;
            this.txtPedido.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(493, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Pedido:";
            // 
            // txtObs
            // 
            this.txtObs.Location = new System.Drawing.Point(89, 49);
            this.txtObs.Name = "txtObs";
            this.txtObs.Size = new System.Drawing.Size(511, 20);
            this.txtObs.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Observação:";
            // 
            // txtTransp
            // 
            this.txtTransp.Location = new System.Drawing.Point(89, 69);
            this.txtTransp.Name = "txtTransp";
            this.txtTransp.Size = new System.Drawing.Size(511, 20);
            this.txtTransp.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Transportadora:";
            // 
            // Frm_ReimprimeNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 423);
            this.Controls.Add(this.txtTransp);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtObs);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtPedido);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ckbImpAuto);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtProt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtChave);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gvNfe);
            this.Controls.Add(this.txtParticip);
            this.Controls.Add(this.txtNf);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_ReimprimeNFe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Reimpressão de NF-e - Frm_ReimprimeNFe";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_ReimprimeNFe_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvNfe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
