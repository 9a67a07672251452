/*
 * Maps each abbreviated test name to what the plug-in needs about that test: a readable name, a
 * task factory type, the standard it belongs to (BasicRate, EnhancedDataRate or LowEnergy) and
 * whether it is a transmitter or a receiver test. CreateCapability ties two of these together. It
 * takes its name from FullSpecificationName, which defers to ReadableName, and its factory type
 * from TaskFactory. Each lookup is its own switch over the same 24 names, and any other value
 * throws InvalidOperationException. A new enum member therefore has to be added to all four
 * switches before any of these methods accepts it.
 */
namespace MT8852BPlugIn
{
	using System;
	using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
	using MT8852BPlugIn.TaskFactories.BasicRate;
	using MT8852BPlugIn.TaskFactories.EnhancedDataRate;
	using MT8852BPlugIn.TaskFactories.LowEnergy;
	using MT8852BPlugIn.TypesAndExtensions;

	/// <summary>
	/// Test Name Extensions
	/// </summary>
	[Serializable]
	public static class AbrivatedTestNamesExtensions
	{
		#region Methods

		/// <summary>
		/// Creates tasks capability.
		/// </summary>
		/// <param name="tagName">The abrivated test name.</param>
		/// <returns>A task capability for given test name.</returns>
		public static Capability CreateCapability(this AbrivatedTestNames tagName)
		{
			// For example, LEMI yields "LE Modulation Characteristics" here and
			// TaskFactories.LowEnergy.ModIndexTaskFactory on the next line. If either lookup
			// throws for an unlisted name, no Capability is built.
			string nameOfCapability = tagName.FullSpecificationName();
			Type capabilityFactory = tagName.TaskFactory();
			// The factory is passed as a Type, not an instance; nothing in this method creates the
			// factory.
			return new Capability(nameOfCapability, capabilityFactory);
		}

		/// <summary>
		/// Creates factory for test name.
		/// </summary>
		/// <param name="tagName">The Abrivated test.</param>
		/// <returns>Factory for given test.</returns>
		public static Type TaskFactory(this AbrivatedTestNames tagName)
		{
			Type result = typeof(object);  // placeholder.
			// Several factory classes share a simple name across the BasicRate, EnhancedDataRate
			// and LowEnergy namespaces, and all three are imported. Those cases spell out the
			// namespace because a bare name would be an ambiguous reference and would not compile;
			// the others have unique names and need no prefix.
			switch (tagName)
			{
				case AbrivatedTestNames.OP:
					result = typeof(TaskFactories.BasicRate.OutputPowerTaskFactory);
					break;

				case AbrivatedTestNames.PC:
					result = typeof(PowerControlTaskFactory);
					break;

				case AbrivatedTestNames.EPC:
					result = typeof(EnhancedPowerControlTaskFactory);
					break;

				case AbrivatedTestNames.IC:
					result = typeof(InitialCarrierTaskFactory);
					break;

				case AbrivatedTestNames.CD:
					result = typeof(TaskFactories.BasicRate.CarrierDriftTaskFactory);
					break;

				case AbrivatedTestNames.MI:
					result = typeof(TaskFactories.BasicRate.ModIndexTaskFactory);
					break;

				case AbrivatedTestNames.SS:
					result = typeof(SingleSensTaskFactory);
					break;

				case AbrivatedTestNames.MS:
					result = typeof(MultiSensTaskFactory);
					break;

				case AbrivatedTestNames.MP:
					result = typeof(TaskFactories.BasicRate.MaxInputPowerTaskFactory);
					break;

				case AbrivatedTestNames.ERP:
					result = typeof(RelativeTransmitPowerTaskFactory);
					break;

				case AbrivatedTestNames.EDP:
					result = typeof(DiffPhaseEncodingTaskFactory);
					break;

				case AbrivatedTestNames.ECM:
					result = typeof(CarrierFreqAndModTaskFactory);
					break;

				case AbrivatedTestNames.EBS:
					result = typeof(TaskFactories.EnhancedDataRate.SensitivityTaskFactory);
					break;

				case AbrivatedTestNames.EFS:
					result = typeof(BERFloorTaskFactory);
					break;

				case AbrivatedTestNames.EMP:
					result = typeof(TaskFactories.EnhancedDataRate.MaxInputPowerTaskFactory);
					break;

				case AbrivatedTestNames.LEOP:
					result = typeof(TaskFactories.LowEnergy.OutputPowerTaskFactory);
					break;

				case AbrivatedTestNames.LEICD:
					result = typeof(TaskFactories.LowEnergy.CarrierDriftTaskFactory);
					break;

				case AbrivatedTestNames.LEMI:
					result = typeof(TaskFactories.LowEnergy.ModIndexTaskFactory);
					break;

				case AbrivatedTestNames.LEPS:
					result = typeof(TxPowerStabilityTaskFactory);
					break;

				case AbrivatedTestNames.LESS:
					result = typeof(TaskFactories.LowEnergy.SensitivityTaskFactory);
					break;

				case AbrivatedTestNames.LEPRI:
					result = typeof(PERIntegrityTaskFactory);
					break;

				case AbrivatedTestNames.LEMP:
					result = typeof(TaskFactories.LowEnergy.MaxInputPowerTaskFactory);
					break;

				case AbrivatedTestNames.EGT:
					result = typeof(GuardTimeTaskFactory);
					break;

				case AbrivatedTestNames.EST:
					result = typeof(SyncSeqAndTrailerTaskFactory);
					break;

				// Reached by any value not listed above, such as an integer cast to the enum that
				// matches none of these members.
				default:
					throw new InvalidOperationException("Unknown abvrivated test name " + tagName + ".");
			}

			return result;
		}

