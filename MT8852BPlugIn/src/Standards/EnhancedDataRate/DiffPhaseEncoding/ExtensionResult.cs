/*
 * Holds the three numeric values of one extension result and writes them out as XML elements, but
 * it cannot be read back from XML.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding
{
    /// <summary>
    /// Splits an extension result into its CRC, length and lost values.
    /// </summary>
    [Serializable]
    public class ExtensionResult : ParseResultBase, IXmlSerializable
    {
        private double crc;
        public double CRC { get { return crc; } }

        private double length;
        public double Length { get { return length; } }

        private double lost;
        public double Lost { get { return lost; } }


        public ExtensionResult(String result)
        {
            // The GetNext calls must stay in this order, because the order decides which value
            // lands in CRC, Length and Lost.
            Parse(result, 3);

            GetNext(out crc);
            GetNext(out length);
            GetNext(out lost);

        }

        #region IXmlSerializable

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Values are written with double.ToString, so the text follows the current culture's
            // number format.
            writer.WriteElementString("CRC", crc.ToString());
            writer.WriteElementString("Length", length.ToString());
            writer.WriteElementString("Lost", lost.ToString());
        }

        #endregion IXmlSerializable

    }
}
