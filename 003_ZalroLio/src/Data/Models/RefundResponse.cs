/*
 * Returned by BaseResponse.GetResponseType for code "02". It holds amounts, installment data, card
 * and authorization details, receipt and batch values, and DCC-prefixed fields.
 */
using System;
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class RefundResponse : BaseResponse
    {
        public int NumberOfInstallments{ get; set; }
        public int NumberOfPostdatedMonths{ get; set; }
        /// <summary>
        /// Stored as decimals like every amount here, while the DCC rate fields below use double.
        /// </summary>
        public decimal OriginalAmount{ get; set; }
        public decimal BatchTotalNetAmount{ get; set; }
        public bool WithRedemption{ get; set; }
        public decimal ModifiedAmount{ get; set; }
        public string RetrievalReferenceNumber{ get; set; }
        public string TransactionReceiptNumber{ get; set; }
        public string BatchTotalCounter{ get; set; }
        public string AuthCode{ get; set; }
        public string AccountNumber{ get; set; }
        /// <summary>
        /// Kept as an unparsed string.
        /// </summary>
        public string ExpirationDate{ get; set; }
        public string CardholderName{ get; set; }
        public decimal DCCTransactionAmount{ get; set; }
        public string DCCCurrency{ get; set; }
        public double DCCExchangeRateWithMarkup{ get; set; }
        public double DCCMarkupPercentage{ get; set; }
        public string DCCExchangeRateDate{ get; set; }
        public string ResponseTextMessage { get; set; }
        public string CardProductName{ get; set; }
        /// <summary>
        /// Separate from the inherited ResponseCode, so the two can differ.
        /// </summary>
        public string OriginalResponseCode{ get; set; }
        /// <summary>
        /// Nullable, so a missing date is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? FirstInstallmentDate{ get; set; }
        public decimal NetAmount{ get; set; }
        public string TransactionReceiptTicket{ get; set; }
        public string CurrencyCode{ get; set; }
        public string IINBIN{ get; set; }
    }
}
