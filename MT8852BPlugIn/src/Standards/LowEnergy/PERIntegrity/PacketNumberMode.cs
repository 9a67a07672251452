/*
 * Serializable choice of random or fixed packet numbering.
 */
namespace MT8852BPlugIn.Standards.LowEnergy.PERIntegrity
{
    using System;

    [Serializable]
    public enum PacketNumberMode
    {
        Random,
        Fixed
    }
}