		/// <summary>
		/// Returns full specification name.
		/// </summary>
		/// <param name="tagName">The abrivated test name.</param>
		/// <returns>Full name of the test.</returns>
		public static string FullSpecificationName(this AbrivatedTestNames tagName)
		{
			// Both methods return the same text, so a Capability is named by the readable name;
			// for example, EFS gives "EDR BER Floor Performance".
			return tagName.ReadableName();
		}

		/// <summary>
		/// Returns readable test name.
		/// </summary>
		/// <param name="tagName">The abrivated Test Name.</param>
		/// <returns>Readable test name.</returns>
		public static string ReadableName(this AbrivatedTestNames tagName)
		{
			// This start value is never returned: every listed case assigns result and the default
			// throws.
			string result = string.Empty;

			// These strings also become the name argument of each Capability through
			// FullSpecificationName, so editing one renames that capability as well.
			switch (tagName)
			{
				case AbrivatedTestNames.OP:
					result = "Output Power";
					break;

				case AbrivatedTestNames.PC:
					result = "Power Control";
					break;

				case AbrivatedTestNames.EPC:
					result = "Enhanced Power Control";
					break;

				case AbrivatedTestNames.IC:
					result = "Initial Carrier Frequency Tolerance";
					break;

				case AbrivatedTestNames.CD:
					result = "Carrier Frequency Drift";
					break;

				case AbrivatedTestNames.MI:
					result = "Modulation Characteristics";
					break;

				case AbrivatedTestNames.SS:
					result = "Sensitivity - single slot packets";
					break;

				case AbrivatedTestNames.MS:
					result = "Sensitivity - multi-slot packets";
					break;

				case AbrivatedTestNames.MP:
					result = "Maximum Input Level";
					break;

				case AbrivatedTestNames.ERP:
					result = "EDR Relative Transmit Power";
					break;

				case AbrivatedTestNames.EDP:
					result = "EDR Differential Phase Encoding";
					break;

				case AbrivatedTestNames.ECM:
					result = "EDR Carrier Frequency Stability and Modulation Accuracy";
					break;

				case AbrivatedTestNames.EBS:
					result = "EDR Sensitivity";
					break;

				case AbrivatedTestNames.EFS:
					result = "EDR BER Floor Performance";
					break;

				case AbrivatedTestNames.EMP:
					result = "EDR Maximum Input Level";
					break;

				case AbrivatedTestNames.LEOP:
					result = "LE Output Power";
					break;

				case AbrivatedTestNames.LEICD:
					result = "LE Carrier Frequency Offset and Drift";
					break;

				case AbrivatedTestNames.LEMI:
					result = "LE Modulation Characteristics";
					break;

				case AbrivatedTestNames.LEPS:
					result = "LE Tx Power Stability";
					break;

				case AbrivatedTestNames.LESS:
					result = "LE Receiver Sensitivity";
					break;

				case AbrivatedTestNames.LEPRI:
					result = "LE PER Report Integrity";
					break;

				case AbrivatedTestNames.LEMP:
					result = "LE Maximum Input Signal Level";
					break;

				case AbrivatedTestNames.EGT:
					result = "EDR Guard Time";
					break;

				case AbrivatedTestNames.EST:
					result = "EDR Synchronization Sequence and Trailer";
					break;

				default:
					throw new InvalidOperationException("Unknown abvrivated test name " + tagName + ".");
			}

			return result;
		}

