/*
 * Request that adds a SystemIdQuery string to the inherited SystemId and other fields.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class GetSystemIdResultRequest : BaseRequest
    {
        public string SystemIdQuery { get; set; }
    }
}
