/*
 * Parses one comma-separated result line for the carrier frequency and modulation test into
 * separate 2 Mbps and 3 Mbps packet results plus extension results, and writes them as XML.
 * Results.Parse slices the line and gives each packet slice the shared two-field prefix. It then
 * parses its own base state from that prefix and a combined validity flag. Passed and WriteXml
 * only count or emit a packet result when it is valid, while the extension block is always
 * written.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Globalization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod
{
    [Serializable]
    public class Results : BaseResults, IParsable, IXmlSerializable
    {
        private DHxResults results2mbps;
        private DHxResults results3mbps;
        private ExtensionResults extensionResults;

        public void Parse(string result)
        {
            // The line needs at least 24 fields: 2 shared, 9 per packet type at indexes 2–10 and
            // 11–19, and 4 extension fields at 20–23. A shorter line makes string.Join throw
            // ArgumentOutOfRangeException.
            string[] simpleResults = result.Split(new char[] { ',' });

            string beginningOfResults = simpleResults[0] + "," + simpleResults[1] + ",";

            this.results2mbps = new DHxResults(beginningOfResults + string.Join(",", simpleResults, 2, 9));
            this.results3mbps = new DHxResults(beginningOfResults + string.Join(",", simpleResults, 11, 9));
            this.extensionResults = new ExtensionResults(string.Join(",", simpleResults, 20, 4));

            // The combined result reads as valid when either packet type is valid; for example, 2
            // Mbps valid and 3 Mbps not valid gives the prefix plus 'TRUE'.
            base.Parse(beginningOfResults + (this.results2mbps.Valid || this.results3mbps.Valid ? "TRUE" : "FALSE"), -1);
            base.ParseBeginningParts();
        }

        public override bool Passed
        {
            get
            {
                // A packet type that is not valid is ignored rather than failed, so the test
                // passes when every valid type passed. With neither type valid, it passes.
                return (this.results2mbps.Valid && this.results2mbps.Passed || !this.results2mbps.Valid) &&
                    (this.results3mbps.Valid && this.results3mbps.Passed || !this.results3mbps.Valid);
            }
        }

        public DHxResults Results2MBPS
        {
            get { return this.results2mbps; }
        }

        public DHxResults Results3MBPS
        {
            get { return this.results3mbps; }
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // Invalid packet results are left out entirely, and valid ones are told apart by the
            // PacketType attribute MBPS2 or MBPS3.
            if (this.results2mbps.Valid)
            {
                writer.WriteStartElement("DHxPacket");
                writer.WriteAttributeString("PacketType", "MBPS2");
                results2mbps.WriteXml(writer);
                writer.WriteEndElement();
            }

            if (this.results3mbps.Valid)
            {
                writer.WriteStartElement("DHxPacket");
                writer.WriteAttributeString("PacketType", "MBPS3");
                this.results3mbps.WriteXml(writer);
                writer.WriteEndElement();
            }

            writer.WriteStartElement("Extension");
            this.extensionResults.WriteXml(writer);
            writer.WriteEndElement();
        }
    }

    [Serializable]
    public class DHxResults : BaseResults, IXmlSerializable
    {
        private double rms; // Q1 - decimals 3
        private double peak; // Q2 - decimals 3
        private double packets; // Q3 - decimals 2
        private double avgRMS; // Q4 - decimals 3
        private double initFreq; // Q5 - decimals 1
        private double freq;
        private double block;

        public DHxResults(string result)
        {
            // The slice is the prefix plus nine fields. The seven values are read in order only
            // when the beginning parts parse; otherwise they stay 0 and the pass part is not read.
            base.Parse(result, 7);
            if (base.ParseBeginningParts())
            {
                GetNext(out this.rms);
                GetNext(out this.peak);
                GetNext(out this.packets);
                GetNext(out this.avgRMS);
                GetNext(out this.initFreq);
                GetNext(out this.freq); 
                GetNext(out this.block);

                
                base.ParsePassedPart();
            }
        }

        public double RMS
        {
            get { return this.rms; }
        }

        public double Peak
        {
            get { return this.peak; }
        }

        public double Packets
        {
            get { return this.packets; }
        }

        public double AverageRMS
        {
            get { return this.avgRMS; }
        }

        public double InitialFrequency
        {
            get { return this.initFreq; }
        }

        public double Frequency
        {
            get { return this.freq; }
        }

        public double Block
        {
            get { return this.block; }
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // N formats use the current culture with group separators, e.g. an RMS of 1234.5678 is
            // written as '1,234.568' under en-US. The text therefore depends on the machine's
            // culture.
            writer.WriteElementString("RMS", this.rms.ToString("N3", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Peak", this.peak.ToString("N3", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Packets", this.packets.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("AverageRMS", this.avgRMS.ToString("N3", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("InitialFrequency", this.initFreq.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Frequency", this.freq.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Block", this.block.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
        }

        #endregion
    }
}
