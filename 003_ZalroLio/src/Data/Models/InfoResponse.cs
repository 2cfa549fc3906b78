/*
 * Returned by GetResponseType for code "22"; it adds the batch status and the receipt ticket.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class InfoResponse : BaseResponse
    {
        public string BatchStatus { get; set; }

        public string TransactionReceiptTicket { get; set; }
    }
}
