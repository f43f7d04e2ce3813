/*
 * Maps one invoice information element to and from XML through XmlSerializer and has no logic of
 * its own. Each section of the document is a nested object held in a property, line items form the
 * det array, and versao and Id are written as attributes of the element itself. Reference-typed
 * sections left null are left out when serializing, so callers fill only the sections they need.
 */
namespace CLASSE
{


    /// <summary>
    /// AnonymousType means the class has no named schema type of its own and serializes only as the
    /// content of the element its parent declares.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class NFeInfNFe {
        
        private NFeInfNFeIde ideField;
        
        private NFeInfNFeEmit emitField;
        
        private NFeInfNFeDest destField;
        
        /// <summary>
        /// One det element per item line, in document order.
        /// </summary>
        private NFeInfNFeDet[] detField;
        
        private NFeInfNFeTotal totalField;
        
        private NFeInfNFeTransp transpField;
        
        private NFeInfNFeCobr cobrField;
        
        private NFeInfNFePag pagField;
        
        private NFeInfNFeInfAdic infAdicField;
        
        private decimal versaoField;
        
        private string idField;

        public NFeInfNFeIde ide {
            get {
                return this.ideField;
            }
            set {
                this.ideField = value;
            }
        }
        
        public NFeInfNFeEmit emit {
            get {
                return this.emitField;
            }
            set {
                this.emitField = value;
            }
        }
        
        public NFeInfNFeDest dest {
            get {
                return this.destField;
            }
            set {
                this.destField = value;
            }
        }
        
        /// <summary>
        /// Each array entry becomes its own det element placed directly among the sibling elements,
        /// with no wrapping element, and a null array writes no det at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("det")]
        public NFeInfNFeDet[] det {
            get {
                return this.detField;
            }
            set {
                this.detField = value;
            }
        }
        
        public NFeInfNFeTotal total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        public NFeInfNFeTransp transp {
            get {
                return this.transpField;
            }
            set {
                this.transpField = value;
            }
        }
        
        public NFeInfNFeCobr cobr {
            get {
                return this.cobrField;
            }
            set {
                this.cobrField = value;
            }
        }
        
        public NFeInfNFePag pag {
            get {
                return this.pagField;
            }
            set {
                this.pagField = value;
            }
        }
        
        public NFeInfNFeInfAdic infAdic {
            get {
                return this.infAdicField;
            }
            set {
                this.infAdicField = value;
            }
        }
        
        /// <summary>
        /// As a value type with no matching Specified flag, versao is always written, as 0 when
        /// never set; a decimal parsed from 4.00 keeps its two places when written back.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
        
        /// <summary>
        /// Written as an attribute only when not null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
