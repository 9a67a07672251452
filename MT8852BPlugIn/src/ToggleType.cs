using System;
using MT8852BPlugIn.Standards.LowEnergy;


namespace MT8852BPlugIn
{
	/// <summary>
	/// Defines the various TOGGLE type value and the method
	/// to convert the data to a string same as MT8852B.
    /// Note this should be a bool according the Data Sheet.
	/// </summary>
	[Serializable]
	public enum ToggleType
	{
		/// <summary>
		/// This is used when the User selects toggle type as Once.
		/// </summary>
		Once,

		/// <summary>
		/// This is used when the User selects toggle type as Continuous.
		/// </summary>
		Continuous
	}

	/// <summary>
	/// Defines ToggleType Methods.
	/// </summary>
	[Serializable]
	public static class ToggleTypeCmd
	{
		/// <summary>
		/// Method to convert ToggleType to a command string.
		/// </summary>
		/// <param name="toggleType">ToggleType.</param>
		/// <returns>String for ToggleType.</returns>
		public static string ToCommandString(this ToggleType toggleType)
		{
			// Any value other than Continuous maps to ONCE.
			if (toggleType == ToggleType.Continuous)
			{
				return "TOGGLE,CONT";
			}

			// The returned text is the command body only; callers add any header prefix.
			return "TOGGLE,ONCE";
		}

	}
}
