using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    /// <summary>
    /// Built by GetResponseType for transaction type "21".
    /// </summary>
    public class GetSystemIdResultResponse : BaseResponse
    {
        public string SystemIdQuery { get; set; }
    }
}
