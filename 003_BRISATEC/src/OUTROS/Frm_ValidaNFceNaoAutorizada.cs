/*
 * Lets a user resubmit an existing invoice record to the tax authority, void its number, or delete
 * it locally. The constructor copies the invoice onto display-only fields and loads the company
 * record that the validate and void handlers need for folder paths and settings. Validation
 * rebuilds payments and items, writes the XML under the company's teste folder, copies it to
 * avalidar and then to envio, and searches for a reply after each copy. Once the XML is written, a
 * failed validation, a declined preview, a timeout or an unrecognized reply deletes the invoice
 * and records a participant history entry. Every button handler logs exceptions through
 * NG_Funcoes.gravaErro and shows them in a message box.
 */
using CLASSE;
using BRISATEC.TELA_RELATORIO;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO;

namespace BRISATEC.OUTROS
{
    public partial class Frm_ValidaNFceNaoAutorizada : Form
    {
        /// <summary>
        /// The invoice being processed. Its fields fill the form, and btnValidar replaces its date,
        /// items and condition in place before building the XML.
        /// </summary>
        CL_Movnf objMovnf;
        /// <summary>
        /// Only u_email is read from this object. It records the user in each deletion history
        /// entry.
        /// </summary>
        CL_Dalbetor objDalbetor;
        /// <summary>
        /// Loaded once in the constructor. It supplies the NF-e folder root (emp_pstnfe), the
        /// emission type, the emitter code, the PDF folder and parameters such as p_tempoesp, which
        /// is passed to every reply search.
        /// </summary>
        CL_Empresa objEmpresa;
        /// <summary>
        /// Connection string passed to every business-layer call and to the error logger.
        /// </summary>
        String con;

