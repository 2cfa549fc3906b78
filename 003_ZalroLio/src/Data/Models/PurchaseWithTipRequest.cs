using System;
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    /// <summary>
    /// Request carrying a purchase amount with a separate TipAmount, contract details, three
    /// Ext-prefixed identifiers and a currency. Unlike PurchaseRequest, it has no language or
    /// installment fields.
    /// </summary>
    public class PurchaseWithTipRequest : BaseRequest
    {
        public decimal Amount { get; set; }

        public string ContractNumber { get; set; }

        public DateTime StartDate { get; set; }

        public string ExtTerminalId { get; set; }

        public string ExtMerchantId { get; set; }

        public string ExtReferenceNumber { get; set; }

        public CurrencyEnum Currency { get; set; }

        public decimal TipAmount { get; set; }
    }
}
