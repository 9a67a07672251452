using System;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.BasicRate.ModIndex
{
    /// <summary>
    /// Mod Index pass criteria.
    /// </summary>
    [Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        /// <summary>F1 average minimum figure.</summary>
        private Number<int> f1AvgMin = new Number<int>("F1 average minimum", "F1AVGMIN", -200, 200, "0", Units.Frequency.kHz());

        /// <summary>F1 average miximum figure.</summary>
        private Number<int> f1AvgMax = new Number<int>("F1 average maximum", "F1AVGMAX", -200, 200, "0", Units.Frequency.kHz());

        /// <summary>F2 maximum figure.</summary>
        private Number<int> f2MaxLim = new Number<int>("F2 maximum", "F2MAXLIM", -200, 200, "0", Units.Frequency.kHz());

        /// <summary>F1 vs F2 ratio figure.</summary>
        private Number<double> f1overF2Ratio = new Number<double>("F1/F2 Ratio", "F1F2MAX", 0, 1, "0.00", Units.Other.None());

        /// <summary>Initialises a new instance of the <see cref="Limits" /> class.</summary>
        public Limits()
        {
            Initialise();

            LoadParamaters(this.f1AvgMin, this.f1AvgMax, this.f2MaxLim, this.f1overF2Ratio);
        }

        /// <summary>Gets a hash code for this object.</summary>
        /// <returns>
        /// This objects hash code.
        /// </returns>
        public override int GetHashCode()
        {
            return this.f1AvgMin.GetHashCode() ^ this.f1AvgMax.GetHashCode() ^ 
                   this.f2MaxLim.GetHashCode() ^ this.f1overF2Ratio.GetHashCode();
        }

        /// <summary>Initialises to default settings.</summary>
        public void Initialise()
        {
            this.f1AvgMin.Value = 140;
            this.f1AvgMax.Value = 175;
            this.f2MaxLim.Value = 115;
            this.f1overF2Ratio.Value = 0.8;
        }

        /// <summary>Gets the F1 average minimum figure.</summary>
        public Number<int> F1AverageMinimum
        {
            get
            {
                return this.f1AvgMin;
            }
        }

        /// <summary>Gets the F1 average miximum figure.</summary>
        public Number<int> F1AverageMaximum 
        {
            get
            {
                return this.f1AvgMax;
            }
        }

        /// <summary>Gets the F2 maximum figure.</summary>
        public Number<int> F2Maximum
        {
            get
            {
                return this.f2MaxLim;
            }
        }

        /// <summary>Gets the F1 vs F2 ratio figure.</summary>
        public Number<double> F1F2Ratio
        {
            get 
            {
                return this.f1overF2Ratio;
            }
        }

        /// <summary>Returns the schema.</summary>
        /// <returns>The schema.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Reads a mod index limits object.</summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>Writes a mod index limits object.</summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("F1AvgMax", F1AverageMaximum.ToString());
            writer.WriteElementString("F1AvgMin", F1AverageMinimum.ToString());
            writer.WriteElementString("F2Max", F2Maximum.ToString());
            writer.WriteElementString("F1F2Ratio", F1F2Ratio.ToString());
        }
    }
}
