/*
 * Serializable choice of counting transmitted or received packets.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum PacketCountMethodType
    {
        Transmitted,
        Received
    }
}
