using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower
{
    /// <summary>Results for the maximum power required extension tests.</summary>
    [Serializable]
    public class DHxResults : CommonResults, IXmlSerializable
    {
        /// <summary>Initialises a new instance of the <see cref="DHxResults" /> class.</summary>
        /// <param name="result">The result.</param>
        public DHxResults(string result)
        {
            // A count of 0 means no fixed number of measurement values is expected.
            Parse(result, 0);

            // Only the pass or fail part is parsed, which is why this class adds no fields of its
            // own.
            ParsePassedPart();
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

        /// <summary>Reads an enhanced data rate Sensitivity Maximum power results extension.</summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>Writes out an enhanced data rate Sensitivity Maximum power results extensions.</summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            // Everything written comes from the base results.
            base.WriteXml(writer);
        }
    }
}
