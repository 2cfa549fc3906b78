/*
 * Request type that adds no fields to the BaseRequest ones.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class ReverseRequest : BaseRequest
    {
        
    }
}
