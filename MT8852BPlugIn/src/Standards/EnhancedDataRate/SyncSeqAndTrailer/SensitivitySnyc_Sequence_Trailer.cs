/*
 * Covers the EDR sync sequence and trailer test. DHxResults parses the instrument reply into six
 * integer counts and percentages, three for the sync sequence and three for the trailer, followed
 * by a pass flag. Config adds a packet count and a test type to BaseEdrConfig. Its constructor
 * calls Initialise, which sets up the base for a transmitter test and sets the defaults. Config's
 * InstrumentSetCommands builds the header-prefixed commands that end with an OPC query. Both
 * classes write their values to XML after the base output.
 */
namespace MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer
{
    using System;
    using System.Collections.ObjectModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using MT8852BPlugIn.TypesAndExtensions;

    [Serializable]
    public class DHxResults : BaseResults, IXmlSerializable
    {
        int syncSequenceBitsReceived;
        int syncSequenceBitsInError;
        int syncSequenceBitsPercentage;
        
        int trailerBitsReceived;
        int trailerBitsInError;
        int trailerBitsPercentage;
        
        public DHxResults(string result) 
        {
            // The count passed here equals the number of GetNext calls below.
            base.Parse(result, 6);

            // The six values and the pass flag are read only if the leading fields parse.
            // Otherwise every field stays 0.
            if (this.ParseBeginningParts())
            {
                // The order must match the reply: the sync sequence received, in error and
                // percentage come first, then the same three for the trailer.
                GetNext(out syncSequenceBitsReceived); 
                GetNext(out syncSequenceBitsInError); 
                GetNext(out syncSequenceBitsPercentage); 
                GetNext(out trailerBitsReceived); 
                GetNext(out trailerBitsInError); 
                GetNext(out trailerBitsPercentage);

                // The pass flag comes after all six values, so this call must stay last.
                this.ParsePassedPart();
            }
        }

        /// <summary>
        /// The stored int is widened to double. The trailer properties return int instead.
        /// </summary>
        public double SyncSequenceBitsReceived
        {
            get { return this.syncSequenceBitsReceived; }
        }

        public double SyncSequenceBitsInError
        {
            get { return this.syncSequenceBitsInError; }
        }

        public int SyncSequenceBitsPercentage
        {
            get { return this.syncSequenceBitsPercentage; }
        }
        
        public int TrailerBitsReceived
        {
            get { return this.trailerBitsReceived; }
        }   
        
        public int TrailerBitsInError
        {
            get { return this.trailerBitsInError; }
        } 
        
        public int TrailerBitsPercentage
        {
            get { return this.trailerBitsPercentage; }
        }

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
            base.WriteXml(writer);
            writer.WriteElementString("SyncSequenceBitsReceived", this.syncSequenceBitsReceived.ToString());
            writer.WriteElementString("SyncSequenceBitsInError", this.syncSequenceBitsInError.ToString());
            writer.WriteElementString("SyncSequenceBitsPercentage", this.syncSequenceBitsPercentage.ToString());
            writer.WriteElementString("TrailerBitsReceived", this.trailerBitsReceived.ToString());
            writer.WriteElementString("TrailerBitsInError", this.trailerBitsInError.ToString());
            writer.WriteElementString("TrailerBitsPercentage", this.trailerBitsPercentage.ToString());
        }

        #endregion

    }



    [Serializable]
    public class Config : BaseEdrConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        #region Variables & Constructors

        TestType testType;
        /// <summary>
        /// This uses the three-argument NumberOfPackets constructor, unlike the parameterless one
        /// in the output power config.
        /// </summary>
        NumberOfPackets numberOfPackets = new NumberOfPackets(1, 500, FMT_Zero);

        public Config()
            : base()
        {
            this.Initialise();
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                this.numberOfPackets.GetHashCode() ^
                this.testType.GetHashCode();
        }

        #region IInitialisable Members

        public void Initialise()
        {
            // Defaults after a reset are a transmitter base setup, 50 packets and a Loopback test.
            base.Initialise(TXorRXTestType.Transmitter);

            this.numberOfPackets.Value = 50;
            
            this.testType = MT8852BPlugIn.TestType.Loopback;

        }

        #endregion
        #endregion

        #region Public Properties

        public NumberOfPackets NumberOfPackets
        {
            get { return this.numberOfPackets; }
        }

        public TestType TestType
        {
            get { return this.testType; }
            set { this.testType = value; }
        }

        #endregion

        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            Collection<string> cmds;

            if (!locked)
            {
                // This calls the base overload that takes the test type and header. Its result
                // becomes the collection the lines below extend.
                cmds = this.InstrumentSetCommands(testType, header);
                cmds.Add(header + this.NumberOfPackets.ToCommandString());
                cmds.Add(header + TestTypeCmd.ToCommandString(this.TestType));
                
                cmds.Add(CMD_OPC_Quest);
            }
            else
            {
                // When locked, an empty collection is returned and no commands are sent.
                cmds = new Collection<string>();
            }

            return cmds;
        }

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
            // Write out the base params
            base.WriteXml(writer);

            // The elements follow the base elements: NumberOfPackets, then TestType.
            writer.WriteElementString("NumberOfPackets", this.numberOfPackets.ToString());
            writer.WriteElementString("TestType", this.testType.ToString());
        }

        #endregion
        
    }
}
