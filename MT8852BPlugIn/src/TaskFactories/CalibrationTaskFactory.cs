using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using System;
using MT8852BPlugIn.Calibration;

namespace MT8852BPlugIn.TaskFactories
{
    /// <summary>
    /// Class to create the common calibration validation task
    /// </summary>
    [Serializable]
    class CalibrationTaskFactory : TaskFactory, IMT8852BInstrument
    {
        //Says whether the TaskFactory can also do Validation of the data
        const bool validation = true;


        /// <summary>
        /// MT8852B Instrument
        /// </summary>
        MT8852B mt8852b;


        /// <summary>
        /// Default constructor.
        /// </summary>
        public CalibrationTaskFactory()
        {
           
        }


        /// <summary>
        /// Constructor - takes the instrument from the selected task factory, or the plugin's instance.
        /// </summary>
        public CalibrationTaskFactory(string path, Instrument instr, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.TaskFactory selectedTaskFactory)
            : base(instr)
        {
            // The instrument is taken from the selected task factory when that factory exposes
            // one. Otherwise the plug-in's shared instance is used.
            if (selectedTaskFactory != null)
            {
                IMT8852BInstrument imt8852bInstrument = selectedTaskFactory as IMT8852BInstrument;
                if (imt8852bInstrument != null)
                {
                    this.mt8852b = imt8852bInstrument.MT8852BInstrument;
                }
            }

            if (this.mt8852b == null)
            {
                mt8852b = PlugInEntry.InstrumentInstance;
            }

            // Upgrade runs on whichever instance was picked, so it can change the shared plug-in
            // instance.
            this.mt8852b.Upgrade();
            
        }

        /// <summary>
        /// The instrument its children (Vendor Specific) take.
        /// </summary>
        public MT8852B MT8852BInstrument
        {
            get { return mt8852b; }
        }

        /// <summary>
        /// Says whether the plugin Task has validation capabilities
        /// </summary>
        public override bool CanValidate
        {
            get
            {
                return CalibrationTaskFactory.validation;
            }
        }

        /// <summary>
        /// Create the validation object
        /// </summary>
        /// <returns></returns>
        public override IValidate CreateValidationObject()
        {
            // Only the parameterless constructor leaves mt8852b null; a dummy validator is
            // returned in that case.
            if (this.mt8852b == null)
            {
                return new DummyValidator();
            }
            else
            {
                return new CalGroupTask(this.mt8852b);
            }

        }
    }
}
