/*
 * Collects the outcome of one script run: the plug-in assembly version, the script number, elapsed
 * and connection times, the identity, the EUT address and serial, and an optional receive/transmit
 * setting range. Per-test results are appended one at a time through Add. OverallStatus is the
 * only field that can change after construction; it keeps the enum's default until it is set.
 */
using System;
using System.Collections.Generic;
using Rendalor.SELNOVAN.CombiTest;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Script
{
    [Serializable]
    public class ScriptResult
    {
        private Version plugInVersion;
        private int scriptNumber;
        private TimeSpan elapsedTime;
        private TimeSpan connectionTime;
        private Identity identity;
        private string eutBTAddress, eutSerialId;
        private string rxTxSettingRange;
        /// <summary>
        /// Untyped list, so Add accepts any object, including null, and results of different types
        /// can sit side by side.
        /// </summary>
        private List<object> testResults;
        private ResultType overallStatus;

        public ScriptResult(int scriptNumber, TimeSpan elapsedTime, TimeSpan connectionTime, Identity identity, string eutBTAddress, string eutSerialId)
        {
            // GetType() returns the runtime type, so a derived class in another assembly would
            // report that assembly's version.
            this.plugInVersion = System.Reflection.Assembly.GetAssembly(GetType()).GetName().Version;
            
            this.scriptNumber = scriptNumber;
            this.elapsedTime = elapsedTime;
            this.connectionTime = connectionTime;
            this.identity = identity;
            this.eutBTAddress = eutBTAddress;
            this.eutSerialId = eutSerialId;
            testResults = new List<object>();
        }

        /// <summary>
        /// Same as the other constructor except that it also stores the setting range. The other
        /// constructor leaves rxTxSettingRange null.
        /// </summary>
        public ScriptResult(int scriptNumber, TimeSpan elapsedTime, TimeSpan connectionTime,Identity identity, string eutBTAddress, string eutSerialId, string rxTxSettingRange)
        {
            this.plugInVersion = System.Reflection.Assembly.GetAssembly(GetType()).GetName().Version;

            this.scriptNumber = scriptNumber;
            this.elapsedTime = elapsedTime;
            this.connectionTime = connectionTime;
            this.identity = identity;
            this.eutBTAddress = eutBTAddress;
            this.eutSerialId = eutSerialId;
            this.rxTxSettingRange = rxTxSettingRange;
            testResults = new List<object>();
        }

        public void Add(object testResult)
        {
            testResults.Add(testResult);
        }

        public Version PlugInVersion
        {
            get { return plugInVersion; }
        }

        public int ScriptNumber
        {
            get { return scriptNumber; }
        }

        public TimeSpan ElapsedTime
        {
            get { return elapsedTime; }
        }

        public TimeSpan ConnectionTime
        {
            get { return connectionTime; }
        }

        public Identity Identity
        {
            get { return identity; }
        }

        public string EUTBTAddress
        {
            get { return eutBTAddress; }
        }

        public string EUTSerialId
        {
            get { return eutSerialId; }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers can add or remove results directly.
        /// </summary>
        public List<object> TestResults
        {
            get { return testResults; }
        }

        public ResultType OverallStatus
        {
            get { return overallStatus; }
            set { overallStatus = value; }
        }

        public string RxTxSettingRange
        {
            get { return rxTxSettingRange; }
        }
    }
}
