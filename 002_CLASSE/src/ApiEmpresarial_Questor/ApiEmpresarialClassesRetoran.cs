/*
 * Data shapes for a paginated entity and material API. Questor_Entidade and Questor_Materiais hold
 * single records. Each *Retorno wrapper nests a Results page with the record list, page number,
 * page count, page size and record count, beside a notifications list. The length limits on entity
 * strings come from DataAnnotations and apply only when validation is run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CLASSE.ApiEmpresarial_Questor
{
    public class Questor_Entidade
    {
        public int Codigo { get; set; }

        public int CodigoCidade { get; set; }

        /// <summary>
        /// MinLength(1) rejects an empty string but lets null pass, so with MaxLength(100) a value
        /// that is set must have 1 to 100 characters.
        /// </summary>
        [MaxLength(100)]
        [MinLength(1)]
        public string DescricaoEntidade { get; set; } 
       
        
        [MaxLength(100)]
        [MinLength(1)]
        public string DescricaoFantasia { get; set; } 
       
        
        [MaxLength(120)]
        [MinLength(1)]
        public string DescricaoEndereco { get; set; } 
       
        
        [MaxLength(40)]
        [MinLength(1)]
        public string DescricaoBairro { get; set; } 
       
        
        [MaxLength(10)]
        [MinLength(1)]
        public string NumeroCep { get; set; } 

        
        [MaxLength(20)]
        [MinLength(1)]
        public string NumeroCpfcnpj { get; set; } 
       
        
        [MaxLength(25)]
        [MinLength(1)]
        public string NumeroIe { get; set; }

        
        /// <summary>
        /// Non-nullable DateTime: if nothing is assigned, it stays DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime DataCadastro { get; set; }

        
        public DateTime DataAtualizacao { get; set; }
        public bool BoolCliente { get; set; }
        public bool BoolFornecedor { get; set; }
        public bool BoolTransportador { get; set; }
        public int NumeroNumero { get; set; }

        /// <summary>
        /// From here on only MaxLength applies, so empty strings and null both pass validation.
        /// </summary>
        [MaxLength(50)]
        public string DescricaoComplemento { get; set; }

        [MaxLength(1000)]
        public string DescricaoEmail { get; set; }

        [MaxLength(3)]
        public string NumeroDdd { get; set; }


        [MaxLength(15)]
        public string NumeroTelefone { get; set; }


        [MaxLength(15)]
        public string NumeroCelular { get; set; }


        [MaxLength(25)]
        public string NumeroIeProdutorRural { get; set; }


        [MaxLength(3)]
        public string NumeroDddCelular { get; set; }


        [MaxLength(3)]
        public string NumeroDddResidencial { get; set; }


        [MaxLength(15)]
        public string NumeroTelefoneResidencial { get; set; }


        /// <summary>
        /// Same 20-character limit as NumeroCpfcnpj but without MinLength, so it may be empty.
        /// </summary>
        [MaxLength(20)]
        public string NumeroCpfcnpjSemFormato { get; set; }

    }
    public class Questor_EntidadeRetorno
    {
        public Results results { get; set; }

        public class Results
        {
            /// <summary>
            /// Holds one page of records; the int fields next to it describe the paging.
            /// </summary>
            public List<Questor_Entidade> registros { get; set; }
            public int paginaAtual { get; set; }
            public int quantidadePaginas { get; set; }
            public int tamanhoPagina { get; set; }
            public int quantidadeRegistros { get; set; }
        }

        /// <summary>
        /// The element type is object, so entries carry no fixed schema.
        /// </summary>
        public List<object> notifications { get; set; }
    }

    public class Questor_Materiais
    {
        public int codigo { get; set; }
        public string codigoIdentificacao { get; set; }
        public int codigoUnidade { get; set; }
        public int codigoSubgrupo { get; set; }
        public string codigoGenero { get; set; }
        public string codigoNcm { get; set; }
        public string descricaoMaterial { get; set; }
        public string descricaoMaterialNf { get; set; }
        /// <summary>
        /// Stock quantities and prices use double, so fractional amounts are allowed and binary
        /// rounding applies to money values.
        /// </summary>
        public double numeroEstoqueDisponivel { get; set; }
        public double numeroEstoqueReservado { get; set; }
        public double numeroEstoqueMinimo { get; set; }
        public double numeroEstoqueMaximo { get; set; }
        public double valorVenda { get; set; }
        public double valorMinimoVenda { get; set; }
        public DateTime dataCadastro { get; set; }
        public DateTime dataAtualizacao { get; set; }
    }
    /// <summary>
    /// Same paging envelope as Questor_EntidadeRetorno, with material records in place of entities.
    /// </summary>
    public class Questor_MaterialRetorno
    {
        public Results results { get; set; }

        public class Results
        {
            public List<Questor_Materiais> registros { get; set; }
            public int paginaAtual { get; set; }
            public int quantidadePaginas { get; set; }
            public int tamanhoPagina { get; set; }
            public int quantidadeRegistros { get; set; }
        }

        public List<object> notifications { get; set; }
    }
}
