/*
 * Returned by GetResponseType for code "29"; it adds no fields to BaseResponse.
 */
namespace ZalroLio.Data.Models
{
    public class PrintReceiptResponse : BaseResponse
    {

    }
}
