/*
 * Request carrying an amount, AuthCode, reference and contract numbers, a start date, language,
 * currency and RetrievalReferenceNumber.
 */
using System;
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class CompletionOrCaptureRequest : BaseRequest
    {
        public decimal Amount{ get; set; }
        public string AuthCode{ get; set; }
        public string ReferenceNumber{ get; set; }
        public string ContractNumber{ get; set; }
        /// <summary>
        /// StartDate is a non-nullable DateTime, so when it is not set it holds DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime StartDate{ get; set; }
        public LanguageEnum Language{ get; set; }
        public CurrencyEnum Currency{ get; set; }
        public string RetrievalReferenceNumber{ get; set; }
    }
}
