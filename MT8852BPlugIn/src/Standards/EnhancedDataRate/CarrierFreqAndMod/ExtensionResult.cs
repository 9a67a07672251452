/*
 * Parses an instrument reply into maximum and minimum guard times and writes them to XML; ReadXml
 * throws, so reading back is not supported.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using MT8852BPlugIn.Standards.BasicRate;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod
{
	[Serializable]
	public class ExtensionResult : ParseResultBase, IXmlSerializable
	{
		double maxGuardTime;
		double minGuardTime;

		public ExtensionResult( string result ) 
		{ 
			// Parse gets the reply and the count 2, then the GetNext calls read values in order:
			// the first becomes the maximum and the second the minimum.
			Parse( result, 2 );
			GetNext(out maxGuardTime);
			GetNext(out minGuardTime);
		}

		public double MaxGuardTime
		{ get{ return maxGuardTime;} }
		public double MinGuardTime
		{ get { return minGuardTime; } }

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
			// double.ToString uses the current culture, so the decimal separator written here can
			// differ between machines.
			writer.WriteElementString( "MaxGuardTime", maxGuardTime.ToString() );
			writer.WriteElementString( "MinGuardTime", minGuardTime.ToString() );
		}

		#endregion
	}
}
