/*
 * Maps a SerialPort value to the instrument's port selection command, from PORT,A to PORT,D.
 */
using System;


namespace MT8852BPlugIn
{
    /// <summary>
    /// Extension methods for SerialPort Enum.
    /// </summary>
    [Serializable]
    public static class SerialPortCmd
    {
        public static string ToCommandString(this SerialPort serialPort)
        {
            // Any value other than PortD, PortC or PortB, including PortA, falls back to "PORT,A".
            if (serialPort == MT8852BPlugIn.SerialPort.PortD)
                return "PORT,D";
            else if (serialPort == MT8852BPlugIn.SerialPort.PortC)
                return "PORT,C";
            else if (serialPort == MT8852BPlugIn.SerialPort.PortB)
                return "PORT,B";
            else
                return "PORT,A";
        }
    }
}
