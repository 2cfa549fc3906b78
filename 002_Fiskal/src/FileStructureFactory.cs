/*
 * Picks the request structure that parses and sends an input file. Invoices, checks and business
 * premises get the certificate name and password. Echo gets only the content. The chosen structure
 * then receives the timeout.
 */
using System;

namespace Fiskal
{
    /// <summary>
    /// How a reply becomes output: RespondFull writes "JIR;ZKI" and the server's errors,
    /// RespondExact writes the reply text as it came.
    /// </summary>
    enum ResponseTypes
    {
        RespondFull,
        RespondExact
    }

    static class FileStructureFactory
    {
        public static IFileStructure Create(InputFileType type, string content, string cn, string cp, long timeout)
        {
            OutputStructure structure;
            switch (type)
            {
                case InputFileType.Racun:
                    structure = new RacunStructure(content, cn, cp);
                    break;
                case InputFileType.PoslovniProstor:
                    structure = new PoslovniProstorStructure(content, cn, cp);
                    break;
                case InputFileType.Echo:
                    structure = new EchoStructure(content);
                    break;
                case InputFileType.Provjera:
                    structure = new ProvjeraStructure(content, cn, cp);
                    break;
                // An unknown type throws ArgumentException rather than FiskException, so no
                // "code;message" error lines come with it.
                default:
                    throw new ArgumentException(String.Format("Nepoznati tip ulazne datoteke '{0}'.", type));
            }

            // Timeout is assigned only after construction, so no constructor can see this value.
            structure.Timeout = timeout;
            return structure;
        }
    }
}
