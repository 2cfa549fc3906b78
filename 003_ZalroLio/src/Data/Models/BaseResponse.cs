/*
 * Holds the fields shared by every response and maps a transaction-type code to the matching
 * response subclass. GetResponseType hands back a new, empty object whose runtime type decides
 * which extra properties exist. The reflection helpers in Extensions look properties up through
 * GetType(), so they can reach a subclass's fields even when the object is held as a BaseResponse.
 */
namespace ZalroLio.Data.Models
{
    public class BaseResponse
    {
        public string SystemId { get; set; }
        
        public string TransactionType { get; set; }
        
        public string TerminalId { get; set; }
        
        public string BatchNumber { get; set; }

        public string ResponseCode { get; set; }

        public string AcquirerShortName { get; set; }

        public string MasterLoyaltyNo { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }
        /// <summary>
        /// Compares the code as an exact, case-sensitive string. "07" gives a
        /// BalanceEnquiryResponse, but "7" or " 07" match no case, and neither does a null code, so
        /// all of these fall through to return null. Each call builds a new object with default
        /// values, so no state is shared between calls.
        /// </summary>
        public static BaseResponse GetResponseType(string transactionType)
        {
            switch (transactionType)
            {
                case "00":
                    return new PurchaseResponse();

                case "01":
                    return new PreAuthorizationResponse();

                case "02":
                    return new RefundResponse();

                case "03":
                    return new CompletionOrCaptureResponse();

                case "04":
                    return new VoidResponse();

                case "05":
                    return new ReverseResponse();

                case "06":
                    return new PurchaseWithInstallmentsResponse();

                case "07":
                    return new BalanceEnquiryResponse();

                case "08":
                    return new PurchaseWithTipResponse();
                
                case "09":
                    return new ReferralResponse();
                
                case "10":
                    return new CloseBatchResponse();
                
                // No case exists for "11" or codes 13 to 20 and 23 to 28, so those codes return
                // null.
                case "12":
                    return new GetTotalsResponse();

                case "21":
                    return new GetSystemIdResultResponse();
                
                case "22":
                    return new InfoResponse();
                
                case "29":
                    return new PrintReceiptResponse();
                
                case "30":
                    return new PrintTicketCopyResponse();
            }

            // Any code not listed above ends here, so callers must check for null before reading
            // or filling the result.
            return null;
        }
    }
}