        public Frm_ValidaNFceNaoAutorizada(CL_Movnf objMovnf, CL_Dalbetor objDalbetor, String con)
        {
            // If filling the fields or loading the company throws, the error is logged and shown,
            // and the form keeps whatever was filled before the exception.
            try
            {
                InitializeComponent();

                this.objMovnf = objMovnf;
                this.objDalbetor = objDalbetor;
                this.con = con;

                // These boxes are display only: the designer disables txtNota and txtTotNota and
                // makes txtSerie and txtParticip read-only. The handlers therefore read the
                // invoice object, except btnExcluirInutilizar, which reads the number back from
                // txtNota.
                txtData.Text = objMovnf.nf_data.ToShortDateString();
                txtNota.Text = objMovnf.nf_nota.ToString();
                txtSerie.Text = objMovnf.nf_serie.ToString();
                txtTotNota.Text = objMovnf.nf_totnota.ToString();
                txtParticip.Text = objMovnf.nf_clnome;

                // When the company lookup returns null, the user is told and Close is requested.
                // The constructor still completes normally.
                this.objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (this.objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so this handler sees keys before the child controls do.
        /// Its body is empty, so no key has an effect here.
        /// </summary>
        private void Frm_ValidaNFceNaoAutorizada_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. For example,
        /// D'Ouro becomes D''Ouro, and a null value becomes an empty string through
        /// Convert.ToString.
        /// </summary>
        private static String textoSql(Object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        private void btnValidar_Click(object sender, EventArgs e)
        {
            // The steps run in a fixed order: payments, items, condition, XML generation,
            // validation copy, optional preview, send copy, then printing. A failed lookup before
            // the XML exists shows a message and leaves the form open for another try.
            try
            {
                //BUSCA AS FORMAS DE PAGAMENTOS
                List<CL_PagamentoNota> lPgto = new NG_PagamentoNota().buscaPgto(objMovnf, con);
                // If buscaPgto returns null, everything stops. An empty list passes and yields no
                // payment entries and zero change.
                if (lPgto != null)
                {
                    List<CL_FormaPgto> lFpgto = new List<CL_FormaPgto>();
                    Double Troco = 0;
                    //executa as formas de pagamentos
                    foreach (CL_PagamentoNota Pgto in lPgto)
                    {
                        // Each stored payment is rebuilt in the shape the XML writer takes: value,
                        // authority payment code, card brand code and authorization code, with
                        // f_cforma left empty.
                        CL_FormaPgto objForma = new CL_FormaPgto();
                        objForma.f_vlrtot = Pgto.p_valor;
                        objForma.f_codsefaz = Pgto.formaPgto.f_codsefaz;
                        objForma.f_cforma = "";
                        objForma.f_cnpjpgto = Pgto.p_cnpjpgto;

                        objForma.bandeira = new CL_Bandeira();
                        objForma.bandeira.b_codsef = Pgto.p_tband;
                        objForma.f_caut = Pgto.p_caut;

                        // Change is summed over all payments and rounded to cents at each step;
                        // for example, 1.25 and 0.50 give 1.75. Math.Round uses banker's rounding
                        // at exact midpoints.
                        Troco = Math.Round(Troco + Pgto.p_vlrtroco, 2);

                        lFpgto.Add(objForma);
                    }

                    // att collects one UPDATE per item. It runs only after the authority
                    // authorizes the invoice, so a rejected or abandoned attempt leaves the stored
                    // item rows untouched by this method.
                    String att = "";

                    //Busca os itens da nota
                    String sql = "WHERE mov_nfid=" + objMovnf.nf_id;
                    // Items are loaded by the invoice id into objMovnf.movest, replacing any list
                    // already attached.
                    objMovnf.movest = new NG_Movest().buscaMovest(sql, con);
                    if (objMovnf.movest != null)
                    {
                        // The invoice date becomes the current time before any XML is built. The
                        // item UPDATEs, the authorized-file folder name and the duplicate lookup
                        // below all use this new date.
                        objMovnf.nf_data = DateTime.Now;

                        //executa cada item
                        foreach (CL_Movest mov in objMovnf.movest)
                        {
                            mov.mov_data = objMovnf.nf_data;

                            // Each item's product is reloaded so its fiscal code is current. One
                            // missing product aborts the whole validation before any file is
                            // written, and the UPDATE text gathered so far is discarded.
                            mov.est = new NG_Est().buscaProd(mov.est_cod, con);
                            if (mov.est != null)
                            {
                                mov.mov_cfisc = mov.est.est_cfisc;

                                // For item 42 whose product has fiscal code X, this appends:
                                // UPDATE movest SET mov_data='<today as yyyy-MM-dd>',
                                // mov_cfisc='X' WHERE mov_lcto=42;
                                att += "UPDATE movest SET mov_data='" + objMovnf.nf_data.ToString("yyyy-MM-dd") +
                                       "', mov_cfisc='" + textoSql(mov.mov_cfisc) + "' WHERE mov_lcto=" + mov.mov_lcto + ";";
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar os dados do item: " + mov.est_cod, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }

                        //BUSCA A CONDIÇÃO
                        objMovnf.condic = new NG_Condic().buscaCondic(objMovnf.nf_condic, con);
                        // A null condition shows a message and leaves the form open. No file has
                        // been written at this point.
                        if (objMovnf.condic != null)
                        {
                            pgbValidando.Visible = true;
                            txtValidando.Visible = true;
                            txtValidando.Visible = true;
                            txtValidar.Text = "Gerando XML da Nota";
                            // The bar advances by 10 per stage and reaches at most 40 on the full
                            // path, inside its default range of 0 to 100.
                            pgbValidando.Value += 10;

                            String path = objEmpresa.emp_pstnfe;
                            // XmlTextWriter with a null encoding writes UTF-8. The file name is
                            // the access key plus "-nfe.xml"; for example, key K under root C:\nfe
                            // gives C:\nfe\teste\K-nfe.xml. Every later copy and preview reuses
                            // this name.
                            XmlTextWriter Gerar = new XmlTextWriter(path + "\\teste\\" + objMovnf.nf_chavenf + "-nfe.xml", null);
                            Gerar.WriteStartDocument();
                            // Opens the NFe root and the infNFe element, with version 4.00 and Id
                            // "NFe" plus the key. Both stay open while the helpers below write
                            // their content, and the two WriteEndElement calls close them.
                            Gerar.WriteStartElement("NFe");
                            Gerar.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                            Gerar.WriteStartElement("infNFe");
                            Gerar.WriteAttributeString("versao", "4.00");
                            Gerar.WriteAttributeString("Id", "NFe" + objMovnf.nf_chavenf);

                            // The consumer flag is "N" only when the participant's p_consumid is
                            // "R". Any other value, including empty, gives "S".
                            String Ind_Consumid = "N";
                            if (objMovnf.particip.p_consumid != "R")
                            {
                                Ind_Consumid = "S";
                            }

                            String Cod1462 = "";
                            String Cod673 = "";
                            String ErroInterno = "";

                            // Passed unchanged as the destination argument to both reply searches
                            // in this handler.
                            String idDest = "VALIDA_POSTERIOR";

                            //gera a parte do cabeçalho da NFe
                            Gerar = NG_Movnf.cabecnfe310(objEmpresa, objMovnf, objMovnf.particip, Gerar, objMovnf.condic, Ind_Consumid, con);
                            // The header helper returns the writer to continue with, or null. On
                            // null the handler returns at once without deleting the invoice.
                            if (Gerar != null)
                            {
                                //verifica se é nota eletrônica
                                if (objMovnf.condic.c_modxml == "N" || objMovnf.condic.c_modxml == "DE" || objMovnf.condic.c_modxml == "")
                                {
                                    // A c_modxml of "N", "DE" or empty selects the regular body.
                                    // It is the only branch that receives payments, change,
                                    // duplicates and the consumer flag.
                                    Gerar = NG_Movnf.notaeletronica310(objMovnf, objMovnf.movest, objMovnf.particip, this.objEmpresa, objMovnf.condic, objMovnf.duprec, lFpgto, Gerar, Cod1462, Ind_Consumid, Cod673, con, Troco);
                                }
                                //transferencia ICMS
                                else if (objMovnf.condic.c_modxml == "TI")
                                {
                                    // "TI" and "DS" write their bodies from the items, the invoice
                                    // and the company only.
                                    Gerar = NG_Movnf.nfetransficms310(con, Gerar, objMovnf.movest, objMovnf, objEmpresa);
                                }
                                //devolução de substituição tributaria
                                else if (objMovnf.condic.c_modxml == "DS")
                                {
                                    Gerar = NG_Movnf.nfedevsubstit310(con, Gerar, objMovnf.movest, objMovnf, objEmpresa);
                                }
                                //nota complementar de imposto
                                else if (objMovnf.condic.c_modxml == "NC")
                                {
                                    Gerar = NG_Movnf.nfe_complementar();
                                }
                                else
                                {
                                    // Any other model code shows a message, requests Close and
                                    // nulls the writer, so the null check below takes its early
                                    // return.
                                    MessageBox.Show("Erro na condição. Modelo do XML Não informado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    Gerar = null;
                                    ErroInterno = "ERRO";
                                    this.Close();
                                }

                                //fecha o XML
                                if (Gerar != null)
                                {
                                    // The two end-element calls close infNFe and then NFe. Close
                                    // flushes the file so the copies below see the complete XML.
                                    Gerar.WriteEndElement();
                                    Gerar.WriteEndElement();
                                    Gerar.Close();
                                }
                                else
                                {
                                    ErroInterno = "ERRO";
                                    this.Close();
                                    return;
                                }
                            }
                            else
                            {
                                ErroInterno = "ERRO";
                                this.Close();
                                return;
                            }


                            //envia para a SEFAZ
                            String Retorno_SEFAZ = "N";
                            String Erro_Uninfe = "";

                            // The XML is copied into avalidar, overwriting any earlier copy.
                            // buscaRetornoAValidar then looks for the reply for this key in mode
                            // "E", given the company's p_tempoesp. Its result is compared against
                            // fixed strings.
                            txtValidar.Text = "Validando XML";
                            pgbValidando.Value += 10;

                            //copia o arquivo para a pasta AVALIDAR
                            File.Copy(path + "\\teste\\" + objMovnf.nf_chavenf + "-nfe.xml", path + "\\avalidar\\" + objMovnf.nf_chavenf + "-nfe.xml", true);

                            //busca o retorno da nota na pasta AVALIDAR
                            String resp = NG_Movnf.buscaRetornoAValidar(objMovnf.nf_chavenf, path, 0, "avalidar", "E", objMovnf.nf_nota, idDest,
                                objEmpresa.emp_tpemis, objMovnf, objMovnf.movest, objEmpresa.parametros.p_tempoesp, null, "S", "N", con);

                            // Only the exact string "OK" counts as a successful validation. Any
                            // other reply goes to the final branch, which shows the reply and
                            // deletes the invoice.
                            if (resp == "OK")
                            {
                                String emitir = "S";
                                // For model 55 with emp_visnfe "S", a preview of the generated XML
                                // opens and the user must confirm. Answering No sets emitir to
                                // "N", which leads to deletion further down.
                                if (objMovnf.nf_moddoc == "55" && objEmpresa.emp_visnfe == "S")
                                {
                                    String Ano = DateTime.Now.Year.ToString("0000");
                                    String Mes = DateTime.Now.Month.ToString("00");
                                    String arquivo = path + "\\teste\\" + objMovnf.nf_chavenf + "-nfe.xml";

                                    //busca o arquivo no UNIDANFE
                                    Process proc = new Process();
                                    ProcessStartInfo arquivo_PDF = new ProcessStartInfo("C:\\\\Unimake\\\\UniNFe\\\\unidanfe.exe");
                                    // The preview receives the file path in quotes after "a=".
                                    // Process.Start does not wait for the program, so the
                                    // confirmation box can appear before the preview does.
                                    arquivo_PDF.Arguments = "a=\"" + arquivo + "\" iex=123";
                                    Process.Start(arquivo_PDF);


                                    DialogResult Conf = MessageBox.Show("Confirma Emissão?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (Conf == DialogResult.No)
                                    {
                                        emitir = "N";
                                    }
                                }

                                if (emitir == "S")
                                {
                                    // Sending is the same copy into envio, followed by a second
                                    // reply search with the same arguments. The replies checked
                                    // below are "OK", "Nota Fiscal Denegada", "Tempo avalidar",
                                    // "Tempo envio" and anything else.
                                    txtValidar.Text = "Enviando XML ao SEFAZ";
                                    pgbValidando.Value += 10;

                                    //copia o arquivo para a pasta ENVIAR
                                    File.Copy(path + "\\teste\\" + objMovnf.nf_chavenf + "-nfe.xml", path + "\\envio\\" + objMovnf.nf_chavenf + "-nfe.xml", true);

                                    txtValidar.Text = "Aguardando o retorno do XML do SEFAZ";
                                    pgbValidando.Value += 10;

                                    resp = NG_Movnf.buscaRetornoAValidar(objMovnf.nf_chavenf, path, 0, "envio", "E", objMovnf.nf_nota, idDest,
                                        objEmpresa.emp_tpemis, objMovnf, objMovnf.movest, objEmpresa.parametros.p_tempoesp, null, "S", "N", con);
                                    if (resp == "OK")
                                    {
                                        //atualiza a tabela de movest com a data e o codigo fiscal
                                        resp = NG_Funcoes.att(att, con);
                                        if (resp != "OK")
                                        {
                                            MessageBox.Show("Não foi possível atualizar os itens da nota fiscal", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }

                                        // Year and month come from the nf_data set before
                                        // generation; for example, month 3 gives "03". The file
                                        // looked for is <key>-procnfe.xml inside
                                        // enviadas\autorizados\<year><month>.
                                        String Ano = Convert.ToDateTime(objMovnf.nf_data).Year.ToString("0000");
                                        String Mes = Convert.ToDateTime(objMovnf.nf_data).Month.ToString("00");
                                        String arquivo = path + "\\enviadas\\autorizados\\" + Ano + Mes + "\\" + objMovnf.nf_chavenf + "-procnfe.xml";

                                        //busca o arquivo no UNIDANFE
                                        ProcessStartInfo arquivo_PDF = new ProcessStartInfo("C:\\\\Unimake\\\\UniNFe\\\\unidanfe.exe");
                                        // This start info opens the authorized XML and is reused
                                        // by every branch below. The boleto branch appends
                                        // attachment arguments to it before starting it.
                                        arquivo_PDF.Arguments = arquivo;

                                        // For model 65 and two specific emitter codes, the user
                                        // may print exchange labels. The label form's qtde sets
                                        // how many, and a value of zero or less prints nothing.
                                        if (objMovnf.nf_moddoc == "65")
                                        {
                                            if (objEmpresa.emp_emissor == "DRANONOR" || objEmpresa.emp_emissor == "ZENVAZA")
                                            {
                                                DialogResult result = MessageBox.Show("Deseja imprimir etiqueta para troca?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                if (result == DialogResult.Yes)
                                                {
                                                    Frm_EtiquetaTroca frm = new Frm_EtiquetaTroca();
                                                    frm.ShowDialog();

                                                    Int32 Qtde = frm.qtde;

                                                    if (Qtde > 0)
                                                    {
                                                        Frm_ExibeRelatorio frmv = new Frm_ExibeRelatorio(con);
                                                        frmv.ShowDialog(objMovnf, objEmpresa, Qtde);
                                                    }
                                                }
                                            }
                                        }

                                        // One of four branches runs: boletos enabled on the
                                        // condition with duplicates present, duplicates present
                                        // otherwise, the "ARMAZEM" emitter, or just opening the
                                        // XML.
                                        if (objMovnf.condic.c_boleto == "S" && objMovnf.duprec != null && objMovnf.duprec.Count > 0)
                                        {
                                            DialogResult result = MessageBox.Show("Deseja gerar os boletos?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (result == DialogResult.Yes)
                                            {
                                                // Boleto generation is modal, so it finishes before
                                                // the attachment paths below are built.
                                                Frm_GeraBoleto frmBoleto = new Frm_GeraBoleto(con, objMovnf.duprec, objEmpresa, null);
                                                frmBoleto.ShowDialog();

                                                //anexar os boletos PDFs ao email
                                                if (objMovnf.duprec.Count <= 9)
                                                {
                                                    //busca os dados do titulo
                                                    String srcpv = " WHERE dup_cod=" + objMovnf.nf_dupl +
                                                                   " AND dup_nota=" + objMovnf.nf_nota +
                                                                   " AND dup_codcli=" + objMovnf.nf_clicod +
                                                                   " AND dup_emis='" + objMovnf.nf_data.ToString("yyyy-MM-dd") + "'";
                                                    // Duplicates are reloaded by duplicate code, invoice
                                                    // number, client and the new emission date. The
                                                    // nine-entry check above was made on
                                                    // objMovnf.duprec, while this reloaded list is the
                                                    // one whose PDFs are attached.
                                                    List<CL_Duprec> lDuprec = new NG_Duprec().buscaDuprec(srcpv, con);
                                                    if (lDuprec != null)
                                                    {
                                                        // cont numbers the attachments a1, a2 and so on. It
                                                        // advances only when a bank is found, so skipped
                                                        // duplicates leave no gaps in the numbering.
                                                        Int32 cont = 1;
                                                        foreach (CL_Duprec dup in lDuprec)
                                                        {
                                                            // Duplicates with a bank number of zero or less are
                                                            // skipped without a message.
                                                            if (dup.dup_bco > 0)
                                                            {
                                                                CL_Bancos objBanco = new NG_Bancos().buscaBanco(dup.dup_bco, "CODIGO", "S", con);
                                                                if (objBanco != null)
                                                                {
                                                                    //define o caminho do boleto PDF
                                                                    arquivo = objEmpresa.emp_pasta;
                                                                    // Five bank numbers each map to their own subfolder
                                                                    // under emp_pasta, created when missing. Any other
                                                                    // number adds no subfolder, so the month folder sits
                                                                    // directly under emp_pasta.
                                                                    if (objBanco.bco_numero == 748)
                                                                    {
                                                                        if (!File.Exists(arquivo + "Dorlanex\\Boletos\\Sicredi"))
                                                                        {
                                                                            Directory.CreateDirectory(arquivo + "Dorlanex\\Boletos\\Sicredi");
                                                                        }
                                                                        arquivo += "Dorlanex\\Boletos\\Sicredi";
                                                                    }
                                                                    else if (objBanco.bco_numero == 237)
                                                                    {
                                                                        if (!File.Exists(arquivo + "Dorlanex\\Boletos\\Bradesco"))
                                                                        {
                                                                            Directory.CreateDirectory(arquivo + "Dorlanex\\Boletos\\Bradesco");
                                                                        }
                                                                        arquivo += "Dorlanex\\Boletos\\Bradesco";
                                                                    }
                                                                    else if (objBanco.bco_numero == 41)
                                                                    {
                                                                        if (!File.Exists(arquivo + "Dorlanex\\Boletos\\Banrisul"))
                                                                        {
                                                                            Directory.CreateDirectory(arquivo + "Dorlanex\\Boletos\\Banrisul");
                                                                        }
                                                                        arquivo += "Dorlanex\\Boletos\\Banrisul";
                                                                    }
                                                                    else if (objBanco.bco_numero == 136)
                                                                    {
                                                                        if (!File.Exists(arquivo + "Dorlanex\\Boletos\\Unicred"))
                                                                        {
                                                                            Directory.CreateDirectory(arquivo + "Dorlanex\\Boletos\\Unicred");
                                                                        }
                                                                        arquivo += "Dorlanex\\Boletos\\Unicred";
                                                                    }
                                                                    else if (objBanco.bco_numero == 1)
                                                                    {
                                                                        if (!File.Exists(arquivo + "Dorlanex\\Boletos\\BB"))
                                                                        {
                                                                            Directory.CreateDirectory(arquivo + "Dorlanex\\Boletos\\BB");
                                                                        }
                                                                        arquivo += "Dorlanex\\Boletos\\BB";
                                                                    }

                                                                    // For example, duplicate 120, installment 2, emitted
                                                                    // in month 5, for participant "NOME TESTE" gives
                                                                    // ...\<year>05\dup_120_parc_2_NOME_TESTE.pdf.
                                                                    arquivo += "\\" + dup.dup_emis.Year.ToString("0000") + dup.dup_emis.Month.ToString("00") +
                                                                               "\\dup_" + dup.dup_cod.ToString() + "_parc_" + dup.dup_parc.ToString() +
                                                                               "_" + objMovnf.particip.p_nome.Replace(" ", "_") + ".pdf";

                                                                    // Appends " aN=<path>". With two boletos the
                                                                    // arguments read "<procnfe path> a1=<pdf1>
                                                                    // a2=<pdf2>".
                                                                    arquivo_PDF.Arguments += " a" + cont + "=" + arquivo;
                                                                    cont += 1;
                                                                }
                                                                else
                                                                {
                                                                    MessageBox.Show("Não foi possível buscar os dados do banco emissor do boleto", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Não foi possível identificar o caminho atualizado do boleto PDF", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    }
                                                }
                                                else
                                                {
                                                    // With more than nine duplicates no attachments are
                                                    // added, but the XML is still opened below.
                                                    MessageBox.Show("Boletos não serão anexados ao email. Máximo é de 9 boletos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }

                                                //busca o XML no UNIDANFE
                                                Process.Start(arquivo_PDF);
                                            }
                                            else
                                            {
                                                //busca o XML no UNIDANFE
                                                Process.Start(arquivo_PDF);

                                                // When boletos are declined, the XML opens and then
                                                // either the booklet report or, if that parameter is
                                                // off, the model 65 second copy prints. The else-if
                                                // lets only one of the two print here.
                                                if (objEmpresa.parametros.p_impcarne == "S")
                                                {
                                                    // imprime o carne
                                                    Frm_ExibeRelatorio frmC = new Frm_ExibeRelatorio(con);
                                                    frmC.ShowDialog(objMovnf.duprec, objEmpresa, objMovnf.particip, null, "", null, 0, null, objMovnf);
                                                }
                                                else if (objEmpresa.parametros.p_segvianfce == "S" && objMovnf.nf_moddoc == "65")
                                                {
                                                    Frm_ExibeRelatorio frmC = new Frm_ExibeRelatorio(con);
                                                    frmC.ShowDialog(objMovnf.duprec, objEmpresa, objMovnf.particip, null, "SEGVIA", objMovnf.movest, 0, lFpgto, objMovnf);
                                                }
                                            }
                                        }
                                        else if (objMovnf.duprec != null && objMovnf.duprec.Count > 0)
                                        {
                                            //busca o XML no UNIDANFE
                                            Process.Start(arquivo_PDF);

                                            // Here the booklet and the model 65 second copy are
                                            // checked independently, so both can print.
                                            if (objEmpresa.parametros.p_impcarne == "S")
                                            {
                                                // imprime o carne
                                                Frm_ExibeRelatorio frmC = new Frm_ExibeRelatorio(con);
                                                frmC.ShowDialog(objMovnf.duprec, objEmpresa, objMovnf.particip, null, "", null, 0, null, objMovnf);
                                            }

                                            if (objEmpresa.parametros.p_segvianfce == "S" && objMovnf.nf_moddoc == "65")
                                            {
                                                Frm_ExibeRelatorio frmC = new Frm_ExibeRelatorio(con);
                                                frmC.ShowDialog(objMovnf.duprec, objEmpresa, objMovnf.particip, null, "SEGVIA", objMovnf.movest, 0, lFpgto, objMovnf);
                                            }
                                        }
                                        else if (objEmpresa.emp_emissor == "ARMAZEM")
                                        {
                                            // The second-copy report takes the duplicate list, so
                                            // a null list is replaced by an empty one first. In
                                            // this branch the report prints before the XML opens.
                                            if (objMovnf.duprec == null)
                                            {
                                                objMovnf.duprec = new List<CL_Duprec>();
                                            }

                                            if (objEmpresa.parametros.p_segvianfce == "S" && objMovnf.nf_moddoc == "65")
                                            {
                                                Frm_ExibeRelatorio frmC = new Frm_ExibeRelatorio(con);
                                                frmC.ShowDialog(objMovnf.duprec, objEmpresa, objMovnf.particip, null, "SEGVIA", objMovnf.movest, 0, lFpgto, objMovnf);
                                            }

                                            //busca o XML no UNIDANFE
                                            Process.Start(arquivo_PDF);
                                        }
                                        else
                                        {
                                            //busca o XML no UNIDANFE
                                            Process.Start(arquivo_PDF);
                                        }
                                        // Reaching here means the invoice was authorized. The form
                                        // closes after all prints and dialogs finish.
                                        ErroInterno = "OK";
                                        this.Close();
                                    }
                                    else if (resp == "Nota Fiscal Denegada")
                                    {
                                        // A denied invoice is kept: nothing is deleted, and the
                                        // form closes.
                                        MessageBox.Show("Nota Fiscal Denegada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        ErroInterno = "OK";
                                        this.Close();
                                    }
                                    else if (resp == "Tempo avalidar")
                                    {
                                        // A validation timeout deletes the invoice like the other
                                        // failures. It records a participant history entry whose
                                        // description is the reply, then calls excluiNF with
                                        // Retorno_SEFAZ "N" and an empty error text.
                                        MessageBox.Show("XML NÃO validado. Tempo de espera do retorno do XML AVALIDAR esgotado", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                        //exclui a nota gerada
                                        CL_PartHistorico objHist = new CL_PartHistorico();
                                        objHist.h_particip = objMovnf.nf_clicod;
                                        objHist.h_data = DateTime.Now;
                                        // A reply longer than 100 characters keeps its first 99
                                        // characters. A reply of 100 or fewer is stored whole.
                                        objHist.h_descri = resp.Length > 100 ? resp.Substring(0, 99) : resp;
                                        objHist.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                        objHist.h_cnpj = objMovnf.particip.p_cgc;
                                        objHist.h_iest = objMovnf.particip.p_iest;
                                        objHist.h_dalbetor = this.objDalbetor.u_email;

                                        // If deletion fails, only a message is shown, and the form
                                        // still closes.
                                        resp = NG_Movnf.excluiNF(objMovnf, objHist, Retorno_SEFAZ, Erro_Uninfe, con);
                                        if (resp != "OK")
                                        {
                                            MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }

                                        ErroInterno = "ERRO";
                                        this.Close();
                                    }
                                    else if (resp == "Tempo envio")
                                    {
                                        //exclui a nota gerada
                                        CL_PartHistorico objHist = new CL_PartHistorico();
                                        // A send timeout deletes without any message of its own. A
                                        // message appears only if the deletion fails.
                                        objHist.h_particip = objMovnf.nf_clicod;
                                        objHist.h_data = DateTime.Now;
                                        objHist.h_descri = resp.Length > 100 ? resp.Substring(0, 99) : resp;
                                        objHist.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                        objHist.h_cnpj = objMovnf.particip.p_cgc;
                                        objHist.h_iest = objMovnf.particip.p_iest;
                                        objHist.h_dalbetor = this.objDalbetor.u_email;

                                        resp = NG_Movnf.excluiNF(objMovnf, objHist, Retorno_SEFAZ, Erro_Uninfe, con);
                                        if (resp != "OK")
                                        {
                                            MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }

                                        ErroInterno = "ERRO";
                                        this.Close();
                                    }
                                    else
                                    {
                                        // Any other send reply shows this text and deletes the
                                        // invoice in the same way.
                                        MessageBox.Show("XML NÃO validado. Tempo de espera do retorno do XML AVALIDAR esgotado", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        //exclui a nota gerada
                                        CL_PartHistorico objHist = new CL_PartHistorico();
                                        objHist.h_particip = objMovnf.nf_clicod;
                                        objHist.h_data = DateTime.Now;
                                        objHist.h_descri = resp.Length > 100 ? resp.Substring(0, 99) : resp;
                                        objHist.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                        objHist.h_cnpj = objMovnf.particip.p_cgc;
                                        objHist.h_iest = objMovnf.particip.p_iest;
                                        objHist.h_dalbetor = this.objDalbetor.u_email;
                                        resp = NG_Movnf.excluiNF(objMovnf, objHist, Retorno_SEFAZ, Erro_Uninfe, con);
                                        if (resp != "OK")
                                        {
                                            MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }

                                        ErroInterno = "ERRO";
                                        this.Close();
                                    }
                                }
                                else
                                {
                                    //exclui a nota gerada
                                    CL_PartHistorico objHist = new CL_PartHistorico();
                                    // Reached when the user declined the preview. resp still holds
                                    // "OK" from validation, so "OK" is stored as the history
                                    // description.
                                    objHist.h_particip = objMovnf.nf_clicod;
                                    objHist.h_data = DateTime.Now;
                                    objHist.h_descri = resp.Length > 100 ? resp.Substring(0, 99) : resp;
                                    objHist.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                    objHist.h_cnpj = objMovnf.particip.p_cgc;
                                    objHist.h_iest = objMovnf.particip.p_iest;
                                    objHist.h_dalbetor = this.objDalbetor.u_email;
                                    resp = NG_Movnf.excluiNF(objMovnf, objHist, Retorno_SEFAZ, Erro_Uninfe, con);
                                    if (resp != "OK")
                                    {
                                        MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    ErroInterno = "ERRO";
                                    this.Close();
                                }
                            }
                            else
                            {
                                // The validation reply is shown in full here before it is stored,
                                // possibly truncated, in the history entry.
                                MessageBox.Show("XML NÃO validado. Corrigir o erros a seguir e tentar novamente. " + resp, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                //exclui a nota gerada
                                CL_PartHistorico objHist = new CL_PartHistorico();
                                objHist.h_particip = objMovnf.nf_clicod;
                                objHist.h_data = DateTime.Now;
                                objHist.h_descri = resp.Length > 100 ? resp.Substring(0, 99) : resp;
                                objHist.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                objHist.h_cnpj = objMovnf.particip.p_cgc;
                                objHist.h_iest = objMovnf.particip.p_iest;
                                objHist.h_dalbetor = this.objDalbetor.u_email;
                                // Same deletion call as the other failures, with Retorno_SEFAZ "N"
                                // and an empty error text.
                                resp = NG_Movnf.excluiNF(objMovnf, objHist, Retorno_SEFAZ, Erro_Uninfe, con);
                                if (resp != "OK")
                                {
                                    MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                ErroInterno = "ERRO";
                                this.Close();
                            }
                        }
                        else
                        {
                            // Failures before XML generation only show a message and leave the
                            // form open for another attempt.
                            MessageBox.Show("Não foi possível buscar os dados da condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os itens da nota", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar as formas de pagamento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
            catch (Exception ex)
            {
                // An exception at any step, including file copies and process starts, is logged
                // and shown. The form stays open, and any files already written or copied remain
                // in their folders.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Voids the invoice number with the authority, under the invoice's own model (55 or 65).
        /// It does nothing for emission types outside the four listed.
        /// </summary>
        private void btnExcluirInutilizar_Click(object sender, EventArgs e)
        {
            // Unlike btnValidar, this handler deletes nothing locally. On any failure the form
            // stays open with a message, or silently when no protocol is returned.
            try
            {
                // The number is read back from the display box with dots removed; for example,
                // "1.234" becomes 1234. Non-numeric text throws and lands in the catch.
                Int32 numero = Convert.ToInt32(txtNota.Text.Replace(".", ""));
                String protocolo = "", modelo, serie;
                modelo = objMovnf.nf_moddoc;
                serie = objMovnf.nf_serie;

                if (this.objEmpresa.emp_tpemis == "C" || this.objEmpresa.emp_tpemis == "E" || this.objEmpresa.emp_tpemis == "4.00-N" || this.objEmpresa.emp_tpemis == "4.00NC")
                {
                    // If no process with that name is running, the program at the fixed path is
                    // started. The UI thread then sleeps two seconds, freezing the form, before
                    // the request is built.
                    Process[] proc = Process.GetProcessesByName("UniNFe");
                    if (proc.Length == 0)
                    {
                        Process Uninfe = new Process();
                        ProcessStartInfo Executa_Uninfe = new ProcessStartInfo("C:\\\\Unimake\\\\UniNFe\\\\uninfe.exe");
                        Process.Start(Executa_Uninfe);
                        Thread.Sleep(2000);
                    }

                    // inutilizaNF returns the name used for the request files, or an empty string.
                    // With an empty string nothing further happens and no message is shown.
                    protocolo = NG_Movnf.inutilizaNF(objEmpresa, modelo, serie, numero, objMovnf.nf_chavenf, con);
                    if (protocolo != "")
                    {
                        // The request file <protocolo>-ped-inu.xml goes from teste to avalidar,
                        // followed by a reply search in mode "I" with no invoice or items passed.
                        File.Copy(objEmpresa.emp_pstnfe + "\\teste\\" + protocolo + "-ped-inu.xml", objEmpresa.emp_pstnfe + "\\avalidar\\" + protocolo + "-ped-inu.xml", true);

                        String resp = NG_Movnf.buscaRetornoAValidar(protocolo, objEmpresa.emp_pstnfe, 0, "avalidar", "I", numero, "", objEmpresa.emp_tpemis, null, null, objEmpresa.parametros.p_tempoesp, null, "S", "S", con);

                        if (resp != "OK")
                        {
                            MessageBox.Show("XML não assinado e validado. ERRO: " + resp, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            // After a good validation the invoice date becomes now and the request
                            // is copied to envio. Only this second search receives objMovnf.
                            objMovnf.nf_data = DateTime.Now;

                            File.Copy(objEmpresa.emp_pstnfe + "\\teste\\" + protocolo + "-ped-inu.xml", objEmpresa.emp_pstnfe + "\\envio\\" + protocolo + "-ped-inu.xml", true);

                            resp = NG_Movnf.buscaRetornoAValidar(protocolo, objEmpresa.emp_pstnfe, 0, "envio", "I", numero, "", objEmpresa.emp_tpemis, objMovnf, null, objEmpresa.parametros.p_tempoesp, null, "S", "S", con);

                            if (resp != "OK")
                            {
                                // A failed send shows the reply and leaves the form open for
                                // another attempt.
                                MessageBox.Show("XML validado. ERRO: " + resp, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                // The result folder uses the current date rather than nf_data; for
                                // example, month 11 gives "11". The <protocolo>-procInutNFe.xml
                                // there is opened, and then the form closes.
                                String Ano = DateTime.Now.Year.ToString("0000");
                                String Mes = DateTime.Now.Month.ToString("00");
                                String arquivo = objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + Ano + Mes + "\\" + protocolo + "-procInutNFe.xml";

                                //busca o arquivo no UNIDANFE
                                Process proc2 = new Process();
                                ProcessStartInfo arquivo_PDF = new ProcessStartInfo("C:\\\\Unimake\\\\UniNFe\\\\unidanfe.exe");
                                arquivo_PDF.Arguments = arquivo;
                                Process.Start(arquivo_PDF);

                                this.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion needs confirmation. Answering No leaves everything unchanged and the
                // form open.
                DialogResult Confirma = MessageBox.Show("Confirma Exclusão?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Confirma == DialogResult.Yes)
                {
                    //Cria histórico do participante
                    CL_PartHistorico objHist = new CL_PartHistorico();
                    objHist.h_particip = objMovnf.nf_clicod;
                    objHist.h_data = DateTime.Now;
                    // A fixed description is stored here instead of an authority reply.
                    objHist.h_descri = "Nota sem protocolo";
                    objHist.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                    objHist.h_cnpj = objMovnf.particip.p_cgc;
                    objHist.h_iest = objMovnf.particip.p_iest;
                    objHist.h_dalbetor = this.objDalbetor.u_email;

                    // Passes Retorno_SEFAZ "S", unlike the "N" used by the automatic deletions in
                    // btnValidar. On failure the reply is shown and the form stays open.
                    String resp = NG_Movnf.excluiNF(objMovnf, objHist, "S", "", con);
                    if (resp == "OK")
                    {
                        MessageBox.Show("Nota excluída!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível excluir a nota. ERRO: " + resp, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other handlers, the exception is logged with the connection string and
                // shown in full.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
