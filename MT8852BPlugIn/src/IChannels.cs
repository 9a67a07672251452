/*
 * Exposes the array of channels an object works on.
 */
namespace MT8852BPlugIn
{
    public interface IChannels
    {
        Channel[] Channels
        {
            get;
        }
    }
}
