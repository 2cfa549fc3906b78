/*
 * Numeric error codes from 0 (NoError) to 0x19. Code files them into FiskException through
 * AddError; XMLSigner uses ServerError, CommunicationFault and InvalidSignature.
 */
namespace Fiskal
{
    enum ErrorCodes
    {
        /// <summary>
        /// Values are explicit hex numbers, so anything that stores or shows them as plain ints
        /// depends on them staying fixed.
        /// </summary>
        NoError = 0x0,
        LineTooLong = 0x1,
        DirectoryNotFound = 0x2,
        FileNotFound = 0x3,
        IOError = 0x4,
        OutOfMemory = 0x5,
        UnauthorizedAccess = 0x6,
        InvalidPath = 0x7,
        PathTooLong = 0x8,
        InsufficientPermissions = 0x9,
        CommunicationFault = 0xA,
        ServerError = 0xB,
        NoSignature = 0xC,
        NoCertificate = 0xD,
        InvalidSignature = 0xE,
        NoResponse = 0xF,
        InvalidDateFormat = 0x10,
        InvalidNumberFormat = 0x11,
        InvalidFieldValue = 0x12,
        InvalidData = 0x13,
        InvalidRowValues = 0x14,
        InvalidRequest = 0x15,
        Other = 0x16,
        IncorrectLineCount = 0x17,
        InvalidArguments = 0x18,
        UnauthorizedUsage = 0x19,
    }
}
