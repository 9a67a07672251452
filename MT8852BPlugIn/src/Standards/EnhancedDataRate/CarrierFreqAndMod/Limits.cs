/*
 * Groups the EDR carrier frequency and modulation limits. There are two frequency limit sets,
 * keyed Lower and Upper, and two EVM limit sets, keyed by the 2 and 3 Mbps rates. The constructor
 * fills both dictionaries and then calls Initialise, which resets every entry. The lookup methods,
 * InstrumentSetCommands, WriteXml and GetHashCode all walk or index these same dictionaries.
 */
namespace MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [Serializable]
    public class Limits: IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        #region Instance Variables

        /// <summary>
        /// Only the constructor adds keys. Each dictionary therefore holds exactly the two entries
        /// added there.
        /// </summary>
        Dictionary<UpperLowerLimitTypes, FreqLimits> freqLimits = new Dictionary<UpperLowerLimitTypes, FreqLimits>(2);
        Dictionary<DataRates, EVMLimits> evmLimits = new Dictionary<DataRates, EVMLimits>(2);

        #endregion


        public Limits()
        {
            // Each entry is built with a different first argument, L or H, for the lower and upper
            // set.
            freqLimits.Add(UpperLowerLimitTypes.Lower, new FreqLimits("L"));
            freqLimits.Add(UpperLowerLimitTypes.Upper, new FreqLimits("H"));
            evmLimits.Add(DataRates.MBPS2, new EVMLimits("L", 0.2, 0.35, 0.3));
            evmLimits.Add(DataRates.MBPS3, new EVMLimits("H", 0.13, 0.25, 0.2));

            // Initialise must run after the entries are added. Called earlier, it would iterate
            // empty dictionaries and reset nothing.
            this.Initialise();
         }

        public override int GetHashCode()
        {
            int hashCode = 0;

            // XOR does not depend on order, so the dictionary's enumeration order does not change
            // the hash.
            foreach (FreqLimits value in this.freqLimits.Values)
            {
                hashCode ^= value.GetHashCode();

            }

            foreach (EVMLimits value in this.evmLimits.Values)
            {
                hashCode ^= value.GetHashCode();
            }

            return hashCode;
        }

        #region IInitialisable Members

        public void Initialise()
        {
            foreach (FreqLimits limit in this.freqLimits.Values)
                limit.Initialise();

            foreach (EVMLimits limit in this.evmLimits.Values)
                limit.Initialise();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only Lower and Upper exist. Any other key throws InvalidOperationException.
        /// </summary>
        public FreqLimits FreqLimits(UpperLowerLimitTypes limitType)
        {
            if (!freqLimits.ContainsKey(limitType))
                throw new System.InvalidOperationException("Data rate not valid for this EVM Limit");

            return freqLimits[limitType];
        }

      
        /// <summary>
        /// Only MBPS2 and MBPS3 exist. Any other rate throws InvalidOperationException.
        /// </summary>
        public EVMLimits EVMLimits(DataRates dataRate)
        {
            if (!evmLimits.ContainsKey(dataRate))
                throw new System.InvalidOperationException("Data rate not valid for this EVM Limit");

            return evmLimits[dataRate];
        }

        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            // Starts empty, so a locked call returns no commands.
            Collection<string> cmds = new Collection<string>();

            if (!locked)
            {
                // Each frequency set adds three commands and each EVM set adds three more.
                // Unlocked, that gives 2×3 + 2×3 = 12 commands plus the OPC query, 13 in total.
                foreach (FreqLimits l in this.freqLimits.Values)
                {
                    cmds.Add(header + l.InitFreqErrorLimit.ToCommandString());
                    cmds.Add(header + l.FreqErrorLimit.ToCommandString());
                    cmds.Add(header + l.BlockFreqErrorLimit.ToCommandString());
                }

                foreach (EVMLimits evm in this.evmLimits.Values)
                {
                    cmds.Add(header + evm.RMS.ToCommandString());
                    cmds.Add(header + evm.Peak.ToCommandString());
                    cmds.Add(header + evm.Packets.ToCommandString());
                }

                cmds.Add(MT8852BCommandStrings.CommonsForInstrumentSetup.CMD_OPC_Quest);
            }

            return cmds;
        }

        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new System.NotImplementedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // All frequency limits go into one Frequency element. Each EVM set gets its own EVM
            // element with a Rate attribute, and its contents are written by that set.
            writer.WriteStartElement("Frequency");
            this.freqLimits.XMLSerialize(writer);
            writer.WriteEndElement();

            foreach (KeyValuePair<DataRates, EVMLimits> pair in this.evmLimits)
            {
                writer.WriteStartElement("EVM");
                writer.WriteAttributeString("Rate", pair.Key.ToString());
                pair.Value.WriteXml(writer); // Just write the config itself - leave the element writing up to this method
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
