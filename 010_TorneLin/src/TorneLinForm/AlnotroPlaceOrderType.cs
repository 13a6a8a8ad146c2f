using System.Collections.Generic;

namespace TorneLinForm
{
    /// <summary>
    /// Order sent to the configurator service through ExecuteExtension("AlnotroPlaceOrder"); its
    /// XML keeps the default XmlSerializer names, one element per member.
    /// </summary>
    public class AlnotroPlaceOrderType
    {
        public string CaaSPlaceOrderVersion { get; set; }

        public string DealerId { get; set; }

        public string Password { get; set; }

        public string PurchaseOrderId { get; set; }

        public string Commission { get; set; }

        public string ShippingAddressID { get; set; }

        public string Contact { get; set; }

        public string ContactMail { get; set; }

        public string PaymentMethodId { get; set; }

        public string FreightTermId { get; set; }

        public string FreightCarrierId { get; set; }

        public List<SalesOrderLineType> SalesOrderLines { get; set; } = new List<SalesOrderLineType>();
    }

    /// <summary>
    /// One order line, made from one sales order of the request.
    /// </summary>
    public class SalesOrderLineType
    {
        public int LineNumber { get; set; }

        public string HeaderID { get; set; }

        public string DetailID { get; set; }

        public string PartNumber { get; set; }

        public int Quantity { get; set; }

        public string QuantityUnit { get; set; }

        public decimal UnitPrice { get; set; }

        public string CurrencyCode { get; set; }

        public string Commission { get; set; }
    }
}
