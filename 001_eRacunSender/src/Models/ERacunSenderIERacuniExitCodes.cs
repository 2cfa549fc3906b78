namespace eRacunSender.Models
{
    /// <summary>
    /// Exit codes of the ieracuni helper, with the values of ERacunExitCode.
    /// </summary>
    public enum ERacunSenderIERacuniExitCodes
    {
        OK = 0,
        NotImplemented = 1,
        Error = 10
    }
}
