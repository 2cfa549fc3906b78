/*
 * Request type that adds no fields to those of BaseRequest.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class PrintReceiptRequest : BaseRequest
    {


    }
}
