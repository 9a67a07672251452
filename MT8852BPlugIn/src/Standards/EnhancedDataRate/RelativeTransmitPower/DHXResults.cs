/*
 * Reads the maximum, minimum and average of an EDR relative transmit power result line in the
 * constructor. It then writes them to XML with two decimals.
 */
using System.Globalization;
using System.Xml.Serialization;
using System;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower
{
    [Serializable]
    public class DHxResults : BaseResults, IXmlSerializable
    {
        private double testMax;
        private double testMin;
        private double testAvg;

        public DHxResults(string result)  
        { 
          
            // The values are read in the order max, min, avg. Only the passed part follows, not
            // the standard end parts used by other result types. If the beginning parts fail, all
            // three stay 0.
            Parse(result, 3);   

            if (ParseBeginningParts())
            {
                   GetNext(out testMax);	
                   GetNext(out testMin);
                   GetNext(out testAvg);

                   ParsePassedPart();   
            }
		 }

        public double TestMax
        {
            get { return (testMax); }
        }

        public double TestMin
        {
            get { return (testMin); }
        }

        public double TestAvg
        {
            get { return (testAvg); }
        }

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);
            // Uses the current culture, for example -1.234 becomes "-1.23" under en-US.
            writer.WriteElementString("Maximum", testMax.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Minimum", testMin.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Average", testAvg.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
        }

        #endregion
    }
}
