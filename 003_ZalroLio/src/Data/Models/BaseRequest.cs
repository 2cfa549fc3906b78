/*
 * Holds the request fields that every request class here inherits: system and location
 * identifiers, receipt settings, invoice and member numbers, a cash-back amount and two free-form
 * custom fields.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class BaseRequest
    {
        public string SystemId { get; set; }
        
        public string ReceiptContent { get; set; }
        
        public PrepareTicketReceiptEnum PrepareTicketReceipt { get; set; }
        
        /// <summary>
        /// A plain int rather than an enum, so no set of values is enforced, and it is 0 when not
        /// set.
        /// </summary>
        public int ReceiptTicketFormatTemplate { get; set; }
        
        public string InvoiceNumber { get; set; }
        
        public string LocationId { get; set; }
        
        public string MemberNumber { get; set; }

        /// <summary>
        /// A decimal that stays 0 when not set, the same as the Amount fields in the derived
        /// requests.
        /// </summary>
        public decimal CashBackAmount { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }
    }
}
