/*
 * Request carrying an amount, contract details, language, currency and installment settings on top
 * of the BaseRequest fields.
 */
using System;
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class PurchaseRequest : BaseRequest
    {
        public decimal Amount{ get; set; }
        public string ContractNumber{ get; set; }
        public DateTime StartDate{ get; set; }
        public LanguageEnum Language{ get; set; }
        public CurrencyEnum Currency{ get; set; }
        /// <summary>
        /// No check ties IsWithInstallments to the installment counts, so each of the int settings
        /// below keeps its default of 0 unless it is set.
        /// </summary>
        public bool IsWithInstallments{ get; set; }
        public int InstallmentGracePeriod{ get; set; }
        public int NumberOfInstallments{ get; set; }
        public int InstallmentType{ get; set; }
    }
}
