/*
 * Shapes the product payload written as JSON with Newtonsoft: dimensions, prices, stock,
 * identifiers, descriptive attributes and media, plus one SalesChannels entry per channel with
 * that channel's price and optional promotion. Required and Range attributes let DataAnnotations
 * validation check the object, and JsonProperty settings drop optional codes that are unset.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace CLASSE.Plug4Market
{
    public class CL_PlugProdutos
    {
        [Required]
        public string description { get; set; }

        [Required]
        public int height { get; set; }

        [Required]
        public int length { get; set; }

        [Required]
        public int weight { get; set; }

        [Required]
        public int width { get; set; }

        [Required]
        public string name { get; set; }

        [Required]
        public double price { get; set; }

        [Required]
        public string productId { get; set; }

        [Required]
        public string productName { get; set; }

        [Required]
        public List<SalesChannels> salesChannels { get; set; }

        [Required]
        public string sku { get; set; }

        [Required]
        public int stock { get; set; }

        public bool active { get; set; }

        /// <summary>
        /// Null or default values are left out of the JSON, so an unset anatelCode is omitted
        /// instead of written as null; anvisaCode, ean, inmetroCode, manufacturerPartNumber and
        /// mapaCode use the same setting.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string anatelCode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string anvisaCode { get; set; }
        public string brand { get; set; }
        public string categoryId { get; set; }
        public string color { get; set; }
        public string condition { get; set; }
        public double costPrice { get; set; }
        public int crossDockingDays { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ean { get; set; }
        public string flavor { get; set; }
        public string gender { get; set; }
        public List<string> images { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string inmetroCode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string manufacturerPartNumber { get; set; } //MPN

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string mapaCode { get; set; }
        public string measurementUnit { get; set; }
        public MetaFields metafields { get; set; }
        public string model { get; set; }
        public string ncm { get; set; }
        public string origin { get; set; }
        public string potency { get; set; }
        
        /// <summary>
        /// Newtonsoft only consults this default when a DefaultValueHandling setting asks for it;
        /// none is set on this property, so false is written like any other value unless serializer
        /// settings say otherwise.
        /// </summary>
        [DefaultValue(false)]
        public bool reviewed { get; set; }
        /// <summary>
        /// Non-nullable dates: when unset they hold DateTime.MinValue and are still serialized, as
        /// 0001-01-01T00:00:00.
        /// </summary>
        public DateTime saleDateEnd { get; set; }
        public DateTime saleDateStart { get; set; }

        /// <summary>
        /// Validation fails for any salePrice below 0.01, including the default 0, and reports the
        /// Portuguese message that the price must be greater than zero.
        /// </summary>
        [Range(0.01, double.MaxValue, ErrorMessage = "O preço deve ser maior que zero")]
        public double salePrice { get; set; }
        public string size { get; set; }
        public int unitMultiplier { get; set; }
        public List<string> videos { get; set; }
        public string voltage { get; set; }
        public double warranty { get; set; }

        public class SalesChannels
        {
            [Required]
            public ProductCanais id { get; set; }

            /// <summary>
            /// Omitted from the JSON when null, so a channel without a promotion sends only its id
            /// and price.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
            public ForSale forSale { get; set; }
            public double price { get; set; }
        }

        public class ForSale
        {
            public DateTime saleDateEnd { get; set; }
            public DateTime saleDateStart { get; set; }
            public double salePrice { get; set; }
        }

        public class MetaFields
        {
            public string key { get; set; }
            public string value { get; set; }
        }
    }
}
