/*
 * Response type that adds no members to the inherited BaseResponse fields.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class DisableConsoleResponse : BaseResponse
    {
        
    }
}
