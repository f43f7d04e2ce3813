/*
 * Finds or registers the participant named in an imported electronic invoice and leaves the loaded
 * or newly built record in the form field objFornec. It returns "S" on success and "N" on failure.
 * It relies on state the form already holds: tipo, objEmpresa, txtEmissaoProp, the connection con
 * and objDalbetor. When tipo is 1, the recipient is checked against the company and a missing
 * party is registered as a supplier, sometimes with a linked accounting account. Any other tipo
 * looks up or registers a customer. Every party is found by its CPF or CNPJ after that number is
 * formatted with the usual punctuation. Exceptions are logged through NG_Funcoes.gravaErro and
 * shown to the user.
 */
using System;
using System.Windows.Forms;
using SerializarXml.ModelSerialization;
using CLASSE;
using NEGOCIO;
using ExcelDataReader;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFe : Form
    {
        /// <summary>
        /// Returns "S" when objFornec holds a usable participant and "N" otherwise. Several message
        /// boxes and Yes/No prompts can appear while it runs, so it must run on the UI thread.
        /// objNfe must hold NotaFiscalEletronica.InformacoesNFe. In the tipo 1 path, the Emitente
        /// and Destinatario parts must also be present.
        /// </summary>
        private string verificaParticip(SerializarXml.ModelSerialization.NFeProc objNfe)
        {
            // Starts as "S". Failure paths either set it to "N" or return "N" at once. The tipo 1
            // path always falls through to the final return, so this variable carries its outcome.
            String resultado = "S";
            try
            {
                String cgc = "";
                // A tipo of 2 reads the emitter's number and any other tipo reads the recipient's.
                // A CNPJ wins over a CPF when both are present. If both are null, cgc is null, the
                // Length call below throws, and the catch block returns "N".
                if (tipo == 2)
                {
                    cgc = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CNPJ != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CNPJ : objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CPF);
                }
                else
                {
                    cgc = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CNPJ != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CNPJ : objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CPF);
                }

                // Numbers of 11 or 14 characters are turned into a ulong and back to text with a
                // digit mask, so leading zeros survive. For example, "01234567890" becomes
                // 1234567890 and then "012.345.678-90". Any other length is kept as it is. An 11-
                // or 14-character value that is not all digits makes Convert.ToUInt64 throw, and
                // the method then returns "N" through the catch block.
                cgc = (cgc.Length == 11 ? Convert.ToUInt64(cgc).ToString(@"000\.000\.000\-00") : (cgc.Length == 14 ? Convert.ToUInt64(cgc).ToString(@"00\.000\.000\/0000\-00") : cgc));
                // Supplier path. Because tipo is 1 here, cgc still holds the recipient's formatted
                // number.
                if (tipo == 1)
                {
                    // The import goes ahead when any one of four conditions holds: the recipient
                    // is the company itself, the company's emissor is "DORLANEX", the own-issue
                    // box holds "S", or emp_tpest is "M". Otherwise the path stops with an error
                    // message.
                    if (cgc == objEmpresa.emp_cgc || objEmpresa.emp_emissor == "DORLANEX" || txtEmissaoProp.Text.Trim() == "S" || objEmpresa.emp_tpest == "M")
                    {
                        // A fresh record is created before the lookup. It is used only if the user
                        // agrees to register a new party; a found party replaces it with the
                        // stored record.
                        objFornec = new CL_Particip();
                        // For an invoice the company issued itself, the other party is the
                        // recipient. Otherwise it is the emitter. The number is read again here
                        // because cgc may still hold the company's own number.
                        if (txtEmissaoProp.Text.Trim() == "S")
                        {
                            cgc = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CNPJ != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CNPJ : objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CPF);
                        }
                        else
                        {
                            cgc = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CNPJ != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CNPJ : objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CPF);
                        }

                        cgc = (cgc.Length == 11 ? Convert.ToUInt64(cgc).ToString(@"000\.000\.000\-00") : (cgc.Length == 14 ? Convert.ToUInt64(cgc).ToString(@"00\.000\.000\/0000\-00") : cgc));
                        Int32 clicod = 0;
                        // When the number formats to all zeros, it cannot identify anyone. The
                        // user then picks the participant by hand in the search dialog.
                        if (cgc == "000.000.000-00" || cgc == "00.000.000/0000-00")
                        {
                            // The dialog is modal, so its particip property is read only after it
                            // closes. A null value means the user chose nothing.
                            BRISATEC.PESQUISAS.Frm_PesqParticip pFornec = new BRISATEC.PESQUISAS.Frm_PesqParticip(con);
                            pFornec.ShowDialog();
                            CL_Particip pRetorno = pFornec?.particip;
                            if (pRetorno != null)
                            {
                                clicod = pRetorno.p_clicod;
                            }
                            else
                            {
                                MessageBox.Show("Você deve selecionar um participante", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // A cancelled search keeps -1 as the code, so control reaches the
                                // lookup branch with that code. resultado is already "N", so the
                                // method returns "N" whether or not that lookup finds a record.
                                clicod = -1;
                                resultado = "N";
                            }
                        }
                        else
                        {
                            // Looks up the participant code by formatted number. A value of 0 is
                            // treated as not registered, and any other value as an existing code.
                            clicod = NG_Particip.verificaParticip(cgc, con);
                        }
                        // New supplier registration. Answering No only sets resultado to "N" and
                        // leaves objFornec as the empty record created above.
                        if (clicod == 0)
                        {
                            DialogResult resposta = MessageBox.Show("Participante não cadastrado, deseja cadastrar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (resposta == DialogResult.Yes)
                            {
                                // p_cgc is set here from the formatted number. The own-issue
                                // branch below reads the recipient's number again and formats it
                                // the same way.
                                objFornec.p_cgc = cgc;
                                // Marks the new party as a supplier only, with consumer type "R",
                                // active, and the current time for each of the three dates.
                                objFornec.p_cliente = "N";
                                objFornec.p_fornec = "S";
                                objFornec.p_transp = "N";
                                objFornec.p_consumid = "R";
                                objFornec.p_movdig = DateTime.Now;
                                objFornec.p_dtatu = DateTime.Now;
                                objFornec.p_dtativo = DateTime.Now;
                                objFornec.p_ativo = "S";
                                if (txtEmissaoProp.Text.Trim() == "S")
                                {
                                    cgc = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CNPJ != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CNPJ : objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CPF);
                                    cgc = (cgc.Length == 11 ? Convert.ToUInt64(cgc).ToString(@"000\.000\.000\-00") : (cgc.Length == 14 ? Convert.ToUInt64(cgc).ToString(@"00\.000\.000\/0000\-00") : cgc));
                                    objFornec.p_cgc = cgc;
                                    objFornec.p_nome = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.xNome == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.xNome).ToUpper());
                                    objFornec.p_fantas = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.xFant == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.xFant).ToUpper());
                                    objFornec.p_iest = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.IE == null ? "" : objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.IE.ToUpper());
                                    objFornec.p_imunic = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.IM == null ? "" : objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.IM.ToUpper());
                                    objFornec.p_ende = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xLgr == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xLgr.ToUpper()));
                                    // The street is cut to 45 characters. For example, a
                                    // 50-character street keeps its first 45. The other text
                                    // fields are not cut.
                                    objFornec.p_ende = (objFornec.p_ende.Length > 45 ? objFornec.p_ende.Substring(0, 45) : objFornec.p_ende);
                                    objFornec.p_nr = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.nro == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.nro.ToUpper()));
                                    objFornec.p_bairro = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xBairro == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xBairro.ToUpper()));
                                    objFornec.p_ibge = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.cMun == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.cMun.ToUpper()));
                                    objFornec.p_cida = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xMun == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xMun.ToUpper()));
                                    objFornec.p_est = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.UF == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.UF.ToUpper()));
                                    objFornec.p_cep = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.CEP == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.CEP.ToUpper()));
                                    // A country code of 0 means the invoice gave none, and it is
                                    // replaced with "1058".
                                    objFornec.p_pais = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.cPais == 0 ? "1058" : objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.cPais.ToString());
                                    objFornec.p_fone = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.fone == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.fone.ToUpper()));
                                }
                                else
                                {
                                    objFornec.p_cgc = cgc;
                                    objFornec.p_nome = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.xNome == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.xNome).ToUpper());
                                    objFornec.p_fantas = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.xFant == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.xFant).ToUpper());
                                    objFornec.p_iest = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.IE == null ? "" : objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.IE.ToUpper());
                                    objFornec.p_ende = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xLgr == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xLgr.ToUpper()));
                                    objFornec.p_ende = (objFornec.p_ende.Length > 45 ? objFornec.p_ende.Substring(0, 45) : objFornec.p_ende);
                                    objFornec.p_nr = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.nro == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.nro.ToUpper()));
                                    objFornec.p_bairro = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xBairro == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xBairro.ToUpper()));
                                    objFornec.p_ibge = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.cMun == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.cMun.ToUpper()));
                                    objFornec.p_cida = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xMun == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xMun.ToUpper()));
                                    objFornec.p_est = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.UF == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.UF.ToUpper()));
                                    objFornec.p_cep = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.CEP == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.CEP.ToUpper()));
                                    // In the emitter branch, the country is still read from the
                                    // recipient's address, while every other address field comes
                                    // from the emitter.
                                    objFornec.p_pais = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.cPais == 0 ? "1058" : objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.cPais.ToString());
                                    objFornec.p_fone = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.fone == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.fone.ToUpper()));
                                }
                                // Saves the record. A reply starting with "OK" carries the new
                                // code after those two letters, so "OK57" gives 57. A reply
                                // shorter than two characters makes Substring throw, which the
                                // catch block turns into "N".
                                string resultadoCadFornec = NG_Particip.incluiParticip(objFornec, con);
                                if (resultadoCadFornec.Substring(0, 2) == "OK")
                                {
                                    objFornec.p_clicod = Convert.ToInt32(resultadoCadFornec.Remove(0, 2));
                                    // When accounting integration is on, a credit account code is
                                    // built for the new supplier and then registered in the chart
                                    // of accounts.
                                    if (objEmpresa.emp_intcon == "S")
                                    {
                                        if (objEmpresa.emp_emissor == "EXCLUSIVE")
                                        {
                                            // The supplier code is padded to five digits after the
                                            // fixed prefix. For example, code 57 gives "21101"
                                            // followed by "00057", which is "2110100057".
                                            objFornec.p_ctacre = "21101" + objFornec.p_clicod.ToString("00000");
                                        }
                                        else if (objEmpresa.emp_emissor == "LORVIRO")
                                        {
                                            objFornec.p_ctacre = "21101" + objFornec.p_clicod.ToString("00000");
                                        }
                                        else if (objEmpresa.emp_emissor == "BRIVANO")
                                        {
                                            // With this emissor, every supplier shares the
                                            // company's emp_forpro account and no code is
                                            // appended.
                                            objFornec.p_ctacre = objEmpresa.emp_forpro;
                                        }
                                        else
                                        {
                                            // For any other emissor, the padded code is appended
                                            // to emp_forpro. With emp_forpro "2110" and code 57,
                                            // the result is "211000057".
                                            objFornec.p_ctacre = objEmpresa.emp_forpro + objFornec.p_clicod.ToString("00000");
                                        }
                                        // If no accounting settings are returned, nothing is
                                        // written to the chart of accounts and the supplier stays
                                        // saved without an account.
                                        CL_Empctb objEmpctb = new NG_Empctb().buscaEmpctb(con);
                                        if (objEmpctb != null)
                                        {
                                            String sql = "";
                                            CL_Conctb objConctb = null;
                                            // An empty credit account leaves objConctb null and
                                            // sql empty, but verificaConctbParticip is still
                                            // called with those values.
                                            if (objFornec.p_ctacre != "")
                                            {
                                                objConctb = new CL_Conctb();
                                                objConctb.con_cod = objFornec.p_ctacre;
                                                objConctb.con_nome = objFornec.p_nome;
                                                objConctb.con_tipo = "S";
                                                objConctb.con_grau = 5;
                                                // The new account takes the current reduced-code
                                                // counter, and the counter is raised by one in
                                                // memory. The UPDATE built below stores the raised
                                                // value, so the next account gets the following
                                                // number.
                                                objConctb.con_reduz = objEmpctb.emp_reduz;
                                                objEmpctb.emp_reduz += 1;
                                                objConctb.con_dalbetor = objDalbetor.u_email;
                                                objConctb.con_visext = "N";
                                                // The parent account is the first emp_grau4
                                                // characters of the code. For example, with
                                                // emp_grau4 set to 5, "2110100057" gives "21101". A
                                                // code shorter than emp_grau4 makes Substring throw.
                                                objConctb.con_cant = objConctb.con_cod.Substring(0, objEmpctb.emp_grau4);
                                                sql = "UPDATE empctb SET emp_reduz=" + objEmpctb.emp_reduz;
                                                // Two statements are joined with a semicolon. They
                                                // store the new counter and link the account code to
                                                // the supplier row that incluiParticip just created.
                                                sql = sql + "; UPDATE particip SET p_ctacre='" + objConctb.con_cod + "' WHERE p_cod=" + objFornec.p_clicod;
                                            }
                                            // This variable is reused for the accounting reply.
                                            // Only an exact "OK" counts as success here.
                                            resultadoCadFornec = NG_Conctb.verificaConctbParticip(objConctb, null, sql, con);
                                            if (resultadoCadFornec != "OK")
                                            {
                                                // An accounting failure only shows this message.
                                                // resultado stays "S", because the supplier itself
                                                // was already saved.
                                                MessageBox.Show("Não foi possível gravar os dados da contabilidade para integração.", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The registration reply, which holds the error text, is shown
                                    // as it is.
                                    MessageBox.Show("Não foi possível cadastrar o fornecedor, ERRO: " + resultadoCadFornec, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    resultado = "N";
                                }
                            }
                            else
                            {
                                resultado = "N";
                            }
                        }
                        else
                        {
                            // An existing participant is loaded by code, replacing the empty
                            // record built above. A failed load ends the method with "N".
                            objFornec = new NG_Particip().buscaParticip(Convert.ToString(clicod), con);
                            if (objFornec == null)
                            {
                                MessageBox.Show("Não foi possível buscar os dados do participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return "N";
                            }
                        }
                    }
                    else
                    {
                        // The message speaks of the CNPJ, but the check also rejects a recipient
                        // with a non-matching CPF.
                        MessageBox.Show("CNPJ do Destinatário diferente do CNPJ da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return "N";
                    }
                }
                else
                {
                    // Customer path. cgc is cleared so that a missing party block leaves it empty
                    // rather than holding the number read at the top.
                    Int32 clicod = 0;
                    cgc = "";
                    if (txtEmissaoProp.Text.Trim() == "S")
                    {
                        if (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario != null)
                        {
                            cgc = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CNPJ != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CNPJ : objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.CPF);
                            cgc = (cgc.Length == 11 ? Convert.ToUInt64(cgc).ToString(@"000\.000\.000\-00") : (cgc.Length == 14 ? Convert.ToUInt64(cgc).ToString(@"00\.000\.000\/0000\-00") : cgc));
                            clicod = NG_Particip.verificaParticip(cgc, con);
                            // For a model 65 invoice with tipo 2 whose recipient is not
                            // registered, participant code 1 is used instead of offering
                            // registration.
                            if (objNfe.NotaFiscalEletronica.InformacoesNFe.Identificacao.mod == "65" && tipo == 2 && clicod == 0)
                            {
                                clicod = 1;
                            }
                        }
                        else
                        {
                            // With no recipient block at all, participant 1 is used.
                            clicod = 1;
                        }
                    }
                    else
                    {
                        if (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente != null)
                        {
                            cgc = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CNPJ != null ? objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CNPJ : objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.CPF);
                            cgc = (cgc.Length == 11 ? Convert.ToUInt64(cgc).ToString(@"000\.000\.000\-00") : (cgc.Length == 14 ? Convert.ToUInt64(cgc).ToString(@"00\.000\.000\/0000\-00") : cgc));
                            clicod = NG_Particip.verificaParticip(cgc, con);
                        }
                        else
                        {
                            // With no emitter block, participant 1 is used, so the registration
                            // prompt is never reached without a number.
                            clicod = 1;
                        }
                    }

                    // Any non-zero code, including the fallback 1, is loaded from the store. A
                    // failed load ends with "N".
                    if (clicod != 0)
                    {
                        objFornec = new NG_Particip().buscaParticip(Convert.ToString(clicod), con);
                        if (objFornec == null)
                        {
                            MessageBox.Show("Não foi possível buscar os dados do participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return "N";
                        }
                    }
                    else
                    {
                        // Answering No returns "N" and leaves objFornec holding whatever value it
                        // had before this call.
                        DialogResult resposta = MessageBox.Show("Participante não cadastrado. Deseja cadastrar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (resposta == DialogResult.Yes)
                        {
                            // Customer registration copies data from the recipient, or from the
                            // emitter when the number came from the emitter; the country is
                            // always taken from the recipient. Unlike the supplier path, it
                            // leaves the consumer, status and date fields unset.
                            objFornec = new CL_Particip();
                            objFornec.p_cgc = cgc;
                            objFornec.p_cliente = "S";
                            objFornec.p_fornec = "N";
                            objFornec.p_transp = "N";
                            objFornec.p_cgc = cgc;
                            objFornec.p_nome = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.xNome == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.xNome).ToUpper());
                            objFornec.p_fantas = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.xFant == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.xFant).ToUpper());
                            objFornec.p_iest = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.IE == null ? "" : objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.IE.ToUpper());
                            objFornec.p_imunic = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.IM == null ? "" : objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.IM.ToUpper());
                            objFornec.p_ende = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xLgr == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xLgr.ToUpper()));
                            objFornec.p_ende = (objFornec.p_ende.Length > 45 ? objFornec.p_ende.Substring(0, 45) : objFornec.p_ende);
                            objFornec.p_nr = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.nro == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.nro.ToUpper()));
                            objFornec.p_bairro = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xBairro == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xBairro.ToUpper()));
                            objFornec.p_ibge = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.cMun == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.cMun.ToUpper()));
                            objFornec.p_cida = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xMun == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.xMun.ToUpper()));
                            objFornec.p_est = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.UF == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.UF.ToUpper()));
                            objFornec.p_cep = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.CEP == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.CEP.ToUpper()));
                            // When the recipient's country is 0, "1058" is used, except when the
                            // state is "EX", where "0" is kept. For example, cPais 0 with UF "SP"
                            // gives "1058", and with UF "EX" it gives "0".
                            objFornec.p_pais = objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.cPais.ToString();
                            if (objFornec.p_pais == "0" && objFornec.p_est != "EX")
                            {
                                objFornec.p_pais = "1058";
                            }
                            objFornec.p_fone = (objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.fone == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Destinatario.Endereco.fone.ToUpper()));
                            // When the party is the emitter, the recipient's name, registrations,
                            // address and phone are overwritten with the emitter's. The country
                            // keeps the recipient's value set above.
                            if (txtEmissaoProp.Text.Trim() != "S")
                            {
                                objFornec.p_nome = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.xNome == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.xNome).ToUpper());
                                objFornec.p_fantas = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.xFant == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.xFant).ToUpper());
                                objFornec.p_iest = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.IE == null ? "" : objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.IE.ToUpper());
                                // The municipal registration is cleared because only the
                                // recipient's value was copied above.
                                objFornec.p_imunic = "";
                                objFornec.p_ende = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xLgr == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xLgr.ToUpper()));
                                objFornec.p_ende = (objFornec.p_ende.Length > 45 ? objFornec.p_ende.Substring(0, 45) : objFornec.p_ende);
                                objFornec.p_nr = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.nro == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.nro.ToUpper()));
                                objFornec.p_bairro = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xBairro == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xBairro.ToUpper()));
                                objFornec.p_ibge = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.cMun == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.cMun.ToUpper()));
                                objFornec.p_cida = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xMun == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.xMun.ToUpper()));
                                objFornec.p_est = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.UF == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.UF.ToUpper()));
                                objFornec.p_cep = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.CEP == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.CEP.ToUpper()));
                                objFornec.p_fone = (objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.fone == null ? "" : NG_Funcoes.removeAcento(objNfe.NotaFiscalEletronica.InformacoesNFe.Emitente.Endereco.fone.ToUpper()));
                            }
                            // Same reply format as the supplier save: "OK" followed by the new
                            // code. No accounting account is created for customers.
                            string resultadoCadCliente = NG_Particip.incluiParticip(objFornec, con);
                            if (resultadoCadCliente.Substring(0, 2) == "OK")
                            {
                                objFornec.p_clicod = Convert.ToInt32(resultadoCadCliente.Remove(0, 2));
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível cadastrar o cliente, ERRO: " + resultadoCadCliente, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return "N";
                            }
                        }
                        else
                        {
                            return "N";
                        }
                    }

                    // The customer path returns here. resultado is still "S" at this point,
                    // because every failure above returns directly.
                    return resultado;
                }
            }
            catch (Exception erro)
            {
                // The full exception text, including the stack trace, is logged through the same
                // connection and then shown to the user.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                resultado = "N";
            }

            // Reached by the tipo 1 path, whose failure branches only set resultado, and by the
            // catch block.
            return resultado;
        }
    }
}
