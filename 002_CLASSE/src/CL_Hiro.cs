/*
 * Wraps one Hiro.Classes.Comunicacao instance held in hiroDll and exposes its concentrator
 * commands through thin methods. These cover link setup, Bico status, prices and locks,
 * Abastecimento reads and confirmations, cards, email settings and firmware upload. Most methods
 * forward their arguments to hiroDll and return its result. Many methods ending in Test instead
 * call it with fixed sample arguments and discard what comes back. The SetComunicacao methods
 * store the link settings through hiroDll and then replace hiroDll with a new instance, so all
 * later calls go through that one. Firmware upload is split into start, send, stop and execute
 * methods, each turning a non-OK status into an Exception whose message is meant for the user.
 */
using System;
using System.Collections.Generic;

namespace CLASSE
{
    public class CL_Hiro
    {

        /// <summary>
        /// The only state of the class. Every method uses whatever instance is stored here at call
        /// time, and only the three SetComunicacao methods replace it.
        /// </summary>
        Hiro.Classes.Comunicacao hiroDll;
        public CL_Hiro()
        {
            // PAF_ECF_COMM is set here and again on the instances built in the SetComunicacao
            // methods.
            hiroDll = new Hiro.Classes.Comunicacao();
            hiroDll.PAF_ECF_COMM = true;
        }
        public void SetComunicacaoSerial(string nomePortaCom)
        {
            try
            {
                
                // The nine-slot array has the same layout for all three link types: slot 0 is the
                // serial port name, and slots 3 to 8 are IP, port, mask, DNS, gateway and the DHCP
                // flag. Slots a link type does not use stay empty strings.
                hiroDll.SetConfiguracoesNoRegistro(Hiro.Enumeracoes.ETipoComunicacao.Serial, new string[] { nomePortaCom, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty });
                // A new instance is built after the registry is written, so the next call uses the
                // stored link settings. The new instance also gets PAF_ECF_COMM set.
                hiroDll = new Hiro.Classes.Comunicacao();
                hiroDll.PAF_ECF_COMM = true;
            }
            catch (Exception)
            {
                // The bare throw rethrows the caught exception with its original stack trace, so
                // callers see the same exception as if there were no try block. The same pattern
                // is used throughout the class.
                throw;
            }
        }
        public void SetComunicacaoUSB()
        {
            try
            {
                // USB takes no parameters, so all nine slots are empty. The instance is then
                // rebuilt and flagged exactly as in the serial case.
                hiroDll.SetConfiguracoesNoRegistro(Hiro.Enumeracoes.ETipoComunicacao.USB, new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty });
                hiroDll = new Hiro.Classes.Comunicacao();
                hiroDll.PAF_ECF_COMM = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void SetComunicacaoTCP(string ip, string porta, string mascara, string dns, string gateway, Boolean dhcp)
        {
            try
            {
                // The dhcp flag becomes the text "1" for true or "0" for false in slot 8. For
                // example, dhcp=false with porta "3001" gives slot 4 = "3001" and slot 8 = "0".
                hiroDll.SetConfiguracoesNoRegistro(Hiro.Enumeracoes.ETipoComunicacao.TCPIP, new string[] { string.Empty, string.Empty, string.Empty, ip, porta, mascara, dns, gateway, dhcp ? "1" : "0" });
                hiroDll = new Hiro.Classes.Comunicacao();
                hiroDll.PAF_ECF_COMM = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void SetNumeroSerieConcentradorTest()
        {
            try
            {
                // The returned EStatusComando is discarded, so only an exception tells the caller
                // anything went wrong. This holds for every Test method that stores the status in
                // a local.
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetNumeroSerieConcentrador("1234");
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetIDConcentradorTest()
        {
            try
            {
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetIDConcentrador(1);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Classes.Concentrador GetVersaoConcentradorTest()
        {
            try
            {
                // The Concentrador object from hiroDll is returned as it is, with nothing checked
                // or copied here.
                Hiro.Classes.Concentrador retorno= hiroDll.GetVersaoConcentrador();
                return retorno;
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Classes.Bico GetStatusBico(int numBico)
        {
            try
            {
              // numBico is passed through unchanged, with no range check in this class.
              return hiroDll.GetStatusBico(numBico);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public string GetStatusTodosBicos()
        {
            try
            {
                // Returns the text that LeStatusTodosBicos produces, without parsing it.
                return hiroDll.LeStatusTodosBicos();
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Classes.Abastecimento GetAbsPAFECF()
        {
            try
            {
                // Returns the Abastecimento read by the PAFECF variant of the read call, unlike
                // GetLeituraDeAbastecimento further down.
                return hiroDll.GetLeituraDeAbastecimentoPAFECF();
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Enumeracoes.EStatusComando SetRelogioConcentrador()
        {
            try
            {
                // Builds a 12-character yyMMddHHmmss string. Substring(2, 2) keeps the last two
                // digits of the four-digit year, and each PadLeft adds a leading zero to single
                // digits. For example, month 3 becomes "03" and second 9 becomes "09".
                string dthora = (DateTime.Now.Year.ToString()).Substring(2, 2);
                dthora += DateTime.Now.Month.ToString().PadLeft(2, '0');
                dthora += DateTime.Now.Day.ToString().PadLeft(2, '0');
                dthora += DateTime.Now.Hour.ToString().PadLeft(2, '0');
                dthora += DateTime.Now.Minute.ToString().PadLeft(2, '0');
                dthora += DateTime.Now.Second.ToString().PadLeft(2, '0');
                // The concentrator's status is returned to the caller rather than discarded.
                return hiroDll.SetRelogioConcentrador(dthora);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public DateTime GetRelogioConcentrador()
        {
            try
            {
                return hiroDll.GetRelogioConcentrador();
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetConfiguracaoBicoTest()
        {
            try
            {
                // Fills a Bico with a fixed sample configuration for number 1 and sends it.
                // GetConfiguracaoBicoTest reads the same number back.
                Hiro.Classes.Bico bico = new Hiro.Classes.Bico();
                bico.Numero = 1;
                bico.Slot = 0;
                bico.Canal = 0;
                bico.Modelo = Convert.ToChar(162);
                bico.Modo = 'A';
                bico.VirgulaPU = 3;
                bico.EnderecoLogico = 1;
                bico.PosicaoFisica = 1;
                bico.PosicaoLogica = 0;
                bico.Template = "Gilbarco_Legacy_1";
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetConfiguracaoBico(bico);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void GetConfiguracaoBicoTest()
        {
            try
            {
                // Reads back Bico 1, the number written by SetConfiguracaoBicoTest, and discards
                // the result.
                Hiro.Classes.Bico comando = hiroDll.GetConfiguracaoBico(1);
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void GetStatusBicoTest()
        {
            try
            {
                Hiro.Classes.Bico comando = hiroDll.GetStatusBico(1);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Classes.Abastecimento GetLeituraDeAbastecimento()
        {
            try
            {
                // The false argument is the same on every call; callers cannot change it through
                // this method.
                return hiroDll.GetLeituraDeAbastecimento(false);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Classes.Abastecimento SetConfirmacaoLeituraAbastecimento(Hiro.Classes.Abastecimento abastecimento)
        {
            try
            {

                Operacoes.Classes.Operacao op = new Operacoes.Classes.Operacao();
                abastecimento.Endereco = abastecimento.Endereco;
                abastecimento.EnderecoBytes = abastecimento.EnderecoBytes;
                // The caller's Abastecimento, with its Endereco and EnderecoBytes, is sent to
                // hiroDll, and the object hiroDll returns is handed back instead of the argument.
                Hiro.Classes.Abastecimento retorno = hiroDll.SetConfirmacaoLeituraAbastecimento(abastecimento);
                return retorno;
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void GetLeituraDeAbastecimentoSemApagarTest()
        {
            try
            {
                Hiro.Classes.Abastecimento comando = hiroDll.GetLeituraDeAbastecimentoSemApagar();
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetConfirmacaoLeituraAbastecimentoSemApagarTest()
        {

            try
            {
                Operacoes.Classes.Operacao op = new Operacoes.Classes.Operacao();
                Hiro.Classes.Abastecimento abastecimento = new Hiro.Classes.Abastecimento();
                // Endereco and EnderecoBytes are set from the same number, once as text and once
                // through LongTo4BytesRepresentation as four bytes. They must be kept in step if
                // the value changes.
                abastecimento.Endereco = "2752";
                abastecimento.EnderecoBytes = op.LongTo4BytesRepresentation(2752L);
                abastecimento = hiroDll.SetConfirmacaoLeituraAbastecimentoSemApagar(abastecimento);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void GetPrimeiroAbastecimentoNaoApagadoParaEnvioTest()
        {
            try
            {
                // The returned address string is discarded; GetMemoriaDeAbastecimentos takes such
                // a string as its argument.
                string endereco = hiroDll.GetPrimeiroAbastecimentoNaoApagadoParaEnvio();
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Classes.Abastecimento GetMemoriaDeAbastecimentos(string endereco)
        {
            try
            {
                
               // endereco is passed through unchanged and the Abastecimento found there is
               // returned.
               return hiroDll.GetMemoriaDeAbastecimentos(endereco);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Classes.Bico GetEncerrantesBico(int bico)
        {
            try
            {
                return hiroDll.GetEncerrantesBico(bico);
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void GetPrecoDoBicoTest()
        {
            try
            {
                Hiro.Classes.Bico bico = hiroDll.GetPrecoDoBico(1);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Enumeracoes.EStatusComando SetPrecoBico(int bico, string valor)
        {
            try
            {
                // The price goes through as a string exactly as given. Any formatting the
                // concentrator needs must be done by the caller.
                return hiroDll.SetPrecoBico(bico, valor);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void  DesbloquearBicoTest(int bico)
        {
            try
            {
                // Unlike BloquearBicoTest, this takes the Bico number from the caller.
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.DesbloquearBico(bico);
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void BloquearBicoTest()
        {
            try
            {
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.BloquearBico(1);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetValorAbastecimentoTest()
        {
            try
            {
              // The amount is passed as the text "5000" for Bico 1, so formatting is left to
              // hiroDll.
              Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetValorAbastecimento(1, "5000");
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void  SetLitrosAbastecimentoTest(int bico, string ltrs)
        {
            try
            {
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetLitrosAbastecimento(bico, ltrs);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetCadastroDeCartaoTest()
        {
            try
            {
                // Registers a Mifare card by code. The two GetCadastroDeCartao tests below use the
                // two overloads, (code, type) and (type, "1").
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetCadastroDeCartao(Hiro.Enumeracoes.ETipoCartao.Mifare, "14121634");
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void GetCadastroDeCartaoTest()
        {
            try
            {
                Hiro.Classes.Cartao cartao = hiroDll.GetCadastroDeCartao("14121634", Hiro.Enumeracoes.ETipoCartao.Mifare);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void GetCadastroDeCartaoTest1()
        {
            try
            {
                Hiro.Classes.Cartao cartao = hiroDll.GetCadastroDeCartao(Hiro.Enumeracoes.ETipoCartao.Mifare, "1");
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void DeletaRegistroDeCartaoTest()
        {
            try
            {
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.DeletaRegistroDeCartao("04121634", Hiro.Enumeracoes.ETipoCartao.Mifare);
            }
            catch (Exception)
            {

                throw;
            }
        }
        
        public void DeletaRegistroDeCartaoTest1()
        {
            try
            {
                // Uses the overload that takes the card type first, mirroring
                // GetCadastroDeCartaoTest1.
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.DeletaRegistroDeCartao(Hiro.Enumeracoes.ETipoCartao.Mifare, "1");
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void DeletaRegistroDeCArtaoTest()
        {
            try
            {
                // Passes only the card type, a third DeletaRegistroDeCartao overload.
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.DeletaRegistroDeCartao(Hiro.Enumeracoes.ETipoCartao.Mifare);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetConfiguracoesNoRegistroTest()
        {
            try
            {
                // Passes a one-element array, unlike the nine-slot arrays in the SetComunicacao
                // methods. It does not rebuild hiroDll, so the current instance keeps the settings
                // it already had.
                Boolean comando = hiroDll.SetConfiguracoesNoRegistro(Hiro.Enumeracoes.ETipoComunicacao.Serial, new string[] { "COM1" });
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void ApagarConfiguracaoTest()
        {
            try
            {
                // The Boolean result is discarded and hiroDll is not replaced afterwards.
                Boolean comando = hiroDll.ApagarConfiguracao();
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Enumeracoes.EStatusDaComunicacaoConcentrador TestarComunicacaoTest()
        {
            try
            {
                // Returns the link status so the caller can act on it, unlike most Test methods.
                Hiro.Enumeracoes.EStatusDaComunicacaoConcentrador status = hiroDll.TestarComunicacao();
                return status;
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void ApagarAbastecimentosTest()
        {
            try
            {
                Boolean comando = hiroDll.ApagarAbastecimentos();
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetConfiguracaoLanTest()
        {
            try
            {
                // These settings go through SetConfiguracaoLan on the current instance rather than
                // SetConfiguracoesNoRegistro, so hiroDll is not rebuilt. DHCP is a bool here, not
                // the "1"/"0" text used in SetComunicacaoTCP.
                var configuracao = new Hiro.Estruturas_de_Dados.SConfiguracaoTCPIP();
                configuracao.EnderecoIP = "10.1.1.200";
                configuracao.Porta = "3001";
                configuracao.Gateway = "10.1.1.1";
                configuracao.DNS = "10.1.1.1";
                configuracao.Mascara = "255.255.255.0";
                configuracao.DHCP = false;
               Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetConfiguracaoLan(configuracao);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void GetConfiguracaoLanTest()
        {
            try
            {
               Hiro.Estruturas_de_Dados.SConfiguracaoTCPIP comando = hiroDll.GetConfiguracaoLan();
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetConfiguracaoServidorSMTPTest()
        {
            try
            {
                var configuracao = new Hiro.Estruturas_de_Dados.SConfiguracaoEmail(); 
                configuracao.Endereco = "smtp.teste.example";
                configuracao.Porta = "587";
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetConfiguracaoServidorSMTP(configuracao);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Estruturas_de_Dados.SConfiguracaoEmail GetConfiguracaoServidorSMTPTest()
        {
            try
            {
                var configuracao = new Hiro.Estruturas_de_Dados.SConfiguracaoEmail();
                configuracao.Endereco = "smtp.teste.example";
                configuracao.Porta = "587";
                // The object returned by GetConfiguracaoServidorSMTP2 replaces the one built just
                // above, so the result comes only from hiroDll.
                configuracao = hiroDll.GetConfiguracaoServidorSMTP2();
                return configuracao;
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetConfiguracaoUsuarioSMTPTest()
        {
            try
            {
                var configuracao = new Hiro.Estruturas_de_Dados.SConfiguracaoEmail();
                configuracao.Usuario = "teste@fornecedor.example";
                configuracao.Senha = "teste";
                configuracao.Autenticacao = true;
                configuracao.IdentificacaoPosto = "Teste Posto";
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void GetConfiguracaoUsuarioSMTPTest()
        {
            try
            {
                var configuracao = new Hiro.Estruturas_de_Dados.SConfiguracaoEmail();
                configuracao.Usuario = "teste@fornecedor.example";
                configuracao.Senha = "teste";
                configuracao.Autenticacao = true;
                configuracao.IdentificacaoPosto = "Teste Posto";
                // The struct is passed by ref, so hiroDll can overwrite it. The filled value stays
                // local and is dropped when the method returns.
                hiroDll.GetConfiguracaoServidorSMTP(ref configuracao);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetDestinatarioSMTPTest()
        {
            try
            {
                // Stores destination Codigo 1 with Tipo 'P'. GetDestinatarioSMTPTest reads back
                // that same pair.
                var destinatario = new Hiro.Estruturas_de_Dados.SDestinatarioSMTP();
                destinatario.Codigo = 1;
                destinatario.Email = "teste@gmail.com";
                destinatario.Tipo = 'P';
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetDestinatarioSMTP(destinatario);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void GetDestinatarioSMTPTest()
        {
            try
            {
                Hiro.Estruturas_de_Dados.SDestinatarioSMTP destinatario = hiroDll.GetDestinatarioSMTP(1, 'P');
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetTipoCombustivelTest()
        {
            try
            {
                var tipoComb = new Hiro.Estruturas_de_Dados.SCombustivel();
                tipoComb.Codigo = 1;
                tipoComb.Descricao = "Gasolina Comum";
                // Writes fuel type Codigo 1, the code GetTipoCombustivelTest reads back.
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetTipoCombustivel(tipoComb);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void GetTipoCombustivelTest()
        {
            try
            {
                Hiro.Estruturas_de_Dados.SCombustivel tipoComb = hiroDll.GetTipoCombustivel(1);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public Hiro.Enumeracoes.Error Preset(string bico, double valor)
        {
            // There is no try block here, but exceptions still reach the caller exactly as they do
            // elsewhere. The result is an Error value rather than an EStatusComando.
            return hiroDll.Preset(bico, valor);
        }
        public void SetHorarioEnvioTotaisTest()
        {
            try
            {
                var hora = new Hiro.Estruturas_de_Dados.SHorarioEnvioTotais();
                hora.Codigo = 1;
                hora.Hora = 10;
                hora.Minuto = 12;
                // Stores a 10:12 send time under Codigo 1. GetHorarioEnvioTotaisTest reads Codigo
                // 1 back.
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetHorarioEnvioTotais(hora);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void GetHorarioEnvioTotaisTest()
        {
            try
            {
                Hiro.Estruturas_de_Dados.SHorarioEnvioTotais hora = hiroDll.GetHorarioEnvioTotais(1);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void GetArquivoCartoesTest()
        {
            try
            {
                // The list of Mifare cards is built by hiroDll and discarded here.
                List<Hiro.Classes.Cartao> lista = hiroDll.GetArquivoCartoes(Hiro.Enumeracoes.ETipoCartao.Mifare);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SetConfiguracaoBicoComLeitorTest()
        {
            try
            {
                Hiro.Classes.Bico bico = new Hiro.Classes.Bico();
                bico.Numero = 2;
                bico.Slot = 0;
                bico.Canal = 0;
                bico.Modelo = Convert.ToChar(162);
                bico.Modo = 'A';
                bico.VirgulaPU = 3;
                bico.EnderecoLogico = 1;
                bico.PosicaoFisica = 1;
                bico.PosicaoLogica = 0;
                bico.Template = "Gilbarco_Legacy_1";
                // Same as SetConfiguracaoBicoTest except Numero is 2 and a LeitorDeCartao is
                // attached. GetConfiguracaoBicoComLeitorTest reads number 2 back.
                bico.LeitorDeCartao = new Hiro.Classes.LeitorDeCartao();
                bico.LeitorDeCartao.IDCPU = 1;
                bico.LeitorDeCartao.PortaCPU = 1;
                Hiro.Enumeracoes.EStatusComando comando = hiroDll.SetConfiguracaoBicoComLeitor(bico);
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void GetConfiguracaoBicoComLeitorTest()
        {
            try
            {
                Hiro.Classes.Bico comando = hiroDll.GetConfiguracaoBicoComLeitor(2);
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void StartGravacaoFirmwareTest(string path)
        {
            try
            {

                // FileInfo.Length throws FileNotFoundException when the path does not exist, so a
                // missing file fails before anything is sent.
                var fileInfo = new System.IO.FileInfo(path);
                // The file's byte count is sent first. TamanhoDaAplicacaoExcedido gets its own
                // message, and every other non-OK status falls to the generic one.
                switch (hiroDll.StartGravacaoFirmware(fileInfo.Length))
                {
                    case Hiro.Enumeracoes.EStatusGravacaoFirmware.OK:
                        break;
                    case Hiro.Enumeracoes.EStatusGravacaoFirmware.TamanhoDaAplicacaoExcedido:
                        // Exceptions thrown inside the try are caught and rethrown unchanged, so
                        // the user sees this message.
                        throw new Exception("O tamanho do arquivo é maior do que o suportado pela memória. Reinicie a operação.");
                    default:
                        throw new Exception("Erro ao iniciar a gravação do novo firmware. Reinicie a operação.");
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void SendPacoteFirmwareTest(string path)
        {
            try
            {
                int sequenciaPacote = 0;
                // Each packet is one Read of up to 200 bytes into this buffer.
                var pacote = new byte[200];
                // The port is opened explicitly here. The finally block closes it even when
                // opening the file or any packet fails.
                hiroDll.AbrirComunicacaoPorta();
                using (var fs = System.IO.File.OpenRead(path))
                {
                    // fileLen counts the bytes still to send. For example, a 450-byte file is read
                    // as 200, 200 and 50 bytes, which go as sequence numbers 0, 1 and 2, and the
                    // loop ends when fileLen reaches 0.
                    int fileLen = (int)fs.Length;
                    while (fileLen > 0)
                    {
                        int bytesRead = fs.Read(pacote, 0, 200);

                        // Stops early if Read returns no data before fileLen reaches zero.
                        if (bytesRead == 0)
                            break;

                        fileLen -= bytesRead;

                        // Up to four sends in total while the status is PerdeuPacote; any other
                        // status ends the loop at once. Three losses followed by OK pass; four
                        // losses leave PerdeuPacote, which throws below.
                        var tentativas = 0;
                        Hiro.Enumeracoes.EStatusGravacaoFirmware status;
                        do
                        {

                            // A retry resends the same buffer with the same sequence number, since
                            // sequenciaPacote only advances after an OK.
                            status = hiroDll.SendPacoteFirmware(pacote, sequenciaPacote, false);
                            tentativas++;
                        } while (status == Hiro.Enumeracoes.EStatusGravacaoFirmware.PerdeuPacote && tentativas < 4);

                        // Any status other than OK aborts the upload, and the remaining packets
                        // are not sent.
                        switch (status)
                        {
                            case Hiro.Enumeracoes.EStatusGravacaoFirmware.OK:
                                break;
                            case Hiro.Enumeracoes.EStatusGravacaoFirmware.PonteiroMemoriaNaoInicializado:
                                throw new Exception("O ponteiro de memória não foi inicializado. Reinicie a operação.");
                            case Hiro.Enumeracoes.EStatusGravacaoFirmware.MemoriaCheia:
                                throw new Exception("A memória esta cheia. Reinicie a operação.");
                            case Hiro.Enumeracoes.EStatusGravacaoFirmware.PerdeuPacote:
                                throw new Exception("Houve perda de pacotes durante o envio. Reinicie a operação.");
                            case Hiro.Enumeracoes.EStatusGravacaoFirmware.ErroNaGravacao:
                                throw new Exception("Erro ao efetuar a gravação do firmware na memória. Reinicie a operação.");
                            default:
                                throw new Exception("Erro durante a gravação do novo firmware. Reinicie a operação.");
                        }

                        // The sequence number wraps from 255 back to 0, so the 257th packet goes
                        // out as 0 and the value always fits in 0..255.
                        sequenciaPacote++;
                        if (sequenciaPacote > 255)
                            sequenciaPacote = 0;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                hiroDll.FecharComunicacaoPorta();
            }


        }
        public void StopGravacaoFirmwareTest()
        {
            try
            {
                // Only OK lets the method return; FirmwareNaoExiste gets its own message.
                switch (hiroDll.StopGravacaoFirmware())
                {
                    case Hiro.Enumeracoes.EStatusGravacaoFirmware.OK:
                        break;
                    case Hiro.Enumeracoes.EStatusGravacaoFirmware.FirmwareNaoExiste:
                        throw new Exception("Não existe aplicativo novo na memória. Reinicie a operação.");
                    default:
                        throw new Exception("Erro ao encerrar a gravação do novo firmware. Reinicie a operação.");
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        public void ExecuteFirmwareTest()
        {
            try
            {
                var aguardar = true;
                var status = Hiro.Enumeracoes.EStatusGravacaoFirmware.Aguardar;
                // Calls ExecuteFirmware again for as long as it returns Aguardar. The loop ends
                // only on another status or an exception.
                do
                {
                    status = hiroDll.ExecuteFirmware();
                    if (status != Hiro.Enumeracoes.EStatusGravacaoFirmware.Aguardar)
                        aguardar = false;
                } while (aguardar);
                // The last status other than Aguardar decides the outcome: OK returns, and every
                // other value throws.
                switch (status)
                {
                    case Hiro.Enumeracoes.EStatusGravacaoFirmware.OK:
                        break;
                    case Hiro.Enumeracoes.EStatusGravacaoFirmware.ErroNaGravacao:
                        throw new Exception("Erro de gravação de memória. Reinicie a operação.");
                    case Hiro.Enumeracoes.EStatusGravacaoFirmware.FirmwareNaoExiste:
                        throw new Exception("Não existe aplicativo novo na memória. Reinicie a operação.");
                    default:
                        throw new Exception("Erro ao iniciar o novo firmware. Reinicie a operação.");

                }
            }
            catch (Exception)
            {
                throw;
            }
        }


    }

}
