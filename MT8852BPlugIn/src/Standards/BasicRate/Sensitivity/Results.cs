/*
 * Reads one sensitivity result reply into bit and frame error rates and seven packet counters,
 * then exposes them read-only and writes them as XML. Parse hands the reply to the inherited
 * parser and then pulls the fields one by one with GetNext, so the field order must match the
 * reply. WriteXml writes the inherited elements first and then this class's values. ReadXml
 * throws, so this XML can be written but not read back.
 */
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;
using System;
using System.Globalization;

namespace MT8852BPlugIn.Standards.BasicRate.Sensitivity
{
    [Serializable]
    public class Results : BaseResults, IParsable, IXmlSerializable
    {
      	#region Private Data
      	private double overallBER;
      	private double overallFER;
      	private int ferCRC;
      	private int ferLength;
      	private int ferLost;
      	private int packetsReceived;
      	private int bitErrors;
      	private int frameErrors;
      	private int packetsSent;
        #endregion

        #region Public Methods
        #region Parsing
        public void Parse(string result)
        {
            // Must run before any GetNext call, because the GetNext calls that follow read values
            // one after another from what this call sets up.
            Parse(result, 9);

            // When this returns false, no field below is read. Each field keeps the value it had
            // before, which is 0 on a new object.
            if (ParseBeginningParts())
            {
                GetNext(out overallBER);
                GetNext(out overallFER);
                
                // Sits between the two rates and the counters, so moving it shifts every later
                // GetNext onto the wrong value.
                ParsePassedPart();

                GetNext(out ferCRC);
                GetNext(out ferLength);
                GetNext(out ferLost);
                GetNext(out packetsReceived);
                GetNext(out bitErrors);
                GetNext(out frameErrors);
                GetNext(out packetsSent);
            }
        }
        #endregion
        #endregion
        #region Public Properties

        public double OverallBER { get { return overallBER; } }
        public double OverallFER { get { return overallFER; } }
        public int FERCRC { get { return ferCRC; } }
        public int FERLength { get { return ferLength; } }
        public int FERLost { get { return ferLost; } }
        public int PacketsReceived { get { return packetsReceived; } }
        public int BitErrors { get { return bitErrors; } }
        public int FrameErrors { get { return frameErrors; } }
        public int PacketsSent { get { return packetsSent; } } 

        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            // Returning null is the usual IXmlSerializable answer when no schema is supplied.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new System.NotSupportedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

			// "N3" rounds to three decimals and uses the current culture. For example, 0.12345
			// becomes "0.123" with a point, but a decimal comma in cultures that use one, so the
			// text depends on the machine's settings.
			writer.WriteElementString("BER",		overallBER.ToString("N3", CultureInfo.CurrentCulture.NumberFormat));
			writer.WriteElementString("FER",		overallFER.ToString("N3", CultureInfo.CurrentCulture.NumberFormat));
			writer.WriteElementString("FERCRC",		ferCRC.ToString());
			writer.WriteElementString("FERLength",	ferLength.ToString());
			writer.WriteElementString("FERLost",	ferLost.ToString());
			writer.WriteElementString("BitErrors",	bitErrors.ToString());
			writer.WriteElementString("FrameErrors",frameErrors.ToString());
			writer.WriteElementString("PacketsSent",packetsSent.ToString());
			// PacketsReceived is written last even though it is parsed before the error counts.
			// Element order here doesn't follow parse order.
			writer.WriteElementString("PacketsReceived",packetsReceived.ToString());
        }

        #endregion
    }
}
