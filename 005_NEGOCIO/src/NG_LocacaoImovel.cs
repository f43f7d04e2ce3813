/*
 * Handles property leases: most methods forward saves, lookups, listings and closings to
 * DB_LocacaoImovel, and geraDimob turns a list of leases into a fixed-width DIMOB text file.
 * geraDimob builds its records from CL_Empresa, from municipality codes found by
 * NG_Cadmun.buscaCidade, and from each lease's duplicates found by NG_Duprec.listaDuprec, all
 * queried with the connection string passed in. A failed lookup stops the run with a message box
 * and returns "ERRO", and a complete run returns "OK".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BANCO;
using CLASSE;
using System.IO;
using System.Windows.Forms;

namespace NEGOCIO
{
    public class NG_LocacaoImovel
    {
        /// <summary>
        /// The lease goes through NG_Funcoes.AtribuirValorPadrao, and DB_LocacaoImovel saves the
        /// returned instance.
        /// </summary>
        public static string gravaLocacao(CL_LocacaoImovel objLocacao, string con)
        {
            objLocacao = NG_Funcoes.AtribuirValorPadrao(objLocacao);
            return DB_LocacaoImovel.gravaLocacao(objLocacao, con);
        }
        public CL_LocacaoImovel buscaLocacao(string condicao, string con)
        {
            return DB_LocacaoImovel.buscaLocacao(condicao, con);
        }
        public List<CL_LocacaoImovel> listar(int l_locatario, int vcto, string ordem, string tipo, string con)
        {
            return DB_LocacaoImovel.listar(l_locatario, vcto, ordem, tipo, con);
        }
        public static string buscaNomeInquilino(Int64 contrato, string con)
        {
            return DB_LocacaoImovel.bucaNomeInquilino(contrato, con);
        }
        public static string encerraLocacao(string sql, string con)
        {
            return DB_LocacaoImovel.encerraLocacao(sql, con);
        }
        public List<CL_LocacaoImovel> dimob(DateTime dataI, DateTime dataF, string con)
        {
            return DB_LocacaoImovel.dimob(dataI, dataF, con);
        }

        /// <summary>
        /// Writes a fixed-width ASCII file: a "DIMOB" header, one R01 company line, one R02 line
        /// per lease and a T9 trailer. The file is overwritten, so running the same period again
        /// replaces it, and an "ERRO" return leaves the lines already written.
        /// </summary>
        public static string geraDimob(CL_Empresa objEmpresa, List<CL_LocacaoImovel> objListLocacao, DateTime dataI, DateTime dataF, string con)
        {
            StreamWriter SW = null;
            try
            {
                // The folder is the company folder plus a fixed subfolder with no separator added,
                // so emp_pasta must already end with a backslash.
                if (!Directory.Exists(objEmpresa.emp_pasta + "Nexoria\\Dimob"))
                {
                    Directory.CreateDirectory(objEmpresa.emp_pasta + "Nexoria\\Dimob");
                }
                // Both period dates go into the file name, with slashes turned into hyphens
                // according to the current culture's short date format.
                SW = new StreamWriter(objEmpresa.emp_pasta + "Nexoria\\Dimob\\Dimob__" + dataI.ToShortDateString().Replace("/", "-") + "_" + dataF.ToShortDateString().Replace("/", "-") + ".txt", false, System.Text.Encoding.ASCII);
                //primeira linha
                SW.Write("DIMOB");
                SW.Write("".PadRight(369, ' '));
                SW.WriteLine("");
                //--------------------
                //segunda linha
                SW.Write("R01");
                // The company's tax id is written with dots, slashes and hyphens removed but
                // without padding, so the next field starts right after its last digit.
                SW.Write(objEmpresa.emp_cgc.Replace("/", "").Replace("-", "").Replace(".", "").Trim());
                SW.Write(dataI.Year.ToString());
                SW.Write("0");
                SW.Write("0000000000");
                SW.Write("0");
                // The period end date with its slashes removed, e.g. eight digits under a
                // dd/MM/yyyy culture.
                SW.Write(dataF.ToShortDateString().Replace("/", ""));
                SW.Write("00");
                // Cut or padded to exactly 60 characters, as the addresses are.
                SW.Write(objEmpresa.emp_nome.PadRight(60, ' ').Substring(0, 60));
                SW.Write(objEmpresa.emp_cpftec.Replace(".", "").Replace("-", ""));
                string endereco = objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " " + objEmpresa.emp_comend;
                // The address is cut to 120 characters or right-padded with spaces to exactly 120.
                if (endereco.Length > 120)
                {
                    SW.Write(endereco.Substring(0, 120));
                }
                else
                {
                    SW.Write(endereco + "".PadRight(120 - endereco.Length, ' '));
                }
                SW.Write(objEmpresa.emp_est);
                // The company's municipality is looked up by name, IBGE code and state; a null
                // result skips the whole lease loop and returns ERRO from the else branch below.
                CL_Cadmun objCadmun = new NG_Cadmun().buscaCidade(objEmpresa.emp_cida, objEmpresa.emp_ibge, objEmpresa.emp_est, con);
                if (objCadmun != null)
                {
                    SW.Write(objCadmun.muncoddimob);
                    SW.Write("".PadRight(20, ' '));
                    SW.Write("".PadRight(10, ' '));
                    SW.WriteLine("");
                    //--------------------
                    //terceira linha
                    int i = 1;
                    foreach (CL_LocacaoImovel objLocacao in objListLocacao)
                    {
                        SW.Write("R02");
                        SW.Write(objEmpresa.emp_cgc.Replace("/", "").Replace("-", "").Replace(".", "").Trim());
                        SW.Write(dataI.Year.ToString());
                        SW.Write(i.ToString("00000"));
                        string cnpj = objLocacao.locador.p_cgc.Replace("/", "").Replace("-", "").Replace(".", "").Trim();
                        // Tax ids are right-padded to 14 characters; a longer one makes PadRight
                        // throw, and the catch logs it and turns it into ERRO.
                        SW.Write(cnpj + "".PadRight(14 - cnpj.Length, ' '));
                        SW.Write(objLocacao.locador.p_nome.PadRight(60, ' ').Substring(0, 60));
                        cnpj = objLocacao.locatario.p_cgc.Replace("/", "").Replace("-", "").Replace(".", "").Trim();
                        SW.Write(cnpj + "".PadRight(14 - cnpj.Length, ' '));
                        SW.Write(objLocacao.locatario.p_nome.PadRight(60, ' ').Substring(0, 60));
                        SW.Write(objLocacao.l_id.ToString("000000"));
                        SW.Write(objLocacao.l_entrada.ToShortDateString().Replace("/", ""));
                        //gera os valores mes a mes
                        List<CL_Duprec> objListDuprec = new NG_Duprec().listaDuprec("S", "dup_vcto", objLocacao.l_locatario, dataI, dataF, false, false, objLocacao.l_id, 0, con);
                        if (objListDuprec != null)
                        {
                            // vMes runs from 1 to 12 and each pass writes three 14-digit fields,
                            // so every record holds twelve 42-character month slots. The next
                            // unused duplicate fills month vMes only when its due month equals
                            // vMes; otherwise that month is zero-filled. For example, duplicates
                            // due in March and May fill slots 3 and 5 and leave zeros elsewhere.
                            // Only the month is compared, not the year.
                            int vMes = 1, contador = 0;
                            bool continua = false;
                            while (continua == false)
                            {
                                CL_Duprec objDuprec = null;
                                if (contador < objListDuprec.Count&&objListDuprec.Count>0)
                                {
                                    objDuprec = new CL_Duprec();
                                    objDuprec = objListDuprec.ElementAt(contador);
                                }
                                if (objDuprec == null)
                                {
                                    SW.Write("00000000000000");
                                    SW.Write("00000000000000");
                                    SW.Write("00000000000000");
                                    vMes++;
                                }
                                else if (objDuprec.dup_vcto.Month == vMes)
                                {
                                    // Amounts are written as cents in 14 zero-padded digits: with
                                    // a comma decimal separator, 1234.50 formats as 1234,50,
                                    // becomes 123450 and is written as 00000000123450.
                                    string valor = objDuprec.dup_vlnota.ToString("0.00").Replace(",", "");
                                    SW.Write("".PadLeft(14 - valor.Length, '0') + valor);
                                    // The second field is the total minus the note value, e.g.
                                    // 1300.00 - 1234.50 gives 00000000006550; the third field is
                                    // always zeros.
                                    valor = (objDuprec.dup_valor - objDuprec.dup_vlnota).ToString("0.00").Replace(",", "");
                                    SW.Write("".PadLeft(14 - valor.Length, '0') + valor);
                                    SW.Write("00000000000000");
                                    contador++;
                                    vMes++;
                                }
                                else
                                {
                                    SW.Write("00000000000000");
                                    SW.Write("00000000000000");
                                    SW.Write("00000000000000");
                                    vMes++;
                                }
                                if (vMes > 12)
                                {
                                    continua = true;
                                }
                            }
                            // Any property type other than URBANO, including empty, is written as
                            // R.
                            SW.Write(objLocacao.imovel.i_tpimovel == "URBANO" ? "U" : "R");
                            string end = objLocacao.imovel.i_ende + ", " + objLocacao.imovel.i_nr;
                            // For apartment leases the unit reference is appended before the
                            // address is cut or padded to 60 characters.
                            if (objLocacao.l_tipo == "APTO")
                            {
                                end += " AP " + objLocacao.apto.a_referencia;
                            }
                            if (end.Length > 60)
                            {
                                SW.Write(end.Substring(0, 60));
                            }
                            else
                            {
                                SW.Write(end + "".PadRight(60 - end.Length, ' '));
                            }
                            SW.Write(objLocacao.imovel.i_cep.Replace("-", ""));
                            // The company's municipality code is reused when the property's city
                            // name matches it. Otherwise a lookup by city and state replaces
                            // objCadmun, so later leases are compared against this last city
                            // found.
                            if (objLocacao.imovel.i_cida == objCadmun.munnomex)
                            {
                                SW.Write(objCadmun.muncoddimob);
                            }
                            else
                            {
                                objCadmun = new NG_Cadmun().buscaCidade(objLocacao.imovel.i_cida, "", objLocacao.imovel.i_est, con);
                                if (objCadmun != null)
                                {
                                    SW.Write(objCadmun.muncoddimob);
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível localizar o código do município do imóvel do contrato: " + objLocacao.l_id, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return "ERRO";
                                }
                            }
                            SW.Write("".PadRight(20, ' '));
                            SW.Write(objLocacao.imovel.i_est);
                            SW.Write("".PadRight(10, ' '));
                            SW.WriteLine("");
                            i++;
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível localizar as duplicatas de aluguel do contrato: " + objLocacao.l_id, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return "ERRO";
                        }
                    }
                    //--------------------
                    //ultima linha
                    SW.Write("T9");
                    // The trailer is T9 followed by 100 spaces, and it is written only when every
                    // lease succeeded.
                    SW.Write("".PadRight(100, ' '));
                    SW.WriteLine("");
                    //--------------------
                    return "OK";
                }
                else
                {
                    MessageBox.Show("Não foi possível localizar o código do município: " + objEmpresa.emp_cida + " - " + objEmpresa.emp_ibge, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "ERRO";
                }
            }
            catch (Exception ex)
            {
                // Any exception, including those from padding and lookups, is logged through
                // NG_Funcoes.gravaErro and shown before ERRO is returned.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "ERRO";
            }
            finally
            {
                // The writer is closed on every exit path, so an early ERRO return still flushes
                // the lines already written.
                if (SW != null)
                {
                    SW.Close();
                }
            }
        }
    }
}
