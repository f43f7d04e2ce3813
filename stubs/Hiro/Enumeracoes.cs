// Stand-in for Hiro.dll: its status enumerations and data structures. SemComunicacao is the
// answer of every command while no controller is attached.
namespace Hiro
{
    public static class Enumeracoes
    {
        public enum ETipoComunicacao { Serial, USB, TCPIP }
        public enum ETipoCartao { Mifare }
        public enum EStatusComando { OperacaoSucesso, SemComunicacao }
        public enum EStatusConfirmacaoLeitura { OperacaoSucesso, SemComunicacao }
        public enum EStatusDaComunicacaoConcentrador { Conectado, SemComunicacao }
        public enum Error { Nenhum, SemComunicacao }
        public enum EStatusGravacaoFirmware
        {
            OK, Aguardar, TamanhoDaAplicacaoExcedido, PonteiroMemoriaNaoInicializado, MemoriaCheia,
            PerdeuPacote, ErroNaGravacao, FirmwareNaoExiste, SemComunicacao
        }
    }
}

namespace Hiro.Estruturas_de_Dados
{
    public struct SConfiguracaoTCPIP
    {
        public string EnderecoIP { get; set; }
        public string Porta { get; set; }
        public string Mascara { get; set; }
        public string DNS { get; set; }
        public string Gateway { get; set; }
        public bool DHCP { get; set; }
    }

    public struct SConfiguracaoEmail
    {
        public string Endereco { get; set; }
        public string Porta { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public bool Autenticacao { get; set; }
        public string IdentificacaoPosto { get; set; }
    }

    public struct SDestinatarioSMTP
    {
        public int Codigo { get; set; }
        public string Email { get; set; }
        public char Tipo { get; set; }
    }

    public struct SCombustivel
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
    }

    public struct SHorarioEnvioTotais
    {
        public int Codigo { get; set; }
        public int Hora { get; set; }
        public int Minuto { get; set; }
    }
}
