using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.LowEnergy.PERIntegrity
{
    /// <summary>
    /// LE PERI Results
    /// </summary>
    [Serializable]
    public class Results : BaseResults, IParsable, IXmlSerializable
    {
        private PacketNumberMode packetNumberMode;
        private int cycles;
        private PERResult[] perResults;
        private LEPacketType packetType;

        /// <summary>
        /// Parse the PERI command result, with encapsulated instrument data each line.
        /// </summary>
        /// <param name="result">The result.</param>
        public void Parse(string result)
        {
            // Layout as checked below: p[3] is the cycle count, each cycle takes four fields
            // starting at p[4], and the last field is the verdict. For 2 cycles that gives 13
            // fields: cycles at p[4..7] and p[8..11], verdict at p[12]. Input with fewer than four
            // fields throws before the length check runs.
            var p = result.Split(new[] { ',' });
            cycles = int.Parse(p[3]);
            perResults = new PERResult[cycles];

            // Always set to HopOffM, whatever the content of the result.
            HopStage = HopStage.HopOffM;

            if (p.Length != 5 + (4 * cycles))
            {
                throw new ArgumentException("Invalid number of cycles/result parts in LEPRI result.");
            }

            // The part count is derived from the cycles, e.g. 2 cycles gives 9.
            Parse(result, 1 + 4 * cycles);

            // For an invalid result, perResults stays filled with nulls, and Passed and packetType
            // keep their earlier values.
            if (ParseBeginningParts())
            {
                for (int i = 0; i < cycles; ++i)
                {
                    perResults[i] = new PERResult(string.Join(",", p, 4 + (4 * i), 4));
                }
                // Only the exact text "PASS" counts as a pass.
                Passed = p[p.Length - 1] == "PASS";

                // The packet type is decoded from the first parsed part.
                packetType = LEResultPacketTypeDecoder.GetLePacketTypeFromResultName(Parts[0]);
            }
        }

        /// <summary>
        /// Parses the test name, validity and packet number mode at the beginning of the result.
        /// </summary>
        /// <returns>Whether the result is valid</returns>
        protected override bool ParseBeginningParts()
        {
            // Read order must match the result string: test name, then validity flag, then packet
            // number mode.
            AbrivatedTestNames testName;
            GetNext(out testName);
            bool valid;
            GetNext(out valid);
            GetNext(out packetNumberMode);
            TestName = testName;
            Valid = valid;
            return Valid;
        }

        /// <summary>
        /// The PER results on line data
        /// </summary>
        public PERResult[] PERResults
        {
            get
            {
                return perResults;
            }
        }

        /// <summary>
        /// The packet type
        /// </summary>
        public LEPacketType PacketType
        {
            get
            {
                return packetType;
            }
        }

        /// <summary>
        /// The display name for PacketType
        /// </summary>
        public string PacketTypeDisplayName
        {
            get
            {
                return packetType.ToDisplayName();
            }
        }

        #region IXmlSerializable

        /// <summary>
        /// This method is reserved and should not be used.  When implementing the IXmlSerializable interface, you should return null (Nothing in Visual Basic) from this method, and instead, if specifying a custom schema is required, apply the XmlSchemaProviderAttribute to the class.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Xml.Schema.XmlSchema"/> that describes the XML representation of the object that is produced by the <see cref="M:System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)"/> method and consumed by the <see cref="M:System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)"/> method.
        /// </returns>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reading the results from XML is not supported.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader"/> stream from which the object is deserialized.</param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter"/> stream to which the object is serialized.</param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);

            writer.WriteElementString("PacketNumberMode", packetNumberMode.ToString());
            // Writes one Cycle element per parsed cycle, numbered from 1.
            for (int i = 0; i < cycles; ++i)
            {
                writer.WriteStartElement("Cycle");
                writer.WriteElementString("CycleNumber", (i + 1).ToString());
                perResults[i].WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteElementString("PacketType", PacketTypeDisplayName);
        }

        #endregion

    }
}
