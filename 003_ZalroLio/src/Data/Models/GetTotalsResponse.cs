/*
 * Returned by BaseResponse.GetResponseType for code "12". It adds batch amounts, the batch
 * counter, a receipt number and the receipt ticket text.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class GetTotalsResponse : BaseResponse
    {
        public decimal OriginalAmount{ get; set; }
        public decimal BatchTotalNetAmount{ get; set; }
        public string TransactionReceiptNumber{ get; set; }
        public string BatchTotalCounter{ get; set; }
        public string TransactionReceiptTicket{ get; set; }
    }
}
