// Stand-in for Hiro.dll (Hiro.Classes.Comunicacao), the link to the fuel-pump controller
// (concentrador). No controller is attached here: every command answers that there is no
// communication, every reading returns nothing (null, "" or an empty list), and nothing is sent
// anywhere; link settings are not stored (there is no registry here), so those calls return false.
using System;
using System.Collections.Generic;
using Hiro.Estruturas_de_Dados;
using static Hiro.Enumeracoes;

namespace Hiro.Classes
{
    public class Comunicacao
    {
        public bool PAF_ECF_COMM { get; set; }

        public bool SetConfiguracoesNoRegistro(ETipoComunicacao tipo, string[] parametros) { return false; }
        public bool ApagarConfiguracao() { return false; }

        public EStatusDaComunicacaoConcentrador TestarComunicacao() { return EStatusDaComunicacaoConcentrador.SemComunicacao; }
        public void AbrirComunicacaoPorta() { }
        public void FecharComunicacaoPorta() { }

        public EStatusComando SetNumeroSerieConcentrador(string numeroSerie) { return EStatusComando.SemComunicacao; }
        public EStatusComando SetIDConcentrador(int id) { return EStatusComando.SemComunicacao; }
        public Concentrador GetVersaoConcentrador() { return null; }
        public EStatusComando SetRelogioConcentrador(string dataHora) { return EStatusComando.SemComunicacao; }
        public DateTime GetRelogioConcentrador() { return DateTime.MinValue; }

        public Bico GetStatusBico(int bico) { return null; }
        public string LeStatusTodosBicos() { return ""; }
        public EStatusComando SetConfiguracaoBico(Bico bico) { return EStatusComando.SemComunicacao; }
        public Bico GetConfiguracaoBico(int bico) { return null; }
        public EStatusComando SetConfiguracaoBicoComLeitor(Bico bico) { return EStatusComando.SemComunicacao; }
        public Bico GetConfiguracaoBicoComLeitor(int bico) { return null; }
        public Bico GetEncerrantesBico(int bico) { return null; }
        public Bico GetPrecoDoBico(int bico) { return null; }
        public EStatusComando SetPrecoBico(int bico, string valor) { return EStatusComando.SemComunicacao; }
        public EStatusComando DesbloquearBico(int bico) { return EStatusComando.SemComunicacao; }
        public EStatusComando BloquearBico(int bico) { return EStatusComando.SemComunicacao; }
        public EStatusComando SetValorAbastecimento(int bico, string valor) { return EStatusComando.SemComunicacao; }
        public EStatusComando SetLitrosAbastecimento(int bico, string litros) { return EStatusComando.SemComunicacao; }
        public Error Preset(string bico, double valor) { return Error.SemComunicacao; }

        public Abastecimento GetLeituraDeAbastecimentoPAFECF() { return null; }
        public Abastecimento GetLeituraDeAbastecimento(bool apagar) { return null; }
        public Abastecimento GetLeituraDeAbastecimentoSemApagar() { return null; }
        public Abastecimento GetMemoriaDeAbastecimentos(string endereco) { return null; }
        public string GetPrimeiroAbastecimentoNaoApagadoParaEnvio() { return ""; }
        public bool ApagarAbastecimentos() { return false; }

        public Abastecimento SetConfirmacaoLeituraAbastecimento(Abastecimento abastecimento)
        {
            abastecimento.StatusConfirmacaoLeitura = EStatusConfirmacaoLeitura.SemComunicacao;
            return abastecimento;
        }

        public Abastecimento SetConfirmacaoLeituraAbastecimentoSemApagar(Abastecimento abastecimento)
        {
            abastecimento.StatusConfirmacaoLeitura = EStatusConfirmacaoLeitura.SemComunicacao;
            return abastecimento;
        }

        public EStatusComando SetCadastroDeCartao(ETipoCartao tipo, string codigo) { return EStatusComando.SemComunicacao; }
        public Cartao GetCadastroDeCartao(string codigo, ETipoCartao tipo) { return null; }
        public Cartao GetCadastroDeCartao(ETipoCartao tipo, string posicao) { return null; }
        public EStatusComando DeletaRegistroDeCartao(string codigo, ETipoCartao tipo) { return EStatusComando.SemComunicacao; }
        public EStatusComando DeletaRegistroDeCartao(ETipoCartao tipo, string posicao) { return EStatusComando.SemComunicacao; }
        public EStatusComando DeletaRegistroDeCartao(ETipoCartao tipo) { return EStatusComando.SemComunicacao; }
        public List<Cartao> GetArquivoCartoes(ETipoCartao tipo) { return new List<Cartao>(); }

        public EStatusComando SetConfiguracaoLan(SConfiguracaoTCPIP configuracao) { return EStatusComando.SemComunicacao; }
        public SConfiguracaoTCPIP GetConfiguracaoLan() { return new SConfiguracaoTCPIP(); }
        public EStatusComando SetConfiguracaoServidorSMTP(SConfiguracaoEmail configuracao) { return EStatusComando.SemComunicacao; }
        public SConfiguracaoEmail GetConfiguracaoServidorSMTP2() { return new SConfiguracaoEmail(); }
        public void GetConfiguracaoServidorSMTP(ref SConfiguracaoEmail configuracao) { }
        public EStatusComando SetDestinatarioSMTP(SDestinatarioSMTP destinatario) { return EStatusComando.SemComunicacao; }
        public SDestinatarioSMTP GetDestinatarioSMTP(int codigo, char tipo) { return new SDestinatarioSMTP(); }
        public EStatusComando SetTipoCombustivel(SCombustivel combustivel) { return EStatusComando.SemComunicacao; }
        public SCombustivel GetTipoCombustivel(int codigo) { return new SCombustivel(); }
        public EStatusComando SetHorarioEnvioTotais(SHorarioEnvioTotais horario) { return EStatusComando.SemComunicacao; }
        public SHorarioEnvioTotais GetHorarioEnvioTotais(int codigo) { return new SHorarioEnvioTotais(); }

        public EStatusGravacaoFirmware StartGravacaoFirmware(long tamanho) { return EStatusGravacaoFirmware.SemComunicacao; }
        public EStatusGravacaoFirmware SendPacoteFirmware(byte[] pacote, int sequencia, bool ultimo) { return EStatusGravacaoFirmware.SemComunicacao; }
        public EStatusGravacaoFirmware StopGravacaoFirmware() { return EStatusGravacaoFirmware.SemComunicacao; }
        public EStatusGravacaoFirmware ExecuteFirmware() { return EStatusGravacaoFirmware.SemComunicacao; }
    }
}
