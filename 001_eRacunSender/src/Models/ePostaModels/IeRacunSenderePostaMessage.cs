/*
 * Contract for messages that produce a request string and load themselves from an XML response
 * document.
 */
using System.Xml;

namespace eRacunSender.Models.ePostaModels
{
	public interface IeRacunSenderePostaMessage
    {
        void LoadFromResponse(XmlDocument responseBody);
		string GenerateRequest();
    }
}
