/*
 * Builds the instrument commands that set up each channel for a test. It makes one pass over every
 * ChannelType value. For each channel it adds the transmit and/or receive command that the test
 * type calls for, then that channel's frequency-select on/off command. Every command starts with
 * the given header.
 */
using MT8852BPlugIn.TypesAndExtensions;
using System;
using System.Collections.ObjectModel;

namespace MT8852BPlugIn
{
  [Serializable]
  public static class ChannelCmdsHelp
  {
    public static Collection<string> ChannelCmds(TestType testType, TXorRXTestType TxOrRx, string header, Channel[] channels)
    {
      Collection<string> cmds = new Collection<string>();
      string channelTypeName;
      string channelTypeInitial;
      // The enum's integer value indexes channels, so the array needs an entry at each such index.
      foreach (ChannelType ChannelType in System.Enum.GetValues(typeof(ChannelType)))
      {
        channelTypeName = Enum.GetName(typeof(ChannelType), ChannelType);
        channelTypeInitial = channelTypeName.Substring(0, 1);

        if (testType == TestType.TxMode)
        {
          if (TxOrRx == TXorRXTestType.Transmitter)
            cmds.Add(header + channels[(int)ChannelType].EUTTx.ToCommandString());
          else if (TxOrRx == TXorRXTestType.Receiver)
            cmds.Add(header + channels[(int)ChannelType].EUTRx.ToCommandString());
        }
        else if (testType == TestType.Loopback)
        {
          cmds.Add(header + channels[(int)ChannelType].EUTTx.ToCommandString());
          cmds.Add(header + channels[(int)ChannelType].EUTRx.ToCommandString());
        }

        // This is added for every channel whatever the test type. An enabled value named Xyz gives
        // header + "XFREQSEL,ON".
        cmds.Add(header + string.Format("{0}FREQSEL,{1}", channelTypeInitial, channels[(int)ChannelType].Enabled ? "ON" : "OFF"));

      }

      return cmds;
    }
  }
}
