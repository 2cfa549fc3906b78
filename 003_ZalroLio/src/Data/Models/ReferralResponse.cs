/*
 * Returned by GetResponseType for code "09"; it adds no fields to BaseResponse.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class ReferralResponse : BaseResponse
    {
        
    }
}
