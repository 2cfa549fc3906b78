/*
 * Request carrying an amount, contract number, start date, language and currency: the same fields
 * as PurchaseRequest without its installment settings.
 */
using System;
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class PreAuthorizationRequest : BaseRequest
    {
        public decimal Amount{ get; set; }
        public string ContractNumber{ get; set; }
        public DateTime StartDate{ get; set; }
        public LanguageEnum Language{ get; set; }
        public CurrencyEnum Currency{ get; set; }
    }
}
