using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold
{
    /// <summary>
    /// Results class for the EDR Sensitivity Test.
    /// </summary>
    [System.Serializable]
    public class DHxResults : CommonResults, IXmlSerializable
    {
        private bool earlyExitValid;

        /// <summary>
        /// Construcor for the Results.
        /// </summary>
        /// <param name="result">A string containing the results.</param>
        public DHxResults(string result)
        {
            // The read order follows the order of fields in the result string: the common fields
            // first, then the early-exit flag, then the passed part. Reordering these calls would
            // misread every field after the change.
            Parse(result, 1);
            GetNext(out earlyExitValid);
            ParsePassedPart();
        }

        /// <summary>
        /// Whether the early exit has been activated.
        /// </summary>
        public bool EarlyExitValid
        {
            get
            {
                return earlyExitValid;
            }
        }

        /// <summary>
        /// Gets the schema for the XML object.
        /// </summary>
        /// <returns>Null</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Serialises the configuration into its XML constituent elements.
        /// </summary>
        /// <param name="writer">The XmlWriter that will contain the serialised data.</param>
        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // The flag is written as a "True" or "False" element after the elements the base class
            // writes.
            writer.WriteElementString("EarlyExitValid", earlyExitValid.ToString());
        }
    }
}
