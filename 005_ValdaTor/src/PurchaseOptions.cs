/*
 * Declares the purchase verb: on top of the shared options it takes the amount, an optional
 * contract, currency, language, installments and receipt mode, and the response file name. The int
 * options carry enum values that ValdaTorCaller.Purchase casts straight to the ZalroLio enums.
 */
using CommandLine;
using ZalroLio.Data.Enums;

namespace ValdaTor
{
    [Verb("purchase", HelpText = "Sends a purchase data to the POSTerminal")]
    public class PurchaseOptions : BaseOptions
    {
        /// <summary>
        /// Parsed as float and turned into decimal by Convert.ToDecimal, so --ammount 12.5 reaches
        /// the request as 12.5m.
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
        /// A name resolved against the executable's folder; an existing file there is deleted
        /// before writing.
        /// </summary>
        [Option("response", Required = true, HelpText = "FileName of the response")]
        public string ResponseFilename { get; set; }
    }
}
