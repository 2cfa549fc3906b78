/*
 * Request type with no fields beyond those inherited from BaseRequest.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class GetTotalsRequest : BaseRequest
    { 
        
    }
}
