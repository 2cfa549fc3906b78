/*
 * Request that points to a prior transaction by AuthCode and OrigReferenceNumber, with an amount,
 * language and currency.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class VoidRequest : BaseRequest
    {
        public decimal Amount { get; set; }
        public string AuthCode { get; set; }
        public string OrigReferenceNumber { get; set; }
        public LanguageEnum Language { get; set; }
        public CurrencyEnum Currency { get; set; }
    }
}