		/// <summary>
		/// Returns standard type, to wich test belong.
		/// </summary>
		/// <param name="tagName">The abrivated test name.</param>
		/// <returns>Standard type to wich test belong.</returns>
		public static StandardType GetStandardType(this AbrivatedTestNames tagName)
		{
			// Overwritten by every case below; only a listed name reaches the return.
			StandardType result = StandardType.BasicRate;

			// Nine names map to BasicRate, eight to EnhancedDataRate and seven to LowEnergy. The
			// grouping is explicit rather than read from the prefix: EPC starts with E but is a
			// BasicRate test, while EGT and EST are EnhancedDataRate tests.
			switch (tagName)
			{
				case AbrivatedTestNames.OP:
				case AbrivatedTestNames.PC:
				case AbrivatedTestNames.EPC:
				case AbrivatedTestNames.IC:
				case AbrivatedTestNames.CD:
				case AbrivatedTestNames.SS:
				case AbrivatedTestNames.MI:
				case AbrivatedTestNames.MS:
				case AbrivatedTestNames.MP:
					result = StandardType.BasicRate;
					break;

				case AbrivatedTestNames.ERP:
				case AbrivatedTestNames.ECM:
				case AbrivatedTestNames.EDP:
				case AbrivatedTestNames.EFS:
				case AbrivatedTestNames.EBS:
				case AbrivatedTestNames.EMP:
				case AbrivatedTestNames.EGT:
				case AbrivatedTestNames.EST:
					result = StandardType.EnhancedDataRate;
					break;

				case AbrivatedTestNames.LEOP:
				case AbrivatedTestNames.LEICD:
				case AbrivatedTestNames.LEMI:
				case AbrivatedTestNames.LESS:
				case AbrivatedTestNames.LEPRI:
				case AbrivatedTestNames.LEMP:
				case AbrivatedTestNames.LEPS:
					result = StandardType.LowEnergy;
					break;

				default:
					throw new InvalidOperationException("Unknown abvrivated test name " + tagName + ".");
			}

			return result;
		}

		/// <summary>
		/// Gets test type for tests with test name <b>tagName</b>.
		/// </summary>
		/// <param name="tagName">The test mode.</param>
		/// <returns>Type of the test (TX, RX).</returns>
		public static TXorRXTestType GetTxOrRXType(this AbrivatedTestNames tagName)
		{
			// Overwritten by every case below, like the start values in the other lookups.
			TXorRXTestType result = TXorRXTestType.Transmitter;

			// Fifteen names map to Transmitter and nine to Receiver, across all three standards.
			// For example, OP (Output Power) is a Transmitter test, while MP (Maximum Input Level)
			// is a Receiver test.
			switch (tagName)
			{
				case AbrivatedTestNames.OP:
				case AbrivatedTestNames.PC:
				case AbrivatedTestNames.EPC:
				case AbrivatedTestNames.IC:
				case AbrivatedTestNames.CD:
				case AbrivatedTestNames.MI:
				case AbrivatedTestNames.ERP:
				case AbrivatedTestNames.ECM:
				case AbrivatedTestNames.EDP:
				case AbrivatedTestNames.LEOP:
				case AbrivatedTestNames.LEICD:
				case AbrivatedTestNames.LEMI:
				case AbrivatedTestNames.EGT:
				case AbrivatedTestNames.EST:
				case AbrivatedTestNames.LEPS:
					result = TXorRXTestType.Transmitter;
					break;

				// The receiver group holds the sensitivity, BER floor, PER report integrity and
				// maximum input level tests of each standard.
				case AbrivatedTestNames.SS:
				case AbrivatedTestNames.MS:
				case AbrivatedTestNames.MP:
				case AbrivatedTestNames.EFS:
				case AbrivatedTestNames.EBS:
				case AbrivatedTestNames.EMP:
				case AbrivatedTestNames.LESS:
				case AbrivatedTestNames.LEPRI:
				case AbrivatedTestNames.LEMP:
					result = TXorRXTestType.Receiver;
					break;

				default:
					throw new InvalidOperationException("Unknown abvrivated test name " + tagName + ".");
			}

			return result;
		}

        #endregion Methods
    }
}
