/*
 * Returned by GetResponseType for code "30"; it adds the receipt ticket string.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class PrintTicketCopyResponse : BaseResponse
    {
        public string TransactionReceiptTicket { get; set; }
    }
}
