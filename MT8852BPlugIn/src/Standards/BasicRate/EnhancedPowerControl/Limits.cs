/*
 * Holds the four dB limits of the enhanced power control test as Number<double> items, each tied
 * to its own command name, registers them with the AutoCmdParameters base, and writes them to XML.
 * The constructor sets the defaults through Initialise, which can be called again later to restore
 * them. ReadXml throws, so the XML form is output only.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl
{	
	[Serializable]
	public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
	{
		#region Member Variables
		/// <summary>
		/// Each limit gets a display name, a command name such as MXSTEPLIM, two numeric arguments
		/// of 1 and 10, a one-decimal format and the dB unit.
		/// </summary>
		private Number<double> maxPowerStep = new Number<double>("Maximum step", "MXSTEPLIM", 1d, 10d, "0.0", Power.dB() );
		private Number<double> minPowerStep = new Number<double>("Minimum step", "MNSTEPLIM", 1d, 10d, "0.0", Power.dB() );
		private Number<double> maxPowerDiff = new Number<double>("Maximum power difference", "MXEPCLIM", 1d, 10d, "0.0", Power.dB() );
		private Number<double> maxPowerRepeatability = new Number<double>("Maximum power repeatability", "MXRPTLIM", 1d, 10d, "0.0", Power.dB() );
		#endregion

		#region Construction, Initialisation
		public Limits()
		{
			// Defaults are assigned before the numbers are handed to LoadParamaters, so they
			// already hold values when they are registered.
			Initialise();

			LoadParamaters( new IToCommandString[] { 
									maxPowerStep, 
									minPowerStep, 
									maxPowerDiff, 
									maxPowerRepeatability } );
		}

		/// <summary>
		/// Combines the four members' hashes by XOR, so the result does not depend on the order of
		/// the terms.
		/// </summary>
		public override int GetHashCode()
		{
			return	maxPowerStep.GetHashCode() ^ 
					maxPowerDiff.GetHashCode() ^ 
					minPowerStep.GetHashCode() ^ 
					maxPowerRepeatability.GetHashCode();
		}

		public void Initialise() 
		{
			// Defaults are a maximum step of 8 dB, a minimum step of 2 dB, a maximum power
			// difference of 10 dB and a repeatability of 3 dB.
			maxPowerStep.Value = 8;
			minPowerStep.Value = 2;;
			maxPowerDiff.Value = 10 ;
			maxPowerRepeatability.Value = 3;
		}
		#endregion

		#region Properties
		public Number<double> MinimumPowerStep
		{ get { return minPowerStep; } }
		public Number<double> MaximumPowerStep
		{ get { return maxPowerStep; } }
		public Number<double> MaximumPowerDifference
		{ get { return maxPowerDiff; } }
		public Number<double> MaximumPowerRepeatability
		{ get { return maxPowerRepeatability; } }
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
			// Writes four child elements, MaxStep, MinStep, MaxPwrDiff and MaxPwrRepeat, each
			// holding its Number's ToString text.
			writer.WriteElementString( "MaxStep", MaximumPowerStep.ToString() );
			writer.WriteElementString( "MinStep", MinimumPowerStep.ToString() );
			writer.WriteElementString( "MaxPwrDiff", MaximumPowerDifference.ToString() );
			writer.WriteElementString( "MaxPwrRepeat", MaximumPowerRepeatability.ToString() );
		}

		#endregion
	}
}
