/*
 * Returned by GetResponseType for code "05"; it adds no fields to BaseResponse.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class ReverseResponse : BaseResponse
    {
        
    }
}
