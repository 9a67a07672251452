/*
 * Maps a packet count method to its command: "PKTCOUNT, RX" for received and "PKTCOUNT, TX" for
 * transmitted, each with a space after the comma.
 */
using System;

namespace MT8852BPlugIn
{
	[Serializable]
	public static class PacketCountMethodCmd
	{
		public static string ToCommandString( this PacketCountMethodType countMethod )
		{
			string cmd = string.Empty;

			switch( countMethod )
			{
				case PacketCountMethodType.Received:
					cmd = "PKTCOUNT, RX";
					break;
				case PacketCountMethodType.Transmitted:
					cmd = "PKTCOUNT, TX";
					break;
				// Any other value throws, so the empty starting string is never returned.
				default:
					throw new InvalidOperationException( "Unknown Packet Count Method." );
			}
			return cmd;
		}
	}
}
