/*
 * Builds a PKTSIZE command for one packet size key, ending in True or False from the flag stored
 * under that key.
 */
using System;
using MT8852BPlugIn.Standards.BasicRate.CarrierDrift;

namespace MT8852BPlugIn
{
	[Serializable]
	public static class PacketSizeCmd
	{
		public static string ToCommandString( this PacketSizesTested packetSizes, PacketSize key )
		{
			return "PKTSIZE," + key.ToString() +","+ (packetSizes[key] ? "True" : "False");
		}
	}
}
