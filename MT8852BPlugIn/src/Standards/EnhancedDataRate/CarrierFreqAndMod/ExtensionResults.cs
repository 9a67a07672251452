using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod
{
    /// <summary>Extension results for the Carrier Frequency and Modulation test.</summary>
    [Serializable]
    public class ExtensionResults : IXmlSerializable
    {
        /// <summary>The guard time results.</summary>
        private Dictionary<DataRates, ExtensionResult> guardTimeResults = new Dictionary<DataRates, ExtensionResult>();

        /// <summary>Initializes a new instance of the <see cref="ExtensionResults" /> class.</summary>
        /// <param name="result">The result.</param>
        public ExtensionResults(string result)
        {
            // The reply needs at least four comma-separated values, or string.Join throws
            // ArgumentOutOfRangeException.
            string[] parts = result.Split(',');

            // Values 0 and 1 hold the 2 Mbps guard time results, and values 2 and 3 hold the 3
            // Mbps ones.
            this.guardTimeResults.Add(DataRates.MBPS2, new ExtensionResult(string.Join(",", parts, 0, 2)));
            this.guardTimeResults.Add(DataRates.MBPS3, new ExtensionResult(string.Join(",", parts, 2, 2)));
        }

        /// <summary>Gets the guard time results.</summary>
        /// <param name="rate">The data rate.</param>
        /// <exception cref="System.InvalidOperationException">
        /// Rate not supported for these test results.
        /// </exception>
        public ExtensionResult GetGuardResults(DataRates rate)
        {
            // Only the 2 and 3 Mbps rates are stored, so asking for any other rate throws.
            if (!this.guardTimeResults.ContainsKey(rate))
            {
                throw new InvalidOperationException("Rate not supported for these test results.");
            }

            return this.guardTimeResults[rate];
        }

        /// <summary>
        /// Returns an System.Xml.Schema.XmlSchema that describes the XML representation
        /// of the object that is produced by the System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)
        /// method and consumed by the System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)
        /// method.</summary>
        /// <returns>The xml schema.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Reads a enhanced data rate carrier freq extensions results object.</summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>Writes out a enhanced data rate carrier freq extensions results object.</summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("GuardTime");
            // Each rate's result is written inside a single GuardTime element.
            this.guardTimeResults.XMLSerialize(writer);
            writer.WriteEndElement();
        }
    }
}
