/*
 * Turns an LE slot duration and an enabled flag into a CTESLOT command string, and throws for any
 * duration other than 1 µs or 2 µs.
 */
using System;

namespace MT8852BPlugIn
{
	/// <summary>
	/// Summary description for LESlotDurationCmd.
	/// </summary>
	[Serializable]
	public static class LESlotDurationCmd
	{
		public static string ToCommandString( this LESlotDuration slotduration, bool enabled )
		{
			switch( slotduration )
			{
				case LESlotDuration.SLOTDURATION_1US: 
					// bool.ToString gives "True" or "False", which is upper-cased here, so 1 µs
					// with enabled true yields "CTESLOT,1US,TRUE".
					return string.Format( "CTESLOT,1US,{0}", enabled.ToString().ToUpper() );
				case LESlotDuration.SLOTDURATION_2US: 
					return string.Format( "CTESLOT,2US,{0}", enabled.ToString().ToUpper() );
				default:
					throw new ArgumentOutOfRangeException( "Unknown slotduration parameter: "+slotduration.ToString() );
			}
		}
	}
}
