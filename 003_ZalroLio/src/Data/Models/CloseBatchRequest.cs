/*
 * Request type that adds no fields beyond those inherited from BaseRequest.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class CloseBatchRequest : BaseRequest
    {
        
    }
}
