/*
 * Groups the payloads for order actions: confirming with the store's order id, invoicing with
 * electronic invoice key, number, series, date and XML, shipping with tracking details, and
 * marking when the order was delivered. Each nested type is one payload, and the outer properties
 * let one instance carry any of them.
 */
using System;

namespace CLASSE.Plug4Market
{
    public class CL_AcoesPlug
    {
        public OrderId confirm { get; set; }
        public Invoice invoice { get; set; }
        public Shipment shipment { get; set; }
        public Delivered delivered { get; set; }

        public class OrderId
        {
            public string orderIdStore { get; set; }
        }
        
        public class Invoice
        {
            public string nfeAccessKey { get; set; }
            public DateTime nfeDate { get; set; }
            public string nfeNumber { get; set; }
            public string nfeSerialNumber { get; set; }
            public string xml { get; set; }
        }
         
        public class Shipment
        {
            public string trackingNumber { get; set; }
            public string shippingCarrier { get; set; }
            public string trackingUrl { get; set; }
        }
         
        public class Delivered
        {
            public DateTime deliveredAt { get; set; }
        }
    }
}
