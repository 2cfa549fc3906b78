using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    /// <summary>
    /// Returned by BaseResponse.GetResponseType for code "07". It adds the original and batch net
    /// amounts, a currency code, IINBIN and the receipt ticket text.
    /// </summary>
    public class BalanceEnquiryResponse : BaseResponse
    {
        public decimal OriginalAmount{ get; set; }
        public decimal BatchTotalNetAmount{ get; set; }
        public string CurrencyCode{ get; set; }
        public string IINBIN{ get; set; }
        public string TransactionReceiptTicket{ get; set; }
       
    }
}
