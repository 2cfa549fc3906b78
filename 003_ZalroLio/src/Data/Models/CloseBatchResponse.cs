/*
 * Returned by BaseResponse.GetResponseType for code "10". It adds batch amounts, the counter and
 * status, a receipt number and ticket, a currency code, response text and an original response
 * code alongside the inherited ResponseCode.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class CloseBatchResponse : BaseResponse
    {
        public decimal OriginalAmount{ get; set; }
        public decimal BatchTotalNetAmount{ get; set; }
        public string TransactionReceiptNumber{ get; set; }
        public string BatchTotalCounter{ get; set; }
        public string OriginalResponseCode{ get; set; }
        public string ResponseTextMessage{ get; set; }
        public string CurrencyCode{ get; set; }
        public string BatchStatus{ get; set; }
        public string TransactionReceiptTicket{ get; set; }
    }
}
