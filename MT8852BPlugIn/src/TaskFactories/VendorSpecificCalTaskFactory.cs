using System;

using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;

using MT8852BPlugIn.Calibration;

namespace MT8852BPlugIn.TaskFactories
{
    /// <summary>
    /// Vendor Specific Task Factory (Calibration and Validation).
    /// </summary>
    [Serializable]
    internal class VendorSpecificCalTaskFactory : BaseTaskFactory
    {
        /// <summary>
        /// The main calibration task.
        /// </summary>
        private Task calTask;

        /// <summary>Initialises a new instance of the <see cref="VendorSpecificCalTaskFactory" /> class.</summary>
        public VendorSpecificCalTaskFactory()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VendorSpecificCalTaskFactory" /> class.
        /// </summary>
        /// <param name="path">The path of the .inf file this task was sourced from.</param>
        /// <param name="instr">The instrument used for this task factory.</param>
        /// <param name="selectedTaskFactory">The selected task factory.</param>
        public VendorSpecificCalTaskFactory(string path, Instrument instr, TaskFactory selectedTaskFactory) : base(instr, selectedTaskFactory)
        {
            // One task instance serves the validate, configure, execute, initialise, diagnostics,
            // progress and result roles.
            calTask = new Task(this.MT8852BInstrument.CalibrationConfig, this.MT8852BInstrument);
        }

        /// <summary>Gets a value indicating whether this instance can be validated.</summary>
        /// <value>
        /// true if this instance can validated; otherwise, false.
        /// </value>
        public override bool CanValidate
        {
            get { return true; }
        }

        /// <summary>Gets an IValidate interface to a new instance the validation object.</summary>
        /// <returns>
        /// An IValidate interface to a new instance the validation object.
        /// </returns>
        public override IValidate CreateValidationObject()
        {
            // Returns the shared task rather than a new instance, so state is kept between calls.
            return calTask;
        }

        /// <summary>Gets a value indicating whether this instance can be configured.</summary>
        /// <value>
        /// true if this instance can be configured; otherwise, false.
        /// </value>
        /// <remarks>
        /// This will determine whether the Configure button becomes active when this instance is selected in the
        /// test sequence.
        /// </remarks>
        public override bool CanConfigure
        {
            // No configure button is offered, even though a configure object can still be created.
            get { return false; }
        }

        /// <summary>
        /// Gets an IConfigure interface to a new instance the configuration object.
        /// </summary>
        /// <returns>
        /// An IConfigure interface to a new instance the configuration object.
        /// </returns>
        public override IConfigure CreateConfigureObject()
        {
            // Returns the same shared task used for every other role.
            return this.calTask;
        }

        /// <summary>Gets a value indicating whether this instance can be executed.</summary>
        /// <value>
        /// true if this instance can be executed; otherwise, false.
        /// </value>
        public override bool CanExecute
        {
            get { return true; }
        }

        /// <summary>
        /// Gets an IExecute interface to a new instance the execution object.
        /// </summary>
        /// <returns>
        /// An IExecute interface to a new instance the execution object.
        /// </returns>
        public override IExecute CreateExecuteObject()
        {
            return calTask;
        }

        /// <summary>Gets a value indicating whether this instance can be initialized.</summary>
        /// <value>
        /// true if this instance can be initialized; otherwise, false.
        /// </value>
        /// <remarks>
        /// This will determine whether the Initialize button becomes active when this instance is selected in the
        /// test sequence.
        /// </remarks>
        public override bool CanInitialize
        {
            get { return true; }
        }

        /// <summary>
        /// Gets an IInitialize interface to a new instance the initialization object.
        /// </summary>
        /// <returns>
        /// An IInitialize interface to a new instance the initialization object.
        /// </returns>
        public override IInitialize CreateInitializeObject()
        {
            return this.calTask;
        }

        /// <summary>Creates an interface for diagnostics on this task.</summary>
        /// <returns>The interface for diagnostics on this task.</returns>
        public override IDiagnostics CreateDiagnosticsObject()
        {
            return this.calTask;
        }

        /// <summary>
        /// Gets an IProgress interface to a new instance the progress object.
        /// Although having a progress interface and this function implemented is optional, the plug-in system
        /// relies on having a progress bar to determine that a process is complete. A plug-in without progress
        /// with return 100% while the test is running, since it will assume the test is complete.
        ///
        /// This progress bar is used to determine when you have been timed-out, meaning the test has not
        /// completed in the allotted time. This progress bar is NOT the same as the one in the Combitest automation
        /// interface. Do not try to use SetPluginProgress since it will just be overwritten by the next time your
        /// plug-in reports progress.
        /// </summary>
        /// <returns>
        /// An IProgress interface to a new instance the progress object.
        /// </returns>
        public override IProgress CreateProgressObject()
        {
            // The sequencer uses progress to decide when the task is complete or has timed out, so
            // this must report the running task's progress.
            return calTask;
        }

        /// <summary>
        /// Gets a value indicating whether this instance will return results to the sequencer for post-processing.
        /// </summary>
        /// <value>
        /// true if this instance returns results; otherwise, false.
        /// </value>
        /// <remarks>
        /// This will determine whether it is necessary to create a result XML block for this task.
        /// Normally Initialize and Validate tasks do not return results.
        /// </remarks>
        public override bool ReturnsResults
        {
            // Calibration returns results even though initialise and validate tasks normally do
            // not.
            get { return true; }
        }

        /// <summary>
        /// Gets an IResult interface to a new instance the result.
        /// </summary>
        /// <param name="result">The result sent back from the Execute call.</param>
        /// <returns>
        /// An IResult interface to a new instance the result object.
        /// </returns>
        public override IResult CreateResultObject(object result)
        { 
            if (result == null)
            {
                // Without an execute result, the shared task itself serves as the result.
                return this.calTask;
            }

            // An execute result is wrapped in a new task, so the shared task is left unchanged.
            return new Task(result);
        }
    }
}
