/*
 * Request type with nothing beyond the BaseRequest fields.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class PrintTicketCopyRequest : BaseRequest
    {
        
    }
}
