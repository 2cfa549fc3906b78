/*
 * Request that adds an amount and a currency to the BaseRequest fields.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class BalanceEnquiryRequest : BaseRequest
    {
        public decimal Amount{ get; set; }

        public CurrencyEnum Currency{ get; set; }
    }
}
