// Stand-in for Hiro.dll: the data the fuel-pump controller library hands back (nozzle, fueling,
// card, controller). Plain holders with only the members the program uses.
using System;
using static Hiro.Enumeracoes;

namespace Hiro.Classes
{
    public class Bico
    {
        public int Numero { get; set; }
        public int Slot { get; set; }
        public int Canal { get; set; }
        public char Modelo { get; set; }
        public char Modo { get; set; }
        public int VirgulaPU { get; set; }
        public int EnderecoLogico { get; set; }
        public int PosicaoFisica { get; set; }
        public int PosicaoLogica { get; set; }
        public string Template { get; set; }
        public LeitorDeCartao LeitorDeCartao { get; set; }
        public string EncerranteLitro { get; set; }
        public string EncerranteLitroInicial { get; set; }
        public double ValorPorLitro { get; set; }
        public double LitrosNaBomba { get; set; }
    }

    public class LeitorDeCartao
    {
        public int IDCPU { get; set; }
        public int PortaCPU { get; set; }
    }

    public class Abastecimento
    {
        public int ID { get; set; }
        public string Endereco { get; set; }
        public byte[] EnderecoBytes { get; set; }
        public Bico Bico { get; set; }
        public DateTime DataHora { get; set; }
        public double LitrosAbastecidos { get; set; }
        public double ValorPorLitro { get; set; }
        public double ValorAbastecido { get; set; }
        public string Status { get; set; }
        public EStatusConfirmacaoLeitura StatusConfirmacaoLeitura { get; set; }
    }

    public class Cartao
    {
    }

    public class Concentrador
    {
    }
}
