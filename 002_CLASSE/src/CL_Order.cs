using System;
using System.Collections.Generic;

namespace CLASSE
{
    /// <summary>
    /// A marketplace order as the marketplace order report prints it: one dataset per part
    /// (shipping, billing, invoice, shipment), the payment and item lists, and the dated status
    /// history. Only the members that the report reads are declared.
    /// </summary>
    public class CL_Order
    {
        public Shipping shipping { get; set; }
        public Billing billing { get; set; }
        public Invoice invoice { get; set; }
        public Shipment shipment { get; set; }
        public List<PaymentMethod> paymentMethods { get; set; } = new List<PaymentMethod>();
        public List<OrderItem> orderItems { get; set; } = new List<OrderItem>();
        public List<StatusUpdate> statusUpdateDate { get; set; } = new List<StatusUpdate>();

        public class Shipping { }
        public class Billing { }
        public class Invoice { }
        public class Shipment { }
        public class PaymentMethod { }
        public class OrderItem { }

        /// <summary>
        /// One status change, e.g. CREATED, APPROVED, INVOICED, SHIPPED, COMPLETED.
        /// </summary>
        public class StatusUpdate
        {
            public string status { get; set; }
            public DateTime updateDate { get; set; }
        }
    }
}
