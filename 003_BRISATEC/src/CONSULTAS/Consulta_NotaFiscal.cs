/*
 * Handles the form's confirm button by dispatching on the tiponf field: it deletes a note
 * directly, deletes one after a password dialog and a written reason, cancels an authorized NF-e
 * or NFC-e, or cancels an NFS-e under one of four modes held in emp_mdnfse. Each deletion builds a
 * CL_PartHistorico record and passes it with objMovnf to NG_Movnf.excluiNF. Each cancellation
 * generates an XML through NG_Movnf, copies it from the teste folder into avalidar and/or envio,
 * and polls for the result with the buscaRetornoAValidar methods. The fields objMovnf, objEmpresa,
 * objListMovest, objDalbetor, tiponf and con must be set before the button is pressed. A KeyDown
 * handler makes Enter move between fields.
 */
using System;
using System.Windows.Forms;
using BRISATEC.OUTROS;
using CLASSE;
using NEGOCIO;
using System.IO;
using Svg;
using System.Drawing.Printing;
using DanfeSharp;
using System.Diagnostics;
using System.Xml;

namespace BRISATEC.CONSULTAS
{
    public partial class Consulta_NotaFiscal : Form
    {
        /// <summary>
        /// Only four tiponf values are handled; any other value falls through every branch and the
        /// click does nothing.
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            // Any exception from the branches below, including a failed file copy or an unparsable
            // emission date, ends in the single catch at the bottom.
            try
            {
                if (tiponf == "ES")
                {
                    // A note with a protocol number can be removed only through the password
                    // dialog, unless its series is PED; a PED note, or any note with an empty
                    // protocol, takes the direct path in the else branch.
                    if (objMovnf.nf_nrproto != "" && objMovnf.nf_serie != "PED")
                    {
                        MessageBox.Show("Nota com protocolo de autorização, não é possível excluir", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The dialog is modal, so its senha result can be read only after
                        // ShowDialog returns.
                        var frm_senha = new Frm_Senha(con, "N", "N", "N", "N", "N");
                        frm_senha.ShowDialog();

                        bool retorno = frm_senha.senha;

                        if (retorno == true)
                        {
                            // The history record ties the deletion to the participant, its tax
                            // identifiers and the e-mail of the logged user in objDalbetor.
                            // excluiNF receives it together with the note.
                            CL_PartHistorico objHistori = new CL_PartHistorico();
                            objHistori.h_particip = objMovnf.nf_clicod;
                            objHistori.h_data = DateTime.Now;
                            objHistori.h_descri = "Nota com protocolo. Excluido pela Dorlanex";
                            objHistori.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                            objHistori.h_cnpj = objMovnf.particip.p_cgc;
                            objHistori.h_iest = objMovnf.particip.p_iest;
                            objHistori.h_dalbetor = objDalbetor.u_email;

                            string retorno2 = NG_Movnf.excluiNF(objMovnf, objHistori, "S", "", con);

                            // On success the form closes. The caller sees the deletion only
                            // through this message and the closed form.
                            if (retorno2 == "OK")
                            {
                                MessageBox.Show("Nota excluída!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.Close();
                            }
                        }
                    }
                    else
                    {
                        // Without a protocol no password is asked; the history entry is written
                        // with a fixed description and the deletion runs at once.
                        CL_PartHistorico objHistori = new CL_PartHistorico();
                        objHistori.h_particip = objMovnf.nf_clicod;
                        objHistori.h_data = DateTime.Now;
                        objHistori.h_descri = "Nota sem protocolo";
                        objHistori.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                        objHistori.h_cnpj = objMovnf.particip.p_cgc;
                        objHistori.h_iest = objMovnf.particip.p_iest;
                        objHistori.h_dalbetor = objDalbetor.u_email;

                        string retorno2 = NG_Movnf.excluiNF(objMovnf, objHistori, "S", "", con);

                        if (retorno2 == "OK")
                        {
                            MessageBox.Show("Nota excluída!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.Close();
                        }
                        else
                        {
                            // The text returned by excluiNF is shown as the error detail whenever
                            // it is anything other than OK.
                            MessageBox.Show("Não foi possível excluir a nota. ERRO: " + retorno2 , "Atenção",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        } 
                    }
                }
                else if (tiponf == "EE")
                {
                    // This path always needs the password dialog, opened with a different set of
                    // flags from the one used above.
                    var frm_senha = new Frm_Senha(con, "S", "N", "N", "N", "S");
                    frm_senha.ShowDialog();

                    bool retorno = frm_senha.senha;

                    if (retorno == false)
                    {
                        MessageBox.Show("Não foi possível liberar a exclusão", "Aviso",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // After the password is accepted, a second modal form collects the written
                        // reason, which is read back from its historico property.
                        Frm_HistLiberacao frm = new Frm_HistLiberacao(con, objDalbetor);
                        frm.ShowDialog();

                        string xmotivo = frm.historico;

                        // The reason must have at least 10 characters; an empty or shorter reason
                        // aborts with the message in the else branch.
                        if (xmotivo != "" && xmotivo.Length >= 10)
                        {
                            CL_PartHistorico objHistori = new CL_PartHistorico();
                            objHistori.h_particip = objMovnf.nf_clicod;
                            objHistori.h_data = DateTime.Now;
                            // Long reasons are cut before they are stored: a 150-character reason
                            // keeps its first 99 characters, while one of exactly 100 characters
                            // is kept whole.
                            objHistori.h_descri = xmotivo.Length > 100 ? xmotivo.Substring(0, 99) : xmotivo;
                            objHistori.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                            objHistori.h_cnpj = objMovnf.particip.p_cgc;
                            objHistori.h_iest = objMovnf.particip.p_iest;
                            objHistori.h_dalbetor = objDalbetor.u_email;

                            string retorno2 = NG_Movnf.excluiNF(objMovnf, objHistori, "S", "", con);

                            if (retorno2 == "OK")
                            {
                                MessageBox.Show("Nota excluída!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível excluir a nota. ERRO: " + retorno2, "Atenção",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível excluir a nota, obrigatório preencher justificativa", "Atenção",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else if (tiponf == "CNS")
                {
                    // Cancellation requires an authorization protocol, which is the opposite of
                    // the deletion rule above.
                    if (objMovnf.nf_nrproto == "")
                    {
                        MessageBox.Show("Nota sem protocolo de autorização, não é possível cancelar", "Atenção",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    }
                    else
                    {
                        // Only the first 19 characters of nf_dhemi are parsed, so anything after
                        // the seconds is dropped. A shorter value leaves the string empty and
                        // leads to the message about the emission time.
                        string dataemissao = objMovnf.nf_dhemi.Length >= 19 ? objMovnf.nf_dhemi.Substring(0, 19) : "";

                        if (dataemissao != "")
                        {
                            // Convert.ToDateTime throws on text it cannot parse, and that
                            // exception lands in the outer catch.
                            DateTime dt = Convert.ToDateTime(dataemissao);

                            // Model 55 can be cancelled up to 7 days after emission and model 65
                            // up to 30 minutes after. Any other model has no time check here.
                            if (objMovnf.nf_moddoc == "55" && dt.AddDays(7) < DateTime.Now)
                            {
                                MessageBox.Show("Nota emitida há mais de 7 dias, não é possível cancelar", "Atenção",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else if (objMovnf.nf_moddoc == "65" && dt.AddMinutes(30) < DateTime.Now)
                            {
                                MessageBox.Show("Nota emitida há mais de 30 minutos, não é possível cancelar", "Atenção",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                // A null writer means the cancellation XML was not produced.
                                // Otherwise the file is expected under teste, named after the
                                // access key.
                                XmlTextWriter xwr = NG_Movnf.cancelaNF(objMovnf, objEmpresa, objEmpresa.emp_pstnfe, con);

                                if (xwr != null)
                                {
                                    // The file is first placed in avalidar and validated; only an
                                    // OK result lets it be copied to envio for transmission. The
                                    // final true argument overwrites a copy left by an earlier
                                    // attempt.
                                    File.Copy(objEmpresa.emp_pstnfe + "\\teste\\" + objMovnf.nf_chavenf + "-env-canc.xml", 
                                        objEmpresa.emp_pstnfe + "\\avalidar\\" + objMovnf.nf_chavenf + "-env-canc.xml", true);

                                    // The same call is used for both stages, and only the folder
                                    // name changes between them. A result other than OK at this
                                    // first stage closes nothing and shows no message.
                                    string retorno = NG_Movnf.buscaRetornoAValidar(objMovnf.nf_chavenf, objEmpresa.emp_pstnfe, 0, "avalidar", "C",
                                            objMovnf.nf_nota, "",
                                            objEmpresa.emp_tpemis, objMovnf, objListMovest, objEmpresa.parametros.p_tempoesp, null, "S", "N", con);

                                    if (retorno == "OK")
                                    {
                                        File.Copy(objEmpresa.emp_pstnfe + "\\teste\\" + objMovnf.nf_chavenf + "-env-canc.xml", 
                                            objEmpresa.emp_pstnfe + "\\envio\\" + objMovnf.nf_chavenf + "-env-canc.xml", true);

                                        retorno = NG_Movnf.buscaRetornoAValidar(objMovnf.nf_chavenf, objEmpresa.emp_pstnfe, 0, "envio", "C",
                                            objMovnf.nf_nota, "",
                                            objEmpresa.emp_tpemis, objMovnf, objListMovest, objEmpresa.parametros.p_tempoesp, null, "S", "N", con);

                                        if (retorno == "OK")
                                        {
                                            string atualizaqtd = "";

                                            // One batch of SQL statements is built, one statement
                                            // per item, and sent in a single call after the loop.
                                            foreach (CL_Movest item in objListMovest) {
                                                if (objEmpresa.emp_emissor != "EXCLUSIVE")
                                                {
                                                    // Quantities use two decimals with the comma turned
                                                    // into a dot, so 3.5 formatted as "3,50" under a
                                                    // comma-decimal culture becomes 3.50 in the SQL.
                                                    // Quotes in est_cod are doubled.
                                                    atualizaqtd += "UPDATE est SET est_campo=est_campo - " + item.mov_qtdade.ToString("F2").Replace(",", ".") +
                                                                   ", est_pratel=est_pratel + " + item.mov_qtdade.ToString("F2").Replace(",", ".") +
                                                                   " WHERE est_cod='" + Convert.ToString(item.est_cod).Replace("'", "''") + "';";
                                                }
                                                else
                                                { 
                                                    // When emp_emissor matches the tested value, stock
                                                    // is left alone and each item's order is reset to
                                                    // having no note, emission, series or billing date.
                                                    atualizaqtd += "UPDATE pedido SET p_nota=0, p_emissao=null, p_serie=null, p_dtfat=null WHERE p_cod=" + item.mov_pedido + ";";
                                                }
                                                   
                                            }

                                            NG_Funcoes.att(atualizaqtd, con);

                                            //*** MONTA CAMINHO E ABRE O ARQUIVO DO CANCELAMENTO PARA FAZER A IMPRESSÃO ***//
                                            string ano = DateTime.Now.Year.ToString("0000");
                                            // The folder is named from the current year and a
                                            // two-digit month, so a cancellation in March looks
                                            // under a folder ending in 03. It does not use the
                                            // note's emission month.
                                            string mes = DateTime.Now.Month.ToString("00");
                                            string caminho = objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + objMovnf.nf_chavenf + "_110111_01-procEventoNFe.xml";
                                            // An external executable is started with the event
                                            // file path as its only argument to print the
                                            // cancellation. The form closes without waiting for
                                            // it.
                                            ProcessStartInfo psi = new ProcessStartInfo(@"C:\\Unimake\\UniNFe\\unidanfe.exe");
                                            psi.Arguments = caminho;
                                            Process.Start(psi);

                                            this.Close();
                                        }
                                        else
                                        {
                                            // The text returned by the envio stage is shown as is,
                                            // and the form closes.
                                            MessageBox.Show(retorno, "Atenção",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                            this.Close();
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível gerar o arquivo xml de cancelamento", "Atenção",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    this.Close();
                                }
                            }
                        }
                        else 
                        {
                            MessageBox.Show("Não foi possível verificar a data e hora de emissão", "Atenção",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.Close();
                        }
                    }
                }
                else if (tiponf == "CNFS")
                {
                    // Every NFS-e mode calls cancelaNFSe first; the modes differ in file naming
                    // and in whether the avalidar stage runs.
                    string retorno = "";
                    if (objEmpresa.emp_mdnfse == "S")
                    {
                        XmlTextWriter xwr = NG_Movnf.cancelaNFSe(objMovnf, objEmpresa, con);

                        if (xwr != null)
                        {
                            // NFS-e files sit under a folder named after the company's CNPJ with
                            // dots, dashes and slashes removed; for example "1.2/3-4" becomes
                            // "1234".
                            File.Copy(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                      "\\nfse\\teste\\" + objMovnf.nf_chavenf + "-ped-cannfse.xml",
                               objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                      "\\nfse\\avalidar\\" + objMovnf.nf_chavenf + "-ped-cannfse.xml", true);

                            // The base folder passed here is the same CNPJ folder plus nfse, and
                            // the stage name picks the avalidar subfolder.
                            retorno = NG_Movnf.buscaRetornoAValidarNFSe(objMovnf, objEmpresa, objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim() + 
                                "\\nfse", 0, "avalidar", "C", con);

                            if (retorno == "OK")
                            {
                                File.Copy(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                      "\\nfse\\teste\\" + objMovnf.nf_chavenf + "-ped-cannfse.xml",
                                                       objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                                              "\\nfse\\envio\\" + objMovnf.nf_chavenf + "-ped-cannfse.xml", true);

                                retorno = NG_Movnf.buscaRetornoAValidarNFSe(objMovnf, objEmpresa, objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim() +
                                    "\\nfse", 0, "envio", "C", con);

                                // In this mode only a failed envio result is reported. A
                                // successful one neither shows a message nor closes the form.
                                if (retorno != "OK")
                                {
                                    MessageBox.Show("Não foi possível cancelar . Erro: " + retorno, "Atenção",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                    this.Close();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível gerar o arquivo xml de cancelamento. Erro: " + retorno, "Atenção",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                this.Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível gerar o arquivo xml de cancelamento", "Atenção",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            this.Close();
                        }
                    }
                    else if (objEmpresa.emp_mdnfse == "B")
                    {
                        // This mode follows the same two-stage avalidar then envio sequence as the
                        // one above, but also confirms success with a message.
                        XmlTextWriter xwr = NG_Movnf.cancelaNFSe(objMovnf, objEmpresa, con);

                        if (xwr != null)
                        {
                            File.Copy(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                      "\\nfse\\teste\\" + objMovnf.nf_chavenf + "-ped-cannfse.xml",
                               objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                      "\\nfse\\avalidar\\" + objMovnf.nf_chavenf + "-ped-cannfse.xml", true);

                            retorno = NG_Movnf.buscaRetornoAValidarNFSe(objMovnf, objEmpresa, objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim() +
                                "\\nfse", 0, "avalidar", "C", con);

                            if (retorno == "OK")
                            {
                                File.Copy(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                      "\\nfse\\teste\\" + objMovnf.nf_chavenf + "-ped-cannfse.xml",
                                    objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                      "\\nfse\\envio\\" + objMovnf.nf_chavenf + "-ped-cannfse.xml", true);

                                retorno = NG_Movnf.buscaRetornoAValidarNFSe(objMovnf, objEmpresa, objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim() +
                                    "\\nfse", 0, "envio", "C", con);

                                if (retorno == "OK")
                                {
                                    MessageBox.Show("NFS-e Cancelada", "Atenção",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                    this.Close();
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível cancelar . Erro: " + retorno, "Atenção",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                    this.Close();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível gerar o arquivo xml de cancelamento. Erro: " + retorno, "Atenção",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                this.Close();
                            }
                        }
                        else
                        {
                            // Unlike the first mode, a missing XML here shows the message but
                            // leaves the form open.
                            MessageBox.Show("Não foi possível gerar o arquivo xml de cancelamento", "Atenção",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else if (objEmpresa.emp_mdnfse == "P")
                    {
                        // This mode names the file after the RPS number padded to eight digits, so
                        // 123 gives 00000123, and skips avalidar by copying straight into envio.
                        XmlTextWriter xwr = NG_Movnf.cancelaNFSe(objMovnf, objEmpresa, con);

                        if (xwr != null)
                        {
                            File.Copy(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                      "\\nfse\\teste\\" + objMovnf.nf_rpc.ToString("00000000") + "-ped-cannfse.xml",
                               objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                      "\\nfse\\envio\\" + objMovnf.nf_rpc.ToString("00000000") + "-ped-cannfse.xml", true);

                            retorno = NG_Movnf.buscaRetornoAValidarNFSe(objMovnf, objEmpresa, objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim() +
                                "\\nfse", 0, "envio", "C", con);

                            if (retorno == "OK")
                            {
                                MessageBox.Show("NFS-e Cancelada", "Atenção",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível cancelar . Erro: " + retorno, "Atenção",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível gerar o arquivo xml de cancelamento", "Atenção",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else if (objEmpresa.emp_mdnfse == "IPM")
                    {
                        // This mode uses the same eight-digit RPS naming and single envio stage as
                        // the previous one.
                        XmlTextWriter xwr = NG_Movnf.cancelaNFSe(objMovnf, objEmpresa, con);

                        if (xwr != null)
                        {
                            File.Copy(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                      "\\nfse\\teste\\" + objMovnf.nf_rpc.ToString("00000000") + "-ped-cannfse.xml",
                               objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") +
                                      "\\nfse\\envio\\" + objMovnf.nf_rpc.ToString("00000000") + "-ped-cannfse.xml", true);

                            retorno = NG_Movnf.buscaRetornoAValidarNFSe(objMovnf, objEmpresa, objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim() +
                                "\\nfse", 0, "envio", "C", con);

                            if (retorno == "OK")
                            {
                                MessageBox.Show("NFS-e Cancelada", "Atenção",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível cancelar . Erro: " + retorno, "Atenção",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível gerar o arquivo xml de cancelamento", "Atenção",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            catch(Exception ex){
                // The full exception text, stack trace included, is logged through the connection
                // and then shown to the user; the form stays open.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Enter is turned into field navigation so users can move through the form without Tab.
        /// </summary>
        private void Consulta_NotaFiscal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled and suppressing it stops the Enter from also reaching
                // the focused control.
                e.Handled = true;
                e.SuppressKeyPress = true;

                //MUDANDO O FOCO PARA O PRÓXIMO CAMPO
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
    }
}
