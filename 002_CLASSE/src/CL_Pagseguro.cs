/*
 * Describes a payment transaction as a tree of plain properties: top-level amounts, dates and
 * status text, plus nested types for the payment method, the item, the sender with phone and
 * document, and a type/value pair. The class has no constructor or parsing logic of its own. A
 * static helper turns a numeric payment-method code string into a readable Portuguese description.
 */
using System;
using System.Xml.Serialization;

namespace CLASSE
{
    public class CL_Pagseguro
    {
        public DateTime date { get; set; }
        public string code { get; set; }
        public string reference { get; set; }
        public string type { get; set; }
        public string status { get; set; }
        public DateTime lastEventDate { get; set; }
        /// <summary>
        /// paymentMethod, items and sender stay null until something assigns them.
        /// </summary>
        public PaymentMethod paymentMethod { get; set; }
        /// <summary>
        /// Amounts are stored as double, and nothing here checks how gross, discount, fee, net and
        /// extra relate to one another.
        /// </summary>
        public double grossAmount { get; set; }
        public double discountAmount { get; set; }
        public double feeAmount { get; set; }
        public double netAmount { get; set; }
        public double extraAmount { get; set; }
        public int installmentCount { get; set; }
        public int itemCount { get; set; }
        /// <summary>
        /// Items wraps a single Item, not a collection, so this shape holds at most one item even
        /// though itemCount is a number.
        /// </summary>
        public Items items { get; set; }
        public Sender sender { get; set; }
        public string paymentLink { get; set; }

        public class PaymentMethod
        {
            public string type { get; set; }
            public string code { get; set; }
        }
        public class Items
        {
            public Item item { get; set; }
        }
        public class Item
        {
            public string id { get; set; }
            public string description { get; set; }
            public double quantity { get; set; }
            public double amount { get; set; }
        }
        public class Sender
        {
            public string name { get; set; }
            public string email { get; set; }
            public Phone phone { get; set; }
            public Documents documents { get; set; }
        }
        public class Phone
        {
            public string areaCode { get; set; }
            public string number { get; set; }
        }
        /// <summary>
        /// Documents likewise wraps at most one Document.
        /// </summary>
        public class Documents
        {
            public Document document { get; set; }
        }
        /// <summary>
        /// A Document is a type/value pair, the same shape as GatewaySystem.
        /// </summary>
        public class Document
        {
            public string type { get; set; }
            public string value { get; set; }
        }
        public class GatewaySystem
        {
            public string type { get; set; }
            public string value { get; set; }
        }
        /// <summary>
        /// Compares the code as exact text against a fixed set of values and returns the matching
        /// description. Anything else falls through to "Identificador não cadastrado.", including
        /// null, padded text such as " 101", or the same number written differently. Being
        /// internal, it can only be called from within this assembly.
        /// </summary>
        internal static string identificador(string code)
        {
            // By the text returned, 1xx codes map to credit cards, 2xx to boleto, 3xx to online
            // debit, 699 to Pix and 7xx to account deposit, while 401 and 501 are single entries.
            // Returned texts are verbatim, so some end with a period or a trailing asterisk and
            // others do not, and callers comparing results must match them exactly.
            if (code == "101")
                return "Cartão de crédito Visa";
            else if (code == "102")
                return "Cartão de crédito MasterCard.";
            else if (code == "103")
                return "Cartão de crédito American Express.";
            else if (code == "104")
                return "Cartão de crédito Diners.";
            else if (code == "105")
                return "Cartão de crédito Hipercard.";
            else if (code == "106")
                return "Cartão de crédito Aura.";
            else if (code == "107")
                return "Cartão de crédito Elo.";
            else if (code == "108")
                return "Cartão de crédito PLENOCard. *";
            else if (code == "109")
                return "Cartão de crédito PersonalCard.";
            else if (code == "110")
                return "Cartão de crédito JCB.";
            else if (code == "111")
                return "Cartão de crédito Discover.";
            else if (code == "112")
                return "Cartão de crédito BrasilCard.";
            else if (code == "113")
                return "Cartão de crédito FORTBRASIL.";
            else if (code == "114")
                return "Cartão de crédito CARDBAN. *";
            else if (code == "115")
                return "Cartão de crédito VALECARD.";
            else if (code == "116")
                return "Cartão de crédito Cabal.";
            else if (code == "117")
                return "Cartão de crédito Mais!.";
            else if (code == "118")
                return "Cartão de crédito Avista.";
            else if (code == "119")
                return "Cartão de crédito GRANDCARD.";
            else if (code == "120")
                return "Cartão de crédito Sorocred.";
            else if (code == "201")
                return "Boleto Bradesco. *";
            else if (code == "202")
                return "Boleto Santander.";
            else if (code == "301")
                return "Débito online Bradesco.";
            else if (code == "302")
                return "Débito online Itaú.";
            else if (code == "303")
                return "Débito online Unibanco. *";
            else if (code == "304")
                return "Débito online Banco do Brasil.";
            else if (code == "305")
                return "Débito online Banco Real. *";
            else if (code == "306")
                return "Débito online Banrisul.";
            else if (code == "307")
                return "Débito online HSBC.";
            else if (code == "401")
                return "Saldo PagSeguro.";
            else if (code == "501")
                return "Oi Paggo. *";
            else if (code == "699")
                return "Pix.";
            else if (code == "700")
                return "Depósito em conta.";
            else if (code == "701")
                return "Depósito em conta - Banco do Brasil";
            else if (code == "702")
                return "Depósito em conta - HSBC";
            else
                return "Identificador não cadastrado.";
        }
    }
}
