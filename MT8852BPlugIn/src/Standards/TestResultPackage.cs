/*
 * Bundles one test's name, configuration, limits, pass flag and stage results, with the results
 * split by hop mode, and writes them to XML; reading XML is not supported. The full constructor
 * sorts the results into hop-off and hop-on collections, and Valid, WriteXml and
 * WriteXmlForLEPacketType all walk that dictionary. The LE writer filters results through
 * CheckLEPacketTypeAndSlotDuration. For output power, carrier drift and modulation index it also
 * narrows the limits to the selected packet type. Clone makes a deep copy by binary-serialising
 * and deserialising the whole package.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards
{
    [Serializable]
    [XmlRoot("TestResult")]
    public class TestResultPackage<TConfig, TLimits, TResults> : ICloneable, IXmlSerializable, IBaseResult
        where TConfig : IXmlSerializable
        where TLimits : IXmlSerializable
        where TResults : IBaseStageResult, IXmlSerializable
    {
        private AbrivatedTestNames testName;
        private TConfig config;
        private TLimits limits;
        private bool passed;
        /// <summary>
        /// Starts empty, so a package made with the parameterless constructor has no hop keys at
        /// all; the full constructor adds both On and Off.
        /// </summary>
        private Dictionary<HopMode, Collection<TResults>> hopResults = new Dictionary<HopMode, Collection<TResults>>(); 

        /// <summary>
        /// Leaves every field at its default; WriteXml needs config and limits set, which only the
        /// other constructor does.
        /// </summary>
        public TestResultPackage()
        {
        }

        /// <summary>
        /// The results collection itself is not kept; its items are added to fresh per-hop
        /// collections.
        /// </summary>
        public TestResultPackage(AbrivatedTestNames testName, TConfig config, TLimits limits, Collection<TResults> results, bool passed)
        {
            this.testName = testName;
            this.config = config;
            this.limits = limits;
            this.passed = passed;
            OrganiseHopResults(results);
        }

        public AbrivatedTestNames TestName
        {
            get
            {
                return testName;
            }
        }

        public TConfig Config
        {
            get
            {
                return config;
            }
        }

        public TLimits Limits
        {
            get
            {
                return limits;
            }
        }

        public bool Passed
        {
            get
            {
                return passed;
            }
        }

        /// <summary>
        /// True when no stored result reports itself invalid; a package with no results, or one
        /// built with the parameterless constructor, is valid.
        /// </summary>
        public bool Valid
        {
            get
            {
                foreach (var collection in hopResults.Values)
                {
                    foreach (var result in collection)
                    {
                        if (!result.Valid)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }
    
        /// <summary>
        /// Returns the live dictionary, so callers can change the stored results through it.
        /// </summary>
        public Dictionary<HopMode, Collection<TResults>> Results 
        { 
            get 
            { 
                return hopResults; 
            }
        }

        /// <summary>
        /// Helper generic method to do a deep copy of any object being called. This will deeply copy all complex reference types.
        /// </summary>
        /// <returns>A deep copy of all properties of the object being copied</returns>
        public object Clone()
        {
            // Every field, including the config, limits and each result, must be
            // binary-serialisable or Serialize throws; the deserialised copy shares no objects
            // with this instance.
            var ms = new MemoryStream();
            var bf = new BinaryFormatter();
            bf.Serialize(ms, this);

            // Rewound so Deserialize reads from the start of what was just written.
            ms.Position = 0;
            return bf.Deserialize(ms);
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Write-only: any attempt to read this type from XML throws NotSupportedException.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Output shape: an element named after the test holding AbrivatedName, FullName,
        /// Configuration and Limits, then one HopResults element per non-empty hop, holding its
        /// HopMode and one Result element per result.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(testName.ToString());
            writer.WriteElementString("AbrivatedName", testName.ToString());
            writer.WriteElementString("FullName", testName.FullSpecificationName());

            writer.WriteStartElement("Configuration");
            config.WriteXml(writer);
            writer.WriteEndElement();  // Configuration

            writer.WriteStartElement("Limits");
            limits.WriteXml(writer);
            writer.WriteEndElement();  // Limits

            // Write out the individual hop results if we have any
            foreach (KeyValuePair<HopMode, Collection<TResults>> pair in hopResults)
            {
                // Only write out if this hop has any results, as hope on may have none on a EDR timing or Bluetooth out of band test
                if (pair.Value.Count > 0)
                {
                    // Hop collections with no results produce no HopResults element at all.
                    writer.WriteStartElement("HopResults");
                    writer.WriteElementString("HopMode", pair.Key.ToString());

                    foreach (TResults result in pair.Value)
                    {
                        writer.WriteStartElement("Result");
                        result.WriteXml(writer);
                        writer.WriteEndElement();  // Result
                    }

                    writer.WriteEndElement();  // HopResults
                }
            }

            writer.WriteEndElement();  // Result
        }
        /// <summary>
        /// LE version of WriteXml that is slightly different as it only writes out limit values and results of the specific packet
        /// that a user wants to write out
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="lePacketType"></param>
        public void WriteXmlForLEPacketType(XmlWriter writer, LEPacketType lePacketType, LESlotDuration leSlotDuration)
        {
            // Unlike WriteXml, the Limits element is written at most once, and only if some result
            // matches the packet type and slot duration; if none matches, no Limits element
            // appears.
            writer.WriteStartElement(testName.ToString());
            writer.WriteElementString("AbrivatedName", testName.ToString());
            writer.WriteElementString("FullName", testName.FullSpecificationName());

            writer.WriteStartElement("Configuration");
            config.WriteXml(writer);
            writer.WriteEndElement();  // Configuration

            // Write out the Limits for the chosen packet type
            bool bLimitsWritten = false;

            foreach (KeyValuePair<HopMode, Collection<TResults>> pair in hopResults)
            {
                // Only write out if this hop has any results, as hope on may have none on a EDR timing or Bluetooth out of band test
                if (pair.Value.Count > 0)
                {
                    foreach (TResults result in pair.Value)
                    {
                        // only do first result
                        if (CheckLEPacketTypeAndSlotDuration(testName, lePacketType, leSlotDuration, result))
                        {
                            // for test types with limits split by packet and slot duration
                            writer.WriteStartElement("Limits");
                            // Output power, carrier drift and modulation index limits are cast to
                            // their concrete types so only the selected packet type's limits are
                            // written; any other test writes its full limits.
                            if (AbrivatedTestNames.LEOP == this.TestName)
                            {
                                Standards.LowEnergy.OutputPower.Limits limit = limits as Standards.LowEnergy.OutputPower.Limits;
                                limit.WriteXmlForLEPacketType(writer, lePacketType);
                            }
                            else if (AbrivatedTestNames.LEICD == this.TestName)
                            {
                                Standards.LowEnergy.CarrierDrift.Limits limit = limits as Standards.LowEnergy.CarrierDrift.Limits;
                                limit.WriteXmlForLEPacketType(writer, lePacketType);
                            }
                            else if (AbrivatedTestNames.LEMI == this.TestName)
                            {
                                Standards.LowEnergy.ModIndex.Limits limit = limits as Standards.LowEnergy.ModIndex.Limits;
                                limit.WriteXmlForLEPacketType(writer, lePacketType);
                            }
                            else
                            {
                                limits.WriteXml(writer);
                            }
                            writer.WriteEndElement();  // Limits

                            bLimitsWritten = true;
                        }

                        // Together with the outer break, this stops at the first matching result
                        // across all hops, so the limits are written once.
                        if (bLimitsWritten)
                            break;
                    }
                }

                if (bLimitsWritten)
                    break;
            }

            // Write out the individual hop results for the chosen packet type
            foreach (KeyValuePair<HopMode, Collection<TResults>> pair in hopResults)
            {
                // Only write out if this hop has any results, as hope on may have none on a EDR timing or Bluetooth out of band test
                if (pair.Value.Count > 0)
                {
                    // A HopResults element is opened for every non-empty hop even when none of its
                    // results matches, leaving an element that holds only HopMode.
                    writer.WriteStartElement("HopResults");
                    writer.WriteElementString("HopMode", pair.Key.ToString());

                    foreach (var result in pair.Value)
                    {
                        // only do results for packet types that correspond to the limits defined
                        if (CheckLEPacketTypeAndSlotDuration(testName, lePacketType, leSlotDuration, result))
                        {
                            writer.WriteStartElement("Result");
                            result.WriteXml(writer);
                            writer.WriteEndElement();  // Result
                        }
                    }

                    writer.WriteEndElement();  // HopResults
                }
            }

            writer.WriteEndElement();  // Result
        }


        /// <summary>
        /// Matching is based on this.TestName: each listed LE test casts the result to its concrete
        /// Results type and decodes the packet type from the first entry of Parts. LEPS also needs
        /// the decoded slot duration to match. Tests not listed fall to default and never match, so
        /// their results and limits are left out of the LE output.
        /// </summary>
        private bool CheckLEPacketTypeAndSlotDuration(AbrivatedTestNames testName, LEPacketType lePacketType, LESlotDuration leSlotDuration, TResults result)
        {
            bool bRval = false;
            switch (this.TestName)
            {
                case AbrivatedTestNames.LEOP:
                    {
                        Standards.LowEnergy.OutputPower.Results myresult = result as Standards.LowEnergy.OutputPower.Results;
                        if (lePacketType == LEResultPacketTypeDecoder.GetLePacketTypeFromResultName(myresult.Parts[0]))
                        {
                            bRval = true;
                        }
                        break;
                    }

                case AbrivatedTestNames.LEICD:
                    {
                        Standards.LowEnergy.CarrierDrift.Results myresult = result as Standards.LowEnergy.CarrierDrift.Results;
                        if (lePacketType == LEResultPacketTypeDecoder.GetLePacketTypeFromResultName(myresult.Parts[0]))
                        {
                            bRval = true;
                        }
                        break;
                    }

                case AbrivatedTestNames.LEMI:
                    {
                        Standards.LowEnergy.ModIndex.Results myresult = result as Standards.LowEnergy.ModIndex.Results;
                        if (lePacketType == LEResultPacketTypeDecoder.GetLePacketTypeFromResultName(myresult.Parts[0]))
                        {
                            bRval = true;
                        }
                        break;
                    }

                case AbrivatedTestNames.LESS:
                    {
                        Standards.LowEnergy.Sensitivity.Results myresult = result as Standards.LowEnergy.Sensitivity.Results;
                        if (lePacketType == LEResultPacketTypeDecoder.GetLePacketTypeFromResultName(myresult.Parts[0]))
                        {
                            bRval = true;
                        }
                        break;
                    }
                case AbrivatedTestNames.LEPRI:
                    {
                        Standards.LowEnergy.PERIntegrity.Results myresult = result as Standards.LowEnergy.PERIntegrity.Results;
                        if (lePacketType == LEResultPacketTypeDecoder.GetLePacketTypeFromResultName(myresult.Parts[0]))
                        {
                            bRval = true;
                        }
                        break;
                    }
                case AbrivatedTestNames.LEMP:
                    {
                        Standards.LowEnergy.Sensitivity.Results myresult = result as Standards.LowEnergy.Sensitivity.Results;
                        if (lePacketType == LEResultPacketTypeDecoder.GetLePacketTypeFromResultName(myresult.Parts[0]))
                        {
                            bRval = true;
                        }
                        break;
                    }
                // LEPS is the only test that is user defined so we need to look at packet and slot lengths
                case AbrivatedTestNames.LEPS:
                    {
                        Standards.LowEnergy.TxPowerStability.Results myresult = result as Standards.LowEnergy.TxPowerStability.Results;
                        // For LEPS both the packet type and the slot duration are decoded from the
                        // same result name by the combined decoder.
                        if (lePacketType == LEResultPacketTypeAndSlotDurationDecoder.GetLePacketTypeFromResultName(myresult.Parts[0])
                            && leSlotDuration == LEResultPacketTypeAndSlotDurationDecoder.GetLeSlotDurationFromResultName(myresult.Parts[0]))
                        {
                            bRval = true;
                        }
                        break;
                    }
                default:
                    break;
            }
            return bRval;
        }

        /// <summary>
        /// Assigns new collections to both keys, so On and Off exist afterwards even when the input
        /// is empty.
        /// </summary>
        private void OrganiseHopResults(Collection<TResults> results)
        {
            hopResults[HopMode.On] = new Collection<TResults>();
            hopResults[HopMode.Off] = new Collection<TResults>();

            foreach(TResults result in results)
            {
                // Hop-off is tested first, so a stage reporting both goes to Off; a stage
                // reporting neither throws ArgumentException, which makes the constructor fail.
                if (result.HopStage.IsHopOff())
                {
                    hopResults[HopMode.Off].Add(result);
                }
                else if (result.HopStage.IsHopOn())
                {
                    hopResults[HopMode.On].Add(result);
                }
                else
                {
                    throw new ArgumentException("Unknown Hop Stage");
                }
            }
        }
    }
}
