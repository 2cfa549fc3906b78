using ZalroLio.Data.Models;

namespace ZalroLio.Parsing
{
    /// <summary>
    /// Converts requests to the terminal's wire format and its replies back to response objects.
    /// </summary>
    public interface IParser
    {
        BaseResponse DecodeResponse(string reply);

        string EncodeRequest(object input, string transactionType);
    }
}
