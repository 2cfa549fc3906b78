/*
 * Declares the refund verb, with the same option set as purchase. ValdaTorCaller.Refund turns it
 * into a RefundRequest stamped with the current time and writes the outcome to the named response
 * file.
 */
using CommandLine;
using ZalroLio.Data.Enums;

namespace ValdaTor
{
    [Verb("refund", HelpText = "Starts the cancelation process on the POSTerminal")]
    public class RefundOptions : BaseOptions
    {
        /// <summary>
        /// Converted with Convert.ToDecimal, so --ammount 25.5 becomes 25.5m in the RefundRequest.
        /// </summary>
        [Option("ammount", Required = true, HelpText = "Ammount of the invoice.")]
        public float Amount { get; set; }

        [Option("contract", Required = false, HelpText = "Contract number")]
        public string ContractNumber { get; set; }

        [Option("currency", Required = false, HelpText = "Currency, see CurrencyEnum for more details. ", Default = (int)CurrencyEnum.HRK)]
        public int Currency { get; set; }
        [Option("language", Required = false, HelpText = "Language, default is CRO, see LanguageEnum for more details. ", Default = (int)LanguageEnum.CRO)]
        public int Language { get; set; }

        [Option("installments", Required = false, HelpText = "Is with installments, default is false", Default = false)]
        public bool Installments { get; set; }

        [Option("printticket", Required = false, HelpText = "Where to print the receipt. Default is PrintAllOnPos (1). See details in PrepareTicketReceiptEnum", Default = (int)PrepareTicketReceiptEnum.PrintAllOnPOS)]
        public int PrintTicketOption { get; set; }

        /// <summary>
        /// Receives the serialized RefundResponse, or an ERROR-coded RefundResponse when the refund
        /// call throws.
        /// </summary>
        [Option("response", Required = true, HelpText = "FileName of the response")]
        public string ResponseFilename { get; set; }
    }
}
