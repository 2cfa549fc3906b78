/*
 * Contract for a structure with a SignAndSend step that returns an IFileStructure, plus a
 * read-only Content string.
 */
namespace Fiskal
{
    interface IFileStructure
    {
        IFileStructure SignAndSend();
        string Content { get; }
    }
}
