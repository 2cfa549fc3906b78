/*
 * Declares the terminal operations as synchronous calls, each taking a request object and
 * returning a typed response. Login and Maintenance report only success or failure, and
 * SendGenericCommand passes raw text both ways.
 */
using System;
using ZalroLio.Data.Models;

namespace ZalroLio.SDK
{
    /// <summary>
    /// The terminal commands that JalsaLix offers.
    /// </summary>
    public interface IJalsaLix
    {
        event EventHandler OnHold;

        PurchaseResponse Purchase(PurchaseRequest request);

        PreAuthorizationResponse PreAuthorize(PreAuthorizationRequest request);

        RefundResponse Refund(RefundRequest request);

        CompletionOrCaptureResponse CompletionOrCapture(CompletionOrCaptureRequest request);

        VoidResponse Void(VoidRequest request);

        ReverseResponse Reverse(ReverseRequest request);

        /// <summary>
        /// Reuses PurchaseRequest rather than a request type of its own.
        /// </summary>
        PurchaseWithInstallmentsResponse PurchaseWithInstallments(PurchaseRequest request);

        BalanceEnquiryResponse BalanceEnquiry(BalanceEnquiryRequest request);

        PurchaseWithTipResponse PurchaseWithTip(PurchaseWithTipRequest request);

        CloseBatchResponse CloseBatch(CloseBatchRequest request);

        GetTotalsResponse GetTotals(GetTotalsRequest request);

        bool Login();

        /// <summary>
        /// Returns the base BaseResponse rather than a dedicated subtype, so callers must inspect
        /// or cast it themselves.
        /// </summary>
        BaseResponse GetSystemIdResult(GetSystemIdResultRequest request);

        InfoResponse Info(InfoRequest request);

        bool Maintenance();

        PrintReceiptResponse PrintReceipt(PrintReceiptRequest request);

        PrintTicketCopyResponse PrintTicketCopy(PrintTicketCopyRequest request);

        string SendGenericCommand(string command);
    }
}
