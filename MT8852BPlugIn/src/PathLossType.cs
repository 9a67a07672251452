/*
 * Serializable path loss choice: off, fixed, table or pad.
 */
namespace MT8852BPlugIn
{
    using System;

    [Serializable]
    public enum PathLossType
    {
        Off,
        Fixed,
        Table,
        Pad
    }
}
