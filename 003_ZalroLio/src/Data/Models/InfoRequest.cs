/*
 * Request type that adds nothing to the BaseRequest fields.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class InfoRequest : BaseRequest
    {
   
    }
}
