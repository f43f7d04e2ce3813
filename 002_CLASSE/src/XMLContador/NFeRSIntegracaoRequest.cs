using static System.Net.Mime.MediaTypeNames;

namespace CLASSE.XMLContador
{
    /// <summary>
    /// Parâmetros para consultar o Web Service CONSULTA NF-e SERVIÇO INTEGRAÇÃO (RS).
    /// </summary>
    public sealed class NFeRSIntegracaoRequest
    {
        /// <summary>CNPJ da empresa (raiz base). Só números.</summary>
        public string CNPJ { get; set; }

        /// <summary>Chave de acesso para consulta específica (opcional).</summary>
        public string ChaveAcessoEspecifica { get; set; }

        /// <summary>NSU para consulta específica (opcional).</summary>
        public long? NSUEspecifico { get; set; }

        /// <summary>Ambiente (Homologação/Produção).</summary>
        public Ambiente Ambiente { get; set; } = Ambiente.Homologacao;

        /// <summary>Versão do layout distNFeRS (ex.: "1.10").</summary>
        public string VersaoLayout { get; set; } = "1.10";
        /// <summary>
        /// Only an explicit null makes the client send "DorlanexPRO" instead. Modelo adds mod only
        /// when it is 55 or 65, so any other value, 0 included, sends no model filter.
        /// ChaveAcessoEspecifica and NSUEspecifico add solDFe only when set. CNPJ is reduced to
        /// digits before it is used.
        /// </summary>
        public string VersaoAplicacaoCliente { get; set; } = "Dorlanex";

        /// <summary>Modelo da NF (55 ou 65). Use 0 se não quiser limitar (retorna ambos).</summary>
        public int Modelo { get; set; } = 55;

        /// <summary>
        /// indXML: 0=Resumos, 1=Documentos (procNFe/procEventoNFe), 2=Eventos isolados.
        /// Para automação: 1 é o mais completo.
        /// </summary>
        public int IndXML { get; set; } = 1;

        /// <summary>indEmit: 0=Informações como DEST, 1=Informações como EMIT.</summary>
        public int IndEmit { get; set; } = 0;

        /// <summary>
        /// indDest: 0=Sem Manifestação; 1=Ciência confirmada;
        /// 2=Confirmação da Operação; 3=Operação não Realizada;
        /// 4=Desconhecimento da Operação;
        /// 5=Confirmação + Destinatário a Emitir a NF-e;
        /// 6=Apenas Desconhecimento da Operação;
        /// 7=Todos.
        /// Use 7 para pegar tudo (incluindo ResNFe, se indXML=2).
        /// </summary>
        public int IndDest { get; set; } = 7;

        /// <summary>Último NSU processado (0 na primeira carga).</summary>
        public long UltNSU { get; set; } = 0;

        /// <summary>Pasta para gravar os XMLs recebidos.</summary>
        public string PastaSaida { get; set; } = @"C:\Notas";
    }
}
