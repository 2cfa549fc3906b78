/*
 * Names the supported e-invoice services, the actions performed on them, and the integer exit
 * codes the helpers return.
 */
using eRacunSender.ERacunSenderHelpers;
using eRacunSender.LogService;

namespace eRacunSender.Models
{
    enum ERacunServices
    {
        mojeRacun,
        ePosta,
        ieRacuni
    };

    enum ERacunAction
    {
        Send,
        Resend,
        GetStatus,
        Receive
    }

    enum ERacunExitCode
    {
        Success = 0,
        InvalidAppCall = 1,
        UnknownError = 10
    }
}
