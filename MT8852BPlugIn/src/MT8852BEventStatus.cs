using System;

namespace MT8852BPlugIn
{
    /// <summary>
    /// The struct holds bits returned from instrument
    /// The bits are:
    ///   1-128 Power On	: set at power on
    ///   2-64  User Req	: set at the PWRdown/Shift+pwr up with the local lockout off
    ///   4-32  CMD Error	: set at the parsing syntax and detecting the argument error (out of range, etc.)
    ///   8-16  Exe Error: set at the measurement failed, Clesr or F (Fix) key pressed to change the setting to other than TESTS or IDLE during the measurement.
    ///   16-8  Dev Error:set at the *TST? information is eobtained at power on in the MT8852B
    ///   32-4  Query Error	: set at response request error or output buffer overflow
    ///   64-2  Request Control	: set when END,11 is specified
    ///   128-1 Oprat Complete	: set for the commands for which the operation complete has been selected.
    /// </summary>
    [Serializable]
    public struct MT8852BEventStatus
    {
        /// <summary>
        /// Variable for OperationComplete status
        /// </summary>
        private bool operationComplete;

        /// <summary>
        /// Variable for RequestControl status
        /// </summary>
        private bool requestControl;

        /// <summary>
        /// Variable for QueryError status
        /// </summary>
        private bool queryError;

        /// <summary>
        /// Variable for DeviceDependantError status
        /// </summary>
        private bool deviceDependantError;

        /// <summary>
        /// Variable for ExecutionError status
        /// </summary>
        private bool executionError;

        /// <summary>
        /// Variable for CommandError status
        /// </summary>
        private bool commandError;

        /// <summary>
        /// Variable for UserRequest status
        /// </summary>
        private bool userRequest;

        /// <summary>
        /// Variable for PowerOn status
        /// </summary>
        private bool powerOn;

        /// <summary>
        /// Constructor to set the state variables
        /// </summary>
        /// <param name="status">
        /// Status returned from instrument
        /// </param>
        public MT8852BEventStatus(Byte status)
        {
            // Bit masks for event status
            operationComplete = ((status & 1) == 1);
            // Bit 1 (value 2) is Request Control; in the summary table this is the "64-2" row,
            // whose second number is the mask used here.
            requestControl    = ((status & 2) == 2);
            // Bit 2 (value 4) is Query Error, the "32-4" row.
            queryError        = ((status & 4) == 4);
            // Bit 3 (value 8) is the device-dependent error, the "16-8" row.
            deviceDependantError = ((status & 8) == 8);
            // Bit 4 (value 16) is Execution Error, the "8-16" row.
            executionError = ((status & 16) == 16);
            // Bit 5 (value 32) is Command Error, the "4-32" row.
            commandError = ((status & 32) == 32);
            // Bit 6 (value 64) is User Request, the "2-64" row.
            userRequest = ((status & 64) == 64);
            // Bit 7 (value 128) is Power On, the "1-128" row; for example, a status of 0xA1 sets
            // Power On, Command Error and Operation Complete.
            powerOn = ((status & 128) == 128);
        }

        /// <summary>
        /// Returns the operation complete status
        /// </summary>
        public bool OperationComplete
        {
            get { return operationComplete; }
        }

        /// <summary>
        /// Returns the RequestControl status
        /// </summary>
        public bool RequestControl
        {
            get { return requestControl; }
        }

        /// <summary>
        /// Returns the QueryError status
        /// </summary>
        public bool QueryError
        {
            get { return queryError; }
        }

        /// <summary>
        /// Returns the DeviceDependantError status
        /// </summary>
        public bool DeviceDependantError
        {
            get { return deviceDependantError; }
        }

        /// <summary>
        /// Returns the ExecutionError status
        /// </summary>
        public bool ExecutionError
        {
            get { return executionError; }
        }

        /// <summary>
        /// Returns the CommandError status
        /// </summary>
        public bool CommandError
        {
            get { return commandError; }
        }

        /// <summary>
        /// Returns the UserRequest status
        /// </summary>
        public bool UserRequest
        {
            get { return userRequest; }
        }

        /// <summary>
        /// Returns the PowerOn status
        /// </summary>
        public bool PowerOn
        {
            get { return powerOn; }
        }
    }
}
