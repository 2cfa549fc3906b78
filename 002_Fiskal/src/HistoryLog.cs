using System;

namespace Fiskal
{
    enum QueryType
    {
        Invoice,
        Shop,
        Echo,
        Check
    }

    enum ResultType
    {
        Success,
        ServerError,
        InputError,
        TransferError,
        CertificateError
    }

    /// <summary>
    /// Two lines for the -history file: what was asked (time, request type, id) and how it ended.
    /// </summary>
    static class HistoryLog
    {
        private static string firstLine = "";
        private static string secondLine = "";

        public static void SetFirstLine(QueryType query, string id)
        {
            firstLine = String.Format("{0:dd.MM.yyyy HH:mm:ss};{1};{2}", DateTime.Now, query, id);
        }

        public static void SetSecondLine(ResultType result, string message)
        {
            secondLine = String.Format("{0};{1}", result, message);
        }

        public static string OutputText
        {
            get { return firstLine + Environment.NewLine + secondLine + Environment.NewLine; }
        }
    }
}
