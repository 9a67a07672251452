/*
 * Parses an EDR sensitivity extension reply into four numbers in the constructor: CRC, length,
 * lost and total packets received. WriteXml writes them back as elements. Unlike the other result
 * classes, it reads the values right after the base parse, with no check on the leading fields.
 */
namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [Serializable]
    public class ExtensionResult : ParseResultBase, IXmlSerializable 
    {
        private double crc;
        private double length;
        private double lost;
        private double totalPacketsReceived;

        public ExtensionResult(string result)
        {
            // The count passed here equals the number of GetNext calls that follow.
            this.Parse(result, 4);

            // The order must match the reply: CRC, length, lost, then total received.
            GetNext(out crc);
            GetNext(out length);
            GetNext(out lost);
            GetNext(out totalPacketsReceived);
        }


        public double CRC
        {
            get { return this.crc; }
        }

        public double Length
        {
            get { return this.length; }
        }

        public double Lost
        {
            get { return this.lost; }
        }

        public double TotalPacketsReceived
        {
            get { return this.totalPacketsReceived; }
        }

        #region IXmlSerializable Members
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new System.NotImplementedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // ToString without a culture argument uses the current culture, so the decimal
            // separator can vary between machines.
            writer.WriteElementString("CRC", crc.ToString());
            writer.WriteElementString("Length", length.ToString());
            writer.WriteElementString("Lost", lost.ToString());
            writer.WriteElementString("TotalPacketsReceived", totalPacketsReceived.ToString());
        }
        #endregion

    }
}
