using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using MT8852BPlugIn.Bluetooth;
using MT8852BPlugIn.Run;
using TaskFactory = Rendalor.SELNOVAN.CombiTest.PlugIn.Common.TaskFactory;

namespace MT8852BPlugIn.TaskFactories
{
    /// <summary>
    /// Task Factory for MT8852B Bluetooth methods.
    /// </summary>
    [Serializable]
    public class BluetoothTaskFactory : TaskFactory, IMT8852BInstrument
    {
        #region Private fields

        private MT8852B mt8852b;

        private Task bluetoothTask;
        
        private ConnectionRunTask connectionTask;

        [NonSerialized]
        private IDiagnostics diagTask;

        #endregion //Private fields

        #region Constructors

        public BluetoothTaskFactory() { }

        /// <summary>
        /// Initializes a new instance of the BluetoothTaskFactory class.
        /// </summary>
        /// <param name="path">Path.</param>
        /// <param name="instr">Instrument.</param>
        /// <param name="selectedTaskFactory">SelectedTaskFactory.</param>
        public BluetoothTaskFactory(string path, Instrument instr, TaskFactory selectedTaskFactory)
            : base(instr)
        {
            // An instrument from the selected factory is shared when available; otherwise the
            // plug-in's single instance is used.
            if (selectedTaskFactory != null)
            {
                IMT8852BInstrument selectedInstrument = selectedTaskFactory as IMT8852BInstrument;

                if (selectedInstrument != null)
                {
                    mt8852b = selectedInstrument.MT8852BInstrument;
                }
            }

            if (mt8852b == null)
            {
                mt8852b = PlugInEntry.InstrumentInstance;
            }
            
            // Upgrade runs before the task is built, so the task sees the upgraded Bluetooth
            // configuration.
            mt8852b.Upgrade();
            
            bluetoothTask = new Task(mt8852b.BluetoothConfig, mt8852b);
        }
        #endregion //Constructors

        #region Properties

        public MT8852B MT8852BInstrument
        {
            get
            {
                return mt8852b;
            }
        }

        public override bool CanValidate
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Creates validation object used by CombiTest.
        /// </summary>
        /// <returns>IValidate object.</returns>
        public override IValidate CreateValidationObject()
        {
            return bluetoothTask;
        }

        /// <summary>
        /// Gets value indicating whether a measurement returns any results.
        /// </summary>
        public override bool ReturnsResults
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets value indicating whether given measurement can be initialized.
        /// </summary>
        public override bool CanInitialize
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets value indicating whether given measurement can be configured.
        /// </summary>
        public override bool CanConfigure
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets value indicating whether given measurement can be executed.
        /// </summary>
        public override bool CanExecute
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Creates execute object used by CombiTest.
        /// </summary>
        /// <returns>IExecute object.</returns>
        public override IExecute CreateExecuteObject()
        {
            // Every execute request creates a new connection task, which also becomes the
            // diagnostics source.
            connectionTask = new ConnectionRunTask(mt8852b);
            diagTask = connectionTask;
            return connectionTask;
        }

        /// <summary>
        /// Creates diagnostics object used by CombiTest.
        /// </summary>
        /// <returns>IDiagnostics object.</returns>
        public override IDiagnostics CreateDiagnosticsObject()
        {
            // This returns whichever task was created last, and stays null until an execute,
            // initialise or configure object is created.
            return diagTask;
        }

        /// <summary>
        /// Creates progress object used by CombiTest.
        /// </summary>
        /// <returns>IProgress object.</returns>
        public override IProgress CreateProgressObject()
        {
            // The progress object is null until CreateExecuteObject has run.
            return connectionTask;
        }

        /// <summary>
        /// Creates init object used by CombiTest.
        /// </summary>
        /// <returns>IInitialize object.</returns>
        public override IInitialize CreateInitializeObject()
        {
            // Initialise and configure switch diagnostics back to the Bluetooth task.
            diagTask = bluetoothTask;
            return bluetoothTask;
        }

        /// <summary>
        /// Creates configure object used by CombiTest.
        /// </summary>
        /// <returns>IConfigure object.</returns>
        public override IConfigure CreateConfigureObject()
        {
            diagTask = bluetoothTask;
            return bluetoothTask;
        }

        /// <summary>
        /// Creates result object using supplied parameters.
        /// </summary>
        /// <returns>IResult object.</returns>
        public override IResult CreateResultObject(object result)
        {
            if (bluetoothTask != null)
            {
                return bluetoothTask;
            }

            return null;
        }

        /// <summary>
        /// Gets and sets value indicating whether task factory is enabled.
        /// </summary>
        public override bool Enable
        {
            get
            {
                return true;
            }

            // The factory is always enabled and the value set is ignored.
            set
            {
            }
        }

        #endregion //Properties
    }
}
