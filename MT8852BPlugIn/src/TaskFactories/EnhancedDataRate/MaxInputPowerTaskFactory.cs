/*
 * Creates the task for the enhanced data rate maximum input power test by wrapping the selected
 * script's EMP test entry in a BaseTask with its config form.
 */
using System;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower;

namespace MT8852BPlugIn.TaskFactories.EnhancedDataRate
{
	[Serializable]
	public class MaxInputPowerTaskFactory : BaseTestTaskFactory
	{
		#region Construction

		/// <summary>
		/// Runs only the base constructor and sets no testTask.
		/// </summary>
		public MaxInputPowerTaskFactory()	:  base()
		{
		}

		public MaxInputPowerTaskFactory( string pathname, 
			Rendalor.SELNOVAN.CombiTest.PlugIn.Common.Instrument instr, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.TaskFactory selectedTaskFactory ) 
			: base( pathname, instr, selectedTaskFactory )
		{
			AbrivatedTestNames key = AbrivatedTestNames.EMP;

			// Unlike the basic rate class of the same name, this one reads the script's
			// EnhancedDataRateTests table under the EMP key.
			testTask = new BaseTask<EMPTest,ConfigForm>( mt8852b[scriptNumber].EnhancedDataRateTests[key], mt8852b );
		}

		#endregion
	}
}
