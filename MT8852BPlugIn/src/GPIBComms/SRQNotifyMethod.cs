/*
 * Chooses whether service requests arrive by interrupt or by polling.
 */
namespace MT8852BPlugIn.GPIBComms
{
    public enum SRQNotifyMethod
    {
        Interrupt,
        Polling
    }
}
