/*
 * Response type with no members beyond those inherited from BaseResponse.
 */
using ZalroLio.Data.Enums;

namespace ZalroLio.Data.Models
{
    public class DuplicateResponse : BaseResponse
    {
    }
}
