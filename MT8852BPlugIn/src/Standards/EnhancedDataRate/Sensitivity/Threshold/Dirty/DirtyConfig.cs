using System;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.Dirty
{
    /// <summary>Enhanced data rate Dirty threshold test configuration.</summary>
    [Serializable]
    public class DirtyConfig : ThresholdConfig, IXmlSerializable, IInitialisable
    {
        /// <summary>Determines whether a Dirty Transmitter is used.</summary>
        private bool dirtyTransmitter;

        /// <summary>Gets or sets a value indicating whether there is drift.</summary>
        private bool drift;

        /// <summary>Initialises a new instance of the <see cref="DirtyConfig" /> class.</summary>
        public DirtyConfig() : base(1.6, 16.0)
        {
            // The values 1.6 and 16.0 are passed to the threshold base class, which handles them.
            Initialise();
        }

        /// <summary>Gets a hash code for this object.</summary>
        /// <returns>
        /// This objects hash code.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^ this.dirtyTransmitter.GetHashCode() ^ this.drift.GetHashCode();
        }

        /// <summary>Resets to default settings.</summary>
        public void Initialise()
        {
            // The base threshold defaults are reset first, and then both dirty options are turned
            // on.
            base.Initialise();
            dirtyTransmitter = true;
            drift = true;
        }

        /// <summary>Gets a value indicating whether a dirty transmitter is used.</summary>
        public bool DirtyTransmitter
        {
            get
            {
                return dirtyTransmitter;
            }

            set
            {
                this.dirtyTransmitter = value;
            }
        }

        /// <summary>Gets a value indicating whether there is drift.</summary>
        public bool Drift
        {
            get
            {
                return drift;
            }

            set
            {
                drift = value;
            }
        }

        /// <summary>
        /// Returns an System.Xml.Schema.XmlSchema that describes the XML representation
        /// of the object that is produced by the System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)
        /// method and consumed by the System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)
        /// method.</summary>
        /// <returns>Returns null.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Reads the threshold settings from XML.</summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>Writes the threshold settings as XML.</summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // The drift flag is written under the name DriftState rather than Drift.
            writer.WriteElementString("DirtyTransmitter", this.dirtyTransmitter.ToString());
            writer.WriteElementString("DriftState", this.drift.ToString());
        }
    }
}
