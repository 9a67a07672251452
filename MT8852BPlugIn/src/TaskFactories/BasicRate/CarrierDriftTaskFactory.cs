/*
 * Creates the task for the basic rate carrier drift test by wrapping the selected script's CD test
 * entry in a BaseTask with its config form.
 */
using System;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.BasicRate;
using MT8852BPlugIn.Standards.BasicRate.CarrierDrift;

namespace MT8852BPlugIn.TaskFactories.BasicRate
{
	[Serializable]
	public class CarrierDriftTaskFactory : BaseTestTaskFactory
	{
		#region Construction

		/// <summary>
		/// Runs only the base constructor and sets no testTask.
		/// </summary>
		public CarrierDriftTaskFactory()	:  base()
		{
		}

		public CarrierDriftTaskFactory( string pathname, 
			Rendalor.SELNOVAN.CombiTest.PlugIn.Common.Instrument instr, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.TaskFactory selectedTaskFactory ) 
			: base( pathname, instr, selectedTaskFactory )
		{
			AbrivatedTestNames key = AbrivatedTestNames.CD;

			// mt8852b indexed by scriptNumber gives the script; its BasicRateTests entry under CD
			// is wrapped together with mt8852b itself.
			testTask = new BaseTask<CDTest,ConfigForm>( mt8852b[scriptNumber].BasicRateTests[key], mt8852b );
		}

		#endregion
	}
}
