namespace MT8852BPlugIn.Standards.LowEnergy.CarrierDrift
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using MT8852BPlugIn.GPIBComms;
    using MT8852BPlugIn.Units;

    /// <summary>
    /// The Carrier drift results 
    /// </summary>
    [Serializable]
    public class Results : BaseResultsWithStandardEndParts, IParsable, IXmlSerializable
    {
        private double aveargeFn;
        private double maxPositiveFn;
        private double maxNegativeFn;
        private double driftRate;
        private double avgDrift;
        private double maxDrift;
        private double initialCarrierDrift;
        private bool initialCarrierDriftValid;
        private LEPacketType packetType;

        /// <summary>
        /// Parse the result
        /// </summary>
        /// <param name="result">results string</param>
        public void Parse(string result)
        {
            initialCarrierDriftValid = false;

            try
            {
                // A result of six parts is tried first. If that count does not fit, the parse is
                // retried expecting seven parts, the seventh being the initial carrier drift. An
                // exception from the second attempt is not caught and goes to the caller.
                this.Parse(result, 6);
            }
            catch (InvalidOperationException)
            {
                // The result also holds the initial carrier drift part.
                this.Parse(result, 7);
            }

            // When the beginning parts do not parse, every field keeps its earlier value, while
            // initialCarrierDriftValid has already been reset to false.
            if (this.ParseBeginningParts())
            {
                // The order of these reads follows the field order of the instrument's result
                // string and must not be changed.
                this.GetNext(out this.aveargeFn);
                this.GetNext(out this.maxPositiveFn);
                this.GetNext(out this.maxNegativeFn);
                this.GetNext(out this.driftRate);
                this.GetNext(out this.avgDrift);
                this.GetNext(out this.maxDrift);

                // Each value is divided by 1000 to change the instrument's units, so a reported
                // 25000 becomes 25.
                this.aveargeFn /= 1000;
                this.maxPositiveFn /= 1000;
                this.maxNegativeFn /= 1000;
                this.driftRate /= 1000;
                this.maxDrift /= 1000;
                this.avgDrift /= 1000;
                this.ParseEndParts();

                // Initial carrier drift is optional, and may not get
                // transmitted back by old firmware.
                try
                {
                    // This read is attempted only after the end parts, so the initial carrier
                    // drift field is expected after them in the string.
                    this.GetNext(out this.initialCarrierDrift);
                    this.initialCarrierDrift /= 1000;
                    this.initialCarrierDriftValid = true;
                }
                catch (Exception)
                {
                    // NaN marks the value as absent. Callers should check InitialCarrierDriftValid
                    // rather than compare against NaN.
                    this.initialCarrierDrift = double.NaN;
                    this.initialCarrierDriftValid = false;
                }

                // The packet type is decoded from the first part of the result, which holds the
                // result name.
                this.packetType = LEResultPacketTypeDecoder.GetLePacketTypeFromResultName(this.Parts[0]);
            }
        }

        /// <summary>
        /// Average fn value
        /// </summary>
        public double AverageFn
        {
            get { return this.aveargeFn; }
        }

        /// <summary>
        /// Max positive fn value
        /// </summary>
        public double MaxPositiveFn
        {
            get { return this.maxPositiveFn; }
        }

        /// <summary>
        /// Max negative fn value
        /// </summary>
        public double MaxNegativeFn
        {
            get { return this.maxNegativeFn; }
        }

        /// <summary>
        /// Drift rate
        /// </summary>
        public double DriftRate
        {
            get { return this.driftRate; }
        }

        /// <summary>
        /// Max drift
        /// </summary>
        public double MaxDrift
        {
            get { return this.maxDrift; }
        }

        /// <summary>
        /// Average drift
        /// </summary>
        public double AverageDrift
        {
            get { return this.avgDrift; }
        }

        /// <summary>
        /// The instrument should normally have reported initial carrier drift results.  Some older instruments
        /// may not have this feature.
        /// </summary>
        public bool InitialCarrierDriftValid
        {
            get { return this.initialCarrierDriftValid; }
        }
    
        /// <summary>
        /// Only valid if InitialCarrierDriftValid is true.
        /// </summary>
        public double InitialCarrierDrift
        {
            get { return this.initialCarrierDrift; }
        }

        public LEPacketType PacketType
        {
            get { return this.packetType; }
        }

        public string PacketTypeDisplayName
        {
            get { return this.packetType.ToDisplayName(); }
        }

        #region XML Serialisation methods
        /// <summary>
        /// This function is required for XmlSerialization, it returns null.
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// XMl reader function.  This is declared, but not actually implemented.
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Creation of Xml. It serializes the results
        /// </summary>
        /// <param name="writer">Xml Writer</param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);
            // The numbers are formatted with the current culture and grouping separators, so the
            // XML text depends on the locale it was written under.
            writer.WriteElementString("AverageFn", this.AverageFn.ToString("N2", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MaxPositiveFn", this.MaxPositiveFn.ToString("N2", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MaxNegativeFn", this.MaxNegativeFn.ToString("N2", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("DriftRate", this.DriftRate.ToString("N2", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            // Unlike the other values, the average and maximum drift are written with no decimals
            // ("N0").
            writer.WriteElementString("AverageDrift", this.AverageDrift.ToString("N0", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MaxDrift", this.MaxDrift.ToString("N0", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));

            if (this.initialCarrierDriftValid)
            {
                // This element is written only when the initial carrier drift was parsed, so
                // readers of the XML must allow for it to be missing.
                writer.WriteElementString("InitialCarrierDrift", this.InitialCarrierDrift.ToString("N2", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            }

            writer.WriteElementString("PacketType", this.PacketTypeDisplayName);
        }
        #endregion
    }
}
