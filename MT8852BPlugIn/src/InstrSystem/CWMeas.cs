/*
 * Runs continuous-wave measurements through the MT8852B's CommsInterface: SetConfig writes a
 * CWMEAS command and then calls the operation-complete helper, after which ReadPower and
 * ReadFrequency each query one result and parse it as a float using invariant culture.
 */
namespace MT8852BPlugIn.InstrSystem
{
    using System;

    [Serializable]
    public class CWMeas
    {
        private MT8852B mt8852b;

        public CWMeas(MT8852B mt8852b)
        {
            this.mt8852b = mt8852b;
        }

        public void SetConfig(int channel, ulong modScheme, float gateWidth)
        {
            // The gate width is multiplied by 0.001 and formatted with invariant culture, so 500
            // is sent as 0.5 with a dot as the decimal mark on every locale.
            this.mt8852b.CommsInterface.Write(string.Format("CWMEAS CHAN, {0}, {1}", channel.ToString(), (gateWidth * 0.001).ToString(System.Globalization.CultureInfo.InvariantCulture)));
            CommsHelp.OperationComplete(this.mt8852b.CommsInterface);
        }

        internal bool ReadPower(out float power)
        {
            string strPower = this.mt8852b.CommsInterface.Query("CWRESULT POWER");

            // A reply that does not parse throws InvalidOperationException quoting the reply, so
            // the method only ever returns true.
            if (!float.TryParse(strPower, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out power))
            {
                throw new InvalidOperationException(string.Format("Unable to cast string '{0}' to float value.", strPower));
            }

            return true;            
        }

        internal bool ReadFrequency(out float frequency)
        {
            string strFreqOff = this.mt8852b.CommsInterface.Query("CWRESULT FREQOFF");

            if (!float.TryParse(strFreqOff, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out frequency))
            {
                throw new InvalidOperationException(string.Format("Unable to cast string '{0}' to float value.", strFreqOff));
            }

            return true;
        }
    }
}
