/*
 * Holds the RMS, peak and 99% packet DEVM limits for a carrier frequency and modulation test, each
 * a unitless Number<double> with a two-decimal format. The constructor stores default values but
 * does not apply them. Initialise copies the defaults into the three numbers and can be called
 * again to reset them. Each command name starts with a prefix given by the caller, so one class
 * serves several command sets.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using MT8852BPlugIn.Standards.BasicRate;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod
{	
	[Serializable]
	public class EVMLimits : IXmlSerializable, IInitialisable
	{
		#region Member Variables
		private Number<double> rms;
		private Number<double> peak;
		private Number<double> packets;

		private double defaultRMS, defaultPeak, defaultPackets;
		#endregion

		#region Construction, Initialisation

		public EVMLimits( string gpibExtension, double rms, double peak, double packets ) 
		{
			// The prefix goes in front of each command name, so a prefix of "A" gives "ARMSDEVM",
			// "APKDEVM" and "APCTDEVM".
			this.rms = new Number<double>("RMS DEVM limit value",	gpibExtension+"RMSDEVM", 0d, 1d, "0.00", Other.None());
			this.peak = new Number<double>("Peak DEVM limit value", gpibExtension+"PKDEVM", 0d, 1d, "0.00", Other.None());
			this.packets = new Number<double>("99% packet DEVM limit value", gpibExtension+"PCTDEVM", 0d, 1d, "0.00", Other.None() );

			// These defaults stay unused until Initialise runs.
			defaultRMS = rms;
			defaultPeak = peak;
			defaultPackets = packets;
		}

		public override int GetHashCode()
		{
			// XORs the three members' hashes, so their order has no effect.
			return rms.GetHashCode() ^ peak.GetHashCode() ^ packets.GetHashCode();
		}

		public void Initialise() 
		{
			rms.Value = defaultRMS;
			peak.Value = defaultPeak;
			packets.Value = defaultPackets;
		}
		#endregion

		#region Properties
		public Number<double> RMS
		{ get { return rms; } }
		public Number<double> Peak
		{ get { return peak; } }
		public Number<double> Packets
		{ get { return packets; } }
		#endregion

		#region IXmlSerializable Members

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
			// Writes RMS, Peak and Packets elements from the numbers' ToString text.
			writer.WriteElementString( "RMS", rms.ToString() );
			writer.WriteElementString( "Peak", peak.ToString() );
			writer.WriteElementString( "Packets", packets.ToString() );
		}

		#endregion
	}
}
