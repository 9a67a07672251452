/*
 * Holds the plug-in's settings: one MT8852B serial string, which starts empty rather than null.
 */
using System;

namespace MT8852BPlugIn
{
    [Serializable()]
    public class PlugInSettings
    {
        private string mt8852BSerial;

        public PlugInSettings()
        {
            mt8852BSerial = string.Empty;
        }

        public string Mt8852BSerial
        {
            get { return mt8852BSerial; }
            set { mt8852BSerial = value; }
        }
    }
}
