using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    /// <summary>
    /// Not produced by GetResponseType; no transaction type code maps to it.
    /// </summary>
    public class GetSystemIdResultResponse : BaseResponse
    {
        public string SystemIdQuery { get; set; }
    }
}
