/*
 * Response type that adds nothing to the BaseResponse fields.
 */
namespace ZalroLio.Data.Models
{
    public class GenericResponse : BaseResponse
    {
    }
}
