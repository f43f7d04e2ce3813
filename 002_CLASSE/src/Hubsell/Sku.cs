/*
 * Product SKU model with flat fields for names, codes, EAN, tax rate, stock and line status.
 * Nested types describe dimensions, a list of images, a single attribute group and a list of
 * name/value variations.
 */
using System.Collections.Generic; 


namespace CLASSE.Hubsell
{
    public class Sku
    {
        public string nome { get; set; }
        public string nomeReduzido { get; set; }
        public string nomeReduzidoBw2 { get; set; }
        public string codigo { get; set; }
        public string modelo { get; set; }
        public string ean { get; set; }
        public float iva { get; set; }
        public string codigoErp { get; set; }
        public string codigoSellerErp { get; set; }
        public string url { get; set; }
        public bool foraDeLinha { get; set; }
        public int estoque { get; set; }
        public int estoqueMinimo { get; set; }

        /// <summary>
        /// The nested classes only declare shapes; the properties near the end of Sku hold the
        /// instances.
        /// </summary>
        public class Dimensoes
        {
            public double altura { get; set; }
            public double largura { get; set; }
            public double comprimento { get; set; }
            /// <summary>
            /// Weight is an int while the three dimensions are double, so fractional weights cannot
            /// be stored.
            /// </summary>
            public int peso { get; set; }
        }

        public class Imagens
        {
            public string maior { get; set; }
            public string menor { get; set; }
            public int ordem { get; set; }
            public string zoom { get; set; }
        }
        public class Grupos
        {
            public string nome { get; set; }
            public List<Atributos> atributos { get; set; }

            public class Atributos
            {
                public string nome { get; set; }
                public string valor { get; set; }
            }
        }
        public class Variacoes
        {
            public string nome { get; set; }
            public string valor { get; set; }
        }

        public Dimensoes dimensoes { get; set; }
        public List<Imagens> imagens { get; set; }
        /// <summary>
        /// A single Grupos rather than a list, though each group holds its own list of Atributos.
        /// </summary>
        public Grupos grupos { get; set; }
        public List<Variacoes> variacoes { get; set; }

        public string tags { get; set; }
    }
}
