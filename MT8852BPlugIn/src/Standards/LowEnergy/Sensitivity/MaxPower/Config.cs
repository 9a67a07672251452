namespace MT8852BPlugIn.Standards.LowEnergy.Sensitivity.MaxPower
{
    using System;
    using System.Collections.ObjectModel;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using MT8852BPlugIn.GPIBComms;

    /// <summary>
    /// Defines the maximum power sensitivity config. This includes all the inherited parameters, and nothing else extra.
    /// </summary>
    [Serializable]
    public class Config : MT8852BPlugIn.Standards.LowEnergy.Sensitivity.Config, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        /// <summary>
        /// Constructor for the maximum power sensitivity config
        /// </summary>
        public Config()
            : base()
        {
            // Calls the hiding Initialise below, so the -10 transmit power default is applied when
            // the object is constructed.
            this.Initialise();
        }

        /// <summary>
        /// Returns the base hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Overridden only to pair with the base hash code.
            return base.GetHashCode();
        }

        /// <summary>
        /// Initialise the config as well as the sensitivity specific defaults.
        /// </summary>
        public new void Initialise()
        {
            base.Initialise();
            this.TransmitPower.Value = -10;
        }

        /// <summary>
        /// Build the device instrument setup commands.
        /// </summary>
        /// <param name="header">Header for the command</param>
        /// <param name="locked">Locked flag passed on to the base commands</param>
        /// <returns></returns>
        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            // The packet type commands are appended after the base commands, so the instrument
            // receives them last.
            Collection<string> result = base.InstrumentSetCommands(header, locked);

            if (this.Bt52LeSupported)
            {
                // PacketTypes[(int)LEPacketType.LE1Mbps] is used for the 1 Mbps PHY and PacketTypes[(int)LEPacketType.LE2Mbps] for 2 Mbps, so this
                // array needs at least two entries when Bt52LeSupported is true.
                result.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE1Mbps, this.PacketTypes[(int)LEPacketType.LE1Mbps]));
                result.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE2Mbps, this.PacketTypes[(int)LEPacketType.LE2Mbps]));
                // The trailing *OPC? query waits for the instrument to finish the preceding
                // commands.
                result.Add("*OPC?");
            }

            return result;
        }

        #region XML Serialisation methods
        /// <summary>
        /// This function is required for XmlSerialization, it returns null.
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// XMl reader function.  This is declared, but not actually implemented.
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Serialise all config into XML
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);
        }
        #endregion        
    }
}
