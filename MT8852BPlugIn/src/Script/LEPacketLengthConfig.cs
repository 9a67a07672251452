/*
 * Holds the packet length settings for one script and turns them into instrument command strings.
 * The constructor stores the script number and calls Initialise, which sets the mode to Manual and
 * replaces the length parameter. InstrumentSetCommands always emits a mode command. It emits a
 * length command only in Manual mode, and it ends with an OPC query.
 */
namespace MT8852BPlugIn.Script
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using MT8852BPlugIn.Units;
    
    [Serializable]
    public class LEPacketLengthConfig
    {
        private int scriptNumber;
        private LEPacketLengthMode packetLengthMode;
        private Number<int> packetLength;

        public LEPacketLengthConfig(int scriptNumber)
        {
            this.scriptNumber = scriptNumber;

            Initialise();
        }

        public LEPacketLengthMode PacketLengthMode  {
            get { return packetLengthMode; }
            set { packetLengthMode = value; }
        }

        public Number<int> PacketLength  {
            get { return packetLength; }
        }

        public void Initialise()
        {
            packetLengthMode = LEPacketLengthMode.Manual;
            // This builds a new Number object instead of resetting the old one, so a reference
            // taken earlier through PacketLength keeps the old object and no longer tracks this
            // config.
            packetLength = 
                new Number<int>("Packet Length", "LEPKTLEN", 37, 2, 255, "0", Other.None());
        }

        public IEnumerable<string> InstrumentSetCommands()
        {
            IEnumerable<string> masterCmds = new Collection<string>();

            Collection<string> cmds = new Collection<string>();

            // The mode is sent as its enum name in upper case after the script number. Manual
            // becomes MANUAL.
            cmds.Add("LEPKTMODE" + MT8852BCommandStrings.Commons.SPACE + this.scriptNumber.ToString() + MT8852BCommandStrings.Commons.COMMA + this.packetLengthMode.ToString().ToUpper());

            // In any mode other than Manual, no length command is sent and the stored length is
            // ignored.
            if (this.packetLengthMode == LEPacketLengthMode.Manual)
                cmds.Add("LEPKTLEN" + MT8852BCommandStrings.Commons.SPACE + this.scriptNumber.ToString() + MT8852BCommandStrings.Commons.COMMA + this.packetLength.ToString());

            cmds.Add(MT8852BCommandStrings.CommonsForInstrumentSetup.CMD_OPC_Quest);

            return masterCmds.Concat(cmds);
        }

        public override int GetHashCode()
        {
            // The script number is not part of the hash, so two scripts with the same mode and
            // length produce the same hash.
            return this.packetLengthMode.GetHashCode() ^
                this.packetLength.GetHashCode();
                
        }
    }
}
