/*
 * Creates the task for the basic rate maximum input power test by wrapping the selected script's
 * MP test entry in a BaseTask with its config form.
 */
using System;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.BasicRate;
using MT8852BPlugIn.Standards.BasicRate.Sensitivity.MaxPower;

namespace MT8852BPlugIn.TaskFactories.BasicRate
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
			AbrivatedTestNames key = AbrivatedTestNames.MP;
			
			// mt8852b indexed by scriptNumber gives the script; its BasicRateTests entry under MP
			// is wrapped together with mt8852b.
			testTask = new BaseTask<MPTest,ConfigForm>( mt8852b[scriptNumber].BasicRateTests[key], mt8852b );
		}

		#endregion
	}
}
