/*
 * Request with an amount, AuthCode, reference and contract numbers, a start date, language and
 * currency: the fields of CompletionOrCaptureRequest except RetrievalReferenceNumber.
 */
using System;
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class RefundRequest : BaseRequest
    {
        public decimal Amount { get; set; }
        public string AuthCode { get; set; }
        public string ReferenceNumber { get; set; }
        public string ContractNumber { get; set; }
        public DateTime StartDate { get; set; }
        public LanguageEnum Language { get; set; }
        public CurrencyEnum Currency { get; set; }
    }
}
