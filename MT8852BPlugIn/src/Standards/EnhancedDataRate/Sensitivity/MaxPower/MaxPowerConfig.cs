/*
 * Sensitivity configuration for the maximum-power variant. It adds a number-of-bits setting, with
 * a default of 1.6 bits and transmit power -20.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower
{
    [Serializable]
    public class MaxPowerConfig : Config, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        Number<double> numberOfBits =
            new Number<double>("Number of bits", "NUMBITS", 1, 999, "0.0", Units.Other.Mbits());

        public MaxPowerConfig()
        {
            // The base constructor has already run Config.Initialise. This call applies the base
            // defaults again and then overrides them.
            Initialise();
        }

        /// <summary>
        /// This method hides Config.Initialise rather than overriding it. A call through a Config
        /// reference still gets -70 and leaves the bit count as it is. Calls through IInitialisable
        /// reach this version.
        /// </summary>
        public void Initialise()
        {
            base.Initialise();
            
            numberOfBits.Value = 1.6;               
            TransmitPower.Value = -20;
        }
        
        public Number<double> NumberOfBits
        {
            get { return numberOfBits; }
        }

        /// <summary>
        /// When unlocked, the base list already ends with "*OPC?", so the bits command follows it
        /// and a second "*OPC?" closes the list. When locked, the list is empty, unlike the base,
        /// which still returns "*OPC?". A call through a Config reference gets the base version.
        /// </summary>
        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            if(!locked)
            {
                Collection<string> cmds = base.InstrumentSetCommands(header, locked);
                cmds.Add(header + NumberOfBits.ToCommandString());
                cmds.Add("*OPC?");
                
                return cmds;
            }
            else
                return new Collection<string>();
        }
        
        #region Serialization

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Writes only the base elements, so NumberOfBits does not appear in the XML.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);
        }
        #endregion
    }
}
