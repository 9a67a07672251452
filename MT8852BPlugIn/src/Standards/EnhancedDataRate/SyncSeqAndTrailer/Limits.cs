namespace MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer
{
#region Using directives

    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using MT8852BPlugIn.Units;

#endregion

    /// <summary>
    /// Represents the limits for Enhanced Data Rate Synchronizing Sequence and Trailer
    /// </summary>
    [Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        /// <summary>
        /// The property setters replace the whole Number object. Only the objects passed to
        /// LoadParamaters in the constructor are sent to the instrument.
        /// </summary>
        public Number<double> SyncSeqBitsError2Mbps
        {
            get { return syncSeqBitsError2Mbps; }
            set { syncSeqBitsError2Mbps = value; }
        }

        public Number<double> TrailerBitsError2Mbps
        {
            get { return trailerBitsError2Mbps; }
            set { trailerBitsError2Mbps = value; }
        }

        /// <summary>
        /// Both limits are the highest percentage of bits in error allowed, from 0 to 100.
        /// </summary>
        private Number<double> syncSeqBitsError2Mbps = new Number<double>("Sync sequence bits in error", "SYNCERRLH", 1.0, 0.0, 100.0, "0", Units.Other.Percent());
        private Number<double> trailerBitsError2Mbps = new Number<double>("Trailer bits in error", "TRLERRLH", 1.0, 0.0, 100.0, "0", Units.Other.Percent());

        /// <summary>
        /// Limits
        /// </summary>
        public Limits()
        {
            Initialise();
            LoadParamaters(new IToCommandString[] { syncSeqBitsError2Mbps, trailerBitsError2Mbps });
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
        public override int GetHashCode()
        {
            return syncSeqBitsError2Mbps.GetHashCode() ^ trailerBitsError2Mbps.GetHashCode();
        }

        /// <summary>
        /// Initialises this instance.
        /// </summary>
        public void Initialise()
        {
            syncSeqBitsError2Mbps.Value = 1.0;
            trailerBitsError2Mbps.Value = 1.0;
        }

        #region IXmlSerializable Members

        /// <summary>
        /// This method is reserved and should not be used. 
        /// This method returns null.
        /// </summary>
        /// <returns>XmlSchema</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reading from XML is not supported.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteElementString("SyncSeqBitsError2Mbps", SyncSeqBitsError2Mbps.ToString());
            writer.WriteElementString("TrailerBitsError2Mbps", TrailerBitsError2Mbps.ToString());
        }

        #endregion
    }
}
