/*
 * Holds four calibration settings (type, channel, modulation scheme and gate width) as private
 * fields behind read-write properties, with no validation on any of them.
 */
namespace MT8852BPlugIn.Calibration
{
    internal class CustomCalConfig
    {
        private long calType;
        private int channel;
        private long modScheme;
        private float gateWidth;

        public long CalType { get => calType; set => calType = value; }

        public int Channel { get => channel; set => channel = value; }

        public long ModScheme { get => modScheme; set => modScheme = value; }

        public float GateWidth { get => gateWidth; set => gateWidth = value; }
    }
}
