namespace ZalroLio.Services
{
    /// <summary>
    /// Transport to the terminal: sends encoded requests, reads replies and acknowledges them.
    /// </summary>
    public interface ICommunicationService
    {
        string SendAndReceive(string message);

        string Receive();

        bool Send(string message);

        void SendACK(bool close = true);

        void SendNAK(bool close = true);
    }
}
