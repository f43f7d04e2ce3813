using BoletoNet;
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace NEGOCIO
{
    /// <summary>
    /// Issues the bank slips (boletos) of the titles ticked for receipt (dup_receber) through bank
    /// CodigoBanco: each title without a nosso número gets the company's next one (emp_dupl, kept
    /// in objEmpresa for the caller to save), each slip is written as an HTML page into the folder
    /// given, and with exibeMsg "S" the slips are listed in this window.
    /// </summary>
    public class NBoleto : Form
    {
        public short CodigoBanco { get; set; }

        DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };

        public NBoleto()
        {
            Text = "Boletos";
            Width = 900;
            Height = 400;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(grid);
        }

        public void ShowDialog(CL_Empresa objEmpresa, List<CL_Duprec> objListDuprec, CL_Bancos objBanco, string caminho, string exibeMsg, string con)
        {
            // Agency "1234-5" gives 1234; account "12345-6" gives 12345 with digit 6.
            string agencia = new string((objBanco.bco_agenc ?? "").Where(char.IsDigit).ToArray());
            agencia = agencia.Length > 4 ? agencia.Substring(0, 4) : agencia;
            string conta = (objBanco.bco_conta ?? "").Replace("-", "").Replace("/", "").Trim();
            string digitoConta = conta.Length > 0 ? conta.Substring(conta.Length - 1) : "";
            conta = conta.Length > 0 ? conta.Substring(0, conta.Length - 1) : "";
            Cedente cedente = new Cedente(objEmpresa.emp_cgc, objEmpresa.emp_nome, agencia, "", conta, digitoConta, objBanco.bco_posto);
            cedente.Codigo = (objBanco.bco_cedent ?? "").Replace("-", "").Trim();
            cedente.Carteira = objBanco.bco_posto;
            long convenio;
            long.TryParse(new string((objBanco.bco_conven ?? "").Where(char.IsDigit).ToArray()), out convenio);
            cedente.Convenio = convenio;

            var linhas = new List<object>();
            foreach (CL_Duprec dup in objListDuprec)
            {
                // Only the titles marked to receive get a slip.
                if (!dup.dup_receber)
                {
                    continue;
                }
                if (string.IsNullOrWhiteSpace(dup.dup_nrbco))
                {
                    objEmpresa.emp_dupl += 1;
                    dup.dup_nrbco = nossoNumero(objEmpresa.emp_dupl, agencia, conta, cedente.Codigo, objBanco.bco_posto);
                }
                int codCli = dup.dup_clibol == 0 ? dup.dup_codcli : dup.dup_clibol;
                CL_Particip p = DB_Particip.buscarParticip(codCli.ToString(), con) ?? new CL_Particip();

                Boleto boleto = new Boleto
                {
                    Cedente = cedente,
                    Carteira = objBanco.bco_posto,
                    DataProcessamento = DateTime.Today,
                    DataVencimento = dup.dup_vcto,
                    ValorBoleto = Convert.ToDecimal(dup.dup_valor),
                    NumeroDocumento = dup.dup_cod.ToString() + dup.dup_parc.ToString(),
                    NumeroDiasProtesto = dup.dup_protes,
                    PercMulta = Convert.ToDecimal(dup.dup_multa),
                    PercJurosMora = Convert.ToDecimal(dup.dup_mora),
                    ValorDescontoAntecipacao = Convert.ToDecimal(dup.dup_vldescbol),
                    DataDesconto = dup.dup_vcto
                };
                // The stored nosso número keeps the layout the remittance reads back: Sicoob with
                // its check digit last, Itaú with the 3-digit wallet first and the DAC last.
                if (CodigoBanco == 756 && dup.dup_nrbco.Length > 1)
                {
                    boleto.NossoNumero = dup.dup_nrbco.Substring(0, dup.dup_nrbco.Length - 1);
                    boleto.DigitoNossoNumero = dup.dup_nrbco.Substring(dup.dup_nrbco.Length - 1);
                }
                else if (CodigoBanco == 341 && dup.dup_nrbco.Length > 4)
                {
                    boleto.NossoNumero = dup.dup_nrbco.Substring(3, dup.dup_nrbco.Length - 4);
                    boleto.DigitoNossoNumero = dup.dup_nrbco.Substring(dup.dup_nrbco.Length - 1);
                }
                else
                {
                    boleto.NossoNumero = dup.dup_nrbco;
                }
                boleto.Sacado = new Sacado(p.p_cgc, p.p_nome);
                bool cobranca = !string.IsNullOrWhiteSpace(p.p_endcob);
                boleto.Sacado.Endereco.End = cobranca ? p.p_endcob + ", " + p.p_nrcob : p.p_ende + ", " + p.p_nr;
                boleto.Sacado.Endereco.Bairro = cobranca ? p.p_bairocob : p.p_bairro;
                boleto.Sacado.Endereco.Cidade = cobranca ? p.p_cidcob : p.p_cida;
                boleto.Sacado.Endereco.CEP = cobranca ? p.p_cepcob : p.p_cep;
                boleto.Sacado.Endereco.UF = cobranca ? p.p_estcob : p.p_est;

                string html = new BoletoBancario { CodigoBanco = CodigoBanco, Boleto = boleto }.MontaHtml();
                // The caller names the folder with Windows separators; it is made here with the running system's.
                string pasta = (caminho ?? "").Replace('\\', Path.DirectorySeparatorChar);
                if (pasta != "") Directory.CreateDirectory(pasta);
                string arquivo = Path.Combine(pasta, "Boleto_" + dup.dup_cod + "_" + dup.dup_parc + ".html");
                File.WriteAllText(arquivo, html);
                linhas.Add(new { Titulo = dup.dup_cod, Parcela = dup.dup_parc, Pagador = p.p_nome, Vencimento = dup.dup_vcto.ToShortDateString(),
                    Valor = dup.dup_valor.ToString("N2"), NossoNumero = dup.dup_nrbco, LinhaDigitavel = boleto.CodigoBarra.LinhaDigitavel, Arquivo = arquivo });
            }

            if (exibeMsg == "S")
            {
                grid.DataSource = linhas;
                ShowDialog();
            }
        }

        /// <summary>
        /// Nosso número of sequence n in the layout each bank's remittance reads: Sicoob (756) 7
        /// digits plus the check digit of cooperative, client and number (weights 3, 1, 9, 7);
        /// Itaú (341) the 3-digit wallet, 8 digits and the DAC (modulo 10 of agency, account,
        /// wallet and number); the other banks the plain sequence.
        /// </summary>
        string nossoNumero(long n, string agencia, string conta, string codCedente, string carteira)
        {
            string digitos = n.ToString();
            if (CodigoBanco == 756)
            {
                string nn = digitos.PadLeft(7, '0');
                string s = agencia.PadLeft(4, '0') + new string((codCedente ?? "").Where(char.IsDigit).ToArray()).PadLeft(10, '0') + nn;
                int[] pesos = { 3, 1, 9, 7 };
                int soma = 0;
                for (int i = 0; i < s.Length; i++) soma += (s[i] - '0') * pesos[i % 4];
                int r = soma % 11;
                return nn + (r <= 1 ? 0 : 11 - r);
            }
            if (CodigoBanco == 341)
            {
                string cart = new string((carteira ?? "").Where(char.IsDigit).ToArray()).PadLeft(3, '0');
                string nn = digitos.PadLeft(8, '0');
                string s = agencia.PadLeft(4, '0') + conta.PadLeft(5, '0') + cart + nn;
                int soma = 0;
                for (int i = s.Length - 1, peso = 2; i >= 0; i--, peso = peso == 2 ? 1 : 2)
                {
                    int v = (s[i] - '0') * peso;
                    soma += v > 9 ? v - 9 : v;
                }
                return cart + nn + ((10 - soma % 10) % 10);
            }
            return digitos;
        }
    }
}
