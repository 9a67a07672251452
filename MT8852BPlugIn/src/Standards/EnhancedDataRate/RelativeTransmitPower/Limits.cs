/*
 * Holds the lower and upper limits, in dB, for the enhanced data rate relative transmit power
 * test. The constructor first sets their default values and then passes both Number objects to
 * LoadParamaters. The objects are those named for the PDIFFLL and PDIFFLH commands. The limits can
 * be written to XML but not read back.
 */
using System;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower
{
	[Serializable]
	public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
	{
    	#region Private Data
    	private Number<double> lowerLimit = new Number<double>("Minimum",	"PDIFFLL",  0.0,	8.0, "0.0", Units.Power.dB());
		private Number<double> upperLimit = new Number<double> ("Maximum",	"PDIFFLH",	0.0,	4.0, "0.0", Units.Power.dB());
		#endregion

		#region Constructors
		public Limits()
		{
			// Runs before LoadParamaters, so the parameters are already at their defaults when
			// they are registered.
			Initialise();
			LoadParamaters(new IToCommandString[] { lowerLimit, upperLimit });
		}


		public override int GetHashCode()
		{
			// XOR of the two hashes, so swapping the two limits gives the same hash code.
			return lowerLimit.GetHashCode() ^ upperLimit.GetHashCode();
		}
		#endregion

		#region Interface
		public void Initialise()
		{
			// Defaults to 4.0 dB for the minimum and 1.0 dB for the maximum.
			lowerLimit.Value = 4.0;
			upperLimit.Value = 1.0;
		}
		#endregion
		#region Public Properties

		public Number<double> UpperLimit							// pdifflh
		{
			// Swaps in a new Number object instead of changing the value inside the current one.
			set { upperLimit = value; }
			get { return upperLimit; }
		}


		public Number<double> LowerLimit							// pdiffll
		{
			set { lowerLimit = value; }
			get { return lowerLimit; }
		}

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new System.NotSupportedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Writes the lower limit first, as text from each Number's own ToString.
            writer.WriteElementString("LowerLimit", LowerLimit.ToString());
            writer.WriteElementString("UpperLimit", UpperLimit.ToString());

        }
		#endregion

	}
}
