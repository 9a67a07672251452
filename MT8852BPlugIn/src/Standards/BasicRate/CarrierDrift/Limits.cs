using System;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.BasicRate.CarrierDrift
{
    /// <summary>
    /// Carrier drift pass criteria.
    /// </summary>
    [Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        /// <summary>Maximum drift rate inside a packet.</summary>
        private Number<double> driftRate = new Number<double>("Drift Rate", "DFTRATE", 1, 90, "0", Units.Other.kHzPer50us());

        /// <summary>Maximum drift of a 1 slot packet.</summary>
        private Number<double> oneSlotDrift = new Number<double>("1 Slot Drift", "DFT1LIM", 0, 200, "0", Units.Frequency.kHz());

        /// <summary>Maximum drift of a 3 slot packet.</summary>
        private Number<double> threeSlotDrift = new Number<double>("3 Slot Drift", "DFT3LIM", 0, 200, "0", Units.Frequency.kHz());

        /// <summary>Maximum drift of a 5 slot packet.</summary>
        private Number<double> fiveSlotDrift = new Number<double>("5 Slot Drift", "DFT5LIM", 0, 200, "0", Units.Frequency.kHz());

        /// <summary>Initialises a new instance of the <see cref="Limits" /> class.</summary>
        public Limits()
        {
            // Defaults are set before the parameters are registered, so the registered objects
            // already carry the default values.
            Initialise();

            LoadParamaters(this.driftRate, this.oneSlotDrift, this.threeSlotDrift, this.fiveSlotDrift);
        }

        /// <summary>Gets a hash code for this object.</summary>
        /// <returns> This objects hash code.</returns>
        public override int GetHashCode()
        {
            return this.driftRate.GetHashCode() ^ this.oneSlotDrift.GetHashCode() ^
                this.threeSlotDrift.GetHashCode() ^ this.fiveSlotDrift.GetHashCode();
        }

        /// <summary>Initialises default settings.</summary>
        public void Initialise()
        {
            this.driftRate.Value = 20;
            this.oneSlotDrift.Value = 25;
            this.threeSlotDrift.Value = 40;
            this.fiveSlotDrift.Value = 40;
        }

        /// <summary>Gets the drift rate setting.</summary>
        public Number<double> DriftRate
        {
            get
            {
                return this.driftRate;
            }
        }

        /// <summary>Gets the 1 slot packet drift setting.</summary>
        public Number<double> OneSlotDrift
        {
            get
            {
                return this.oneSlotDrift;
            }
        }

        /// <summary>Gets the 3 slot packet drift setting.</summary>
        public Number<double> ThreeSlotDrift
        {
            get
            {
                return this.threeSlotDrift;
            }
        }

        /// <summary>Gets the 5 slot packet drift setting.</summary>
        public Number<double> FiveSlotDrift
        {
            get
            {
                return this.fiveSlotDrift;
            }
        }

        /// <summary>Returns the schema.</summary>
        /// <returns>The schema.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Reading from XML is not supported.</summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>Writes a carrier drift limits object.</summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("DriftRate", this.DriftRate.ToString());
            writer.WriteElementString("OneSlotDrift", this.OneSlotDrift.ToString());
            writer.WriteElementString("ThreeSlotDrift", this.ThreeSlotDrift.ToString());
            writer.WriteElementString("FiveSlotDrift", this.FiveSlotDrift.ToString());
        }
    }
}
