using System;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Collections.ObjectModel;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.BasicRate;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Standards.LowEnergy;

namespace MT8852BPlugIn.Script
{
    /// <summary>
    /// Class which models the configuration of the test parameters for a TNP or TSP script.
    /// </summary>
    [Serializable]
    public class Config : IWriteConfig
    {
        /// <summary>
        /// The script number to which these parameters will be applied.
        /// </summary>
        private int scriptNumber;

        /// <summary>
        /// Defines whether the test case associated to this script is enabled.
        /// </summary>
        private bool enabled;

        /// <summary>
        /// Configuration parameters which control the transmit power of the MT8852B instrument.
        /// </summary>
        private PowerConfig powerConfig;

        /// <summary>
        /// Configuration parameters which control the Bluetooth LE packet length of the MT8852B instrument.
        /// </summary>
        private LEPacketLengthConfig lePacketLengthConfig;

        /// <summary>
        /// Configuration parameters which control the CTE time units and step size of the MT8852B instrument.
        /// </summary>
        private LECTETimeConfig leCTETimeConfig;

        /// <summary>
        /// The Bluetooth LE packet types used by the MT8852
        /// </summary>
        private bool[] lePacketTypes;

        /// <summary>
        /// The culture used while building the instrument commands.
        /// </summary>
        private CultureInfo gCultureInfo;

        /// <summary>
        /// Backup of the Bluetooth LE packet types used to detect and roll back changes.
        /// </summary>
        private bool[] lePacketTypes_ChangeCheckBackcup;

        /// <summary>
        /// The Bluetooth LE test mode.
        /// </summary>
        private LETestMode leTestMode;

        /// <summary>
        /// The MT8852B test equipment.
        /// </summary>
        private MT8852B mt8852b;

        /// <summary>
        /// Determines if the script is being executed with Standard or PTS method for Bt5.1 LE 1Mbps packets.
        /// Bt5.1 modes use the new Bt5.1 LE 1Mbps commands for Bt5.1 test cases.  These accept a larger packet length value.
        /// </summary>
        private LE1MControlMethod le1MControlMethod;

        /// <summary>
        /// A collection of the configured tests as a dictionary containing a dictionary of the tests.
        /// Key 1: Proxy index for each test standard.
        /// Key 2: Key enumeration containing the abbreviated test name.
        /// Entry: Test configuration parameters for the associated test.
        /// </summary>
        private Dictionary<Types, Dictionary<AbrivatedTestNames, IBaseTest>> tests = new Dictionary<Types, Dictionary<AbrivatedTestNames, IBaseTest>>(typeof(Types).GetEnumValues().Length);

        /// <summary>
        /// A collection of standards and a boolean to define whether the standard is enabled.
        /// </summary>
        private Dictionary<Types, bool> standardEnabled = new Dictionary<Types, bool>(typeof(Types).GetEnumValues().Length);

        /// <summary>
        /// Initializes a new instance of the Config class.
        /// </summary>
        /// <param name="scriptNumber">The script to which these parameters will apply.</param>
        /// <param name="mt8852b">The reference of MT8852B test environment.</param>
        public Config(int scriptNumber, MT8852B mt8852b)
        {
            this.scriptNumber = scriptNumber;
            this.mt8852b = mt8852b;

            powerConfig = new PowerConfig(scriptNumber);
            lePacketLengthConfig = new LEPacketLengthConfig(scriptNumber);
            leCTETimeConfig = new LECTETimeConfig(scriptNumber);

            //  For a Dictionary use specified Key accessor for addressing Entries with safety (avoids indexing differences between arrays and XML Serializer elements)
            tests[Types.BasicRate] = new Dictionary<AbrivatedTestNames, IBaseTest>(8);
            tests[Types.EnhancedDataRate] = new Dictionary<AbrivatedTestNames, IBaseTest>(8);
            tests[Types.LowEnergy] = new Dictionary<AbrivatedTestNames, IBaseTest>(8);

            standardEnabled[Types.BasicRate] = true;
            standardEnabled[Types.EnhancedDataRate] = true;
            standardEnabled[Types.LowEnergy] = true;

            // This must run before any test that reads the packet types is created. It leaves LE
            // 1Mbps as the only selected type.
            CreatePacketTypes();  // sets up Packet Types before sensitivity tests are intialised

            leTestMode = LETestMode.Standard;
            // New scripts default to Bt5.1 1M control, which leads to LE1MCMDVER 2 when the
            // instrument supports Bt5.1.
            le1MControlMethod = LE1MControlMethod.BT5p1Control;
        }   // Config

        /// <summary>
        /// Factory method which initialises the configuration parameters to regulatory standard values.
        /// </summary>
        public void Initialise()
        {
            powerConfig.Initialise();
            LEPacketLengthConfig.Initialise();
            LECTETimeConfig.Initialise();

            foreach (Dictionary<AbrivatedTestNames, IBaseTest> testsCollection in AllTests.Values)
            {
                foreach (IBaseTest iBaseTest in testsCollection.Values)
                {
                    iBaseTest.Initialise();
                }
            }
        }   // Initialise

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            return string.Empty;
        }   // ToString

        /// <summary>
        /// Serves a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current instance.</returns>
        public override int GetHashCode()
        {
            // This combines the power, packet length, packet type and CTE settings. The packet
            // type array's hash comes from the array object, not its contents. Test settings and
            // enable states do not affect the result.
            return powerConfig.GetHashCode() ^ LEPacketLengthConfig.GetHashCode() ^ PacketTypes.GetHashCode() ^ LECTETimeConfig.GetHashCode();
        }   // GetHashCode

        /// <summary>
        /// Gets the number of the script to which these parameters are applicable. The script number defines the case cell within
        /// the MT8852B that these configuration parameters will be loaded.
        /// </summary>
        public int ScriptNumber
        {
            get { return scriptNumber; }
        }   // ScriptNumber

        /// <summary>
        /// Gets or sets a value indicating whether the test case corresponding to this script is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }   // Enabled

        /// <summary>
        /// Gets the configuration parameters associated with the transmit power of the MT8852B instrument for a script.
        /// </summary>
        public PowerConfig PowerConfig
        {
            get { return powerConfig; }
        }   // PowerConfig

        /// <summary>
        /// Gets the configuration parameters associated with the packet length of the MT8852B instrument for a script.
        /// </summary>
        public LEPacketLengthConfig LEPacketLengthConfig
        {
            get
            {
                if (lePacketLengthConfig == null)
                {
                    lePacketLengthConfig = new LEPacketLengthConfig(scriptNumber);
                }
                return lePacketLengthConfig;
            }  
        }   // LEPacketLengthConfig

        /// <summary>
        /// Gets the configuration parameters associated with the CTE time units and step value of the MT8852B instrument for a script.
        /// </summary>
        public LECTETimeConfig LECTETimeConfig
        {
            get
            {
                if (leCTETimeConfig == null)
                {
                    leCTETimeConfig = new LECTETimeConfig(scriptNumber);
                }
                return leCTETimeConfig; 
            }
        }   // LECTETimeConfig

        /// <summary>
        /// Gets the Bluetooth LE packet types configured.
        /// </summary>
        public bool[] PacketTypes
        {
            get
            {
                // Reading the property repairs a null or wrongly sized array before returning it.
                // Code that reads the lePacketTypes field directly does not get this repair.
                CreatePacketTypes();  // try set

                return lePacketTypes;
            }
            set { lePacketTypes = value; }  // used in copy/paste implementation
        }   // PacketTypes

        /// <summary>
        /// Gets or sets the Bluetooth Low Energy (LE) test mode.
        /// </summary>
        public LETestMode LETestMode
        {
            get { return leTestMode; }  // used for printing only
            set { leTestMode = value; } // used in copy/paste implementation
        }   // LETestMode

        /// <summary>
        /// Gets the Bt5.1 LE 1M Packet control method.
        /// Packet types  2LE, LR2, LR8, LE1MCTE, LE2MCTE use MT8852B LE2M packet control in Bt5.0
        /// These packets require LE1Mbps packet control in Bt5.1
        /// Both MT8852B LE2M packet control and Bt5.1 LE1M packet control ARE provided.
        /// </summary>
        public LE1MControlMethod LE1MControlMethod
        {
            get { return le1MControlMethod; }  // Used in sequence printing only
            set { le1MControlMethod = value; } // used in copy/paste implementation
        }   // LE1MControlMethod

        /// <summary>
        /// Gets a dictionary of the basic rate tests.
        /// </summary>
        public Dictionary<AbrivatedTestNames, IBaseTest> BasicRateTests
        {
            get { return tests[Types.BasicRate]; }
        }   // BasicRateTests

        /// <summary>
        /// Gets a dictionary of the enhanced data rate tests.
        /// </summary>
        public Dictionary<AbrivatedTestNames, IBaseTest> EnhancedDataRateTests
        {
            get { return tests[Types.EnhancedDataRate]; }
        }   // EnhancedDataRateTests

        /// <summary>
        /// Gets a dictionary of the low energy tests.
        /// </summary>
        public Dictionary<AbrivatedTestNames, IBaseTest> LowEnergyTests
        {
            get 
            {
                // Configurations that hold only the six original LE tests get the LEPS test added
                // the first time this property is read. Reading this getter can therefore change
                // the collection.
                if (tests[Types.LowEnergy].Count == 6)
                {

                    tests[Types.LowEnergy].Add(new LEPSTest(ScriptNumber));
                }
                return tests[Types.LowEnergy]; 
            }
        }   // LowEnergyTests

        /// <summary>
        /// Gets a dictionary of all tests; BR, EDR and LE.
        /// </summary>
        public Dictionary<Types, Dictionary<AbrivatedTestNames, IBaseTest>> AllTests
        {
            get { return tests; }
        }   // AllTests

        /// <summary>
        /// Sets a selected standard option as enabled or disabled.
        /// </summary>
        /// <param name="standard">The standard to enable or disable.</param>
        /// <param name="state">true if the standard is to be enabled, false otherwise.</param>
        public void SetStandardEnable(Types standard, bool state)
        {
            standardEnabled[standard] = state;
        }   // SetStandardEnable

        /// <summary>
        /// Gets a value indicating whether a selected standard is enabled or disabled.
        /// </summary>
        /// <param name="standard">The standard to enable or disable.</param>
        /// <returns>true if the standard is enabled, false otherwise.</returns>
        public bool GetStandardEnable(Types standard)
        {
            return standardEnabled[standard];
        }   // GetStandardEnable

        /// <summary>
        /// Determines whether or not only low energy tests are configured to run for this script.
        /// </summary>
        /// <returns>true if only low energy tests are configured, false otherwise.</returns>
        public bool OnlyLowEnergyTestsConfigured()
        {
            // The result starts as false so that an empty set of enabled tests does not count as
            // LE-only. Any BR or EDR test returns false at once.
            bool onlyLETests = false;

            foreach (IBaseTest baseTest in AllEnabledTests(true).Values)
            {
                if (baseTest.AbrivatedTestName.GetStandardType() == StandardType.BasicRate || baseTest.AbrivatedTestName.GetStandardType() == StandardType.EnhancedDataRate)
                {
                    return false;
                }

                if (baseTest.AbrivatedTestName.GetStandardType() == StandardType.LowEnergy)
                {
                    onlyLETests = true;
                }
            }

            return onlyLETests;
        }   // OnlyLowEnergyTestsConfigured

        /// <summary>
        /// Determines whether or not only low energy tests are configured to use 1.0/2.0 Mbps packets only.
        /// </summary>
        /// <returns>true if low energy tests are configured to use 1.0/2.0 Mbps packets only, false otherwise.</returns>
        public bool OnlyLowEnergy1MbpsTestsConfigured()
        {
            foreach (IBaseTest baseTest in AllEnabledTests(true).Values)
            {
                if (baseTest is LEOPTest && (baseTest as LEOPTest).Config.Bt5PacketsEnabled())
                {
                    return false;
                }
                if (baseTest is LEICDTest && (baseTest as LEICDTest).Config.Bt5PacketsEnabled())
                {
                    return false;
                }
                if (baseTest is LEMITest && (baseTest as LEMITest).Config.Bt5PacketsEnabled())
                {
                    return false;
                }
                if (baseTest is LESSTest && (baseTest as LESSTest).Config.Bt5PacketsEnabled())
                {
                    return false;
                }
                if (baseTest is LEPRITest && (baseTest as LEPRITest).Config.Bt5PacketsEnabled())
                {
                    return false;
                }
                if (baseTest is LEMPTest && (baseTest as LEMPTest).Config.Bt5PacketsEnabled())
                {
                    return false;
                }
            }
            return true;
        }   // OnlyLowEnergy1MbpsTestsConfigured

        /// <summary>
        /// Determines whether NOT only Low energy Bt5p1 tests are configured.
        /// </summary>
        /// <returns>no CTE packets are configured - true = only LE1Mbps packets, false = CTE packets configured</returns>
        public bool NotLowEnergyBt5p1TestsConfigured()
        {
            foreach (IBaseTest baseTest in AllEnabledTests(true).Values)
            {
                if (baseTest is LEOPTest && (baseTest as LEOPTest).Config.Bt5CTEPacketsEnabled())
                {
                    return false;
                }
                if (baseTest is LEICDTest && (baseTest as LEICDTest).Config.Bt5CTEPacketsEnabled())
                {
                    return false;
                }
                if (baseTest is LEPSTest && (baseTest as LEPSTest).Config.Bt5CTEPacketsEnabled())
                {
                    return false;
                }
            }
            return true;
        }   // NotLowEnergyBt5p1TestsConfigured

        /// <summary>
        /// Gets the currently selected LE Packet Type.
        /// Used when only a single packet type choice is allowed.
        /// </summary>
        /// <returns>current packet type</returns>
        public LEPacketType GetSelectedBlePacketType()
        {
            // The types are checked in a fixed priority order, and the first one set wins. LE
            // 1Mbps is the fallback when none of the others is set, even if its own flag is false.
            if (lePacketTypes[(int)LEPacketType.LE2Mbps] == true)
            {
                return LEPacketType.LE2Mbps;
            }
            if (lePacketTypes[(int)LEPacketType.BLR2] == true)
            {
                return LEPacketType.BLR2;
            }
            if (lePacketTypes[(int)LEPacketType.BLR8] == true)
            {
                return LEPacketType.BLR8;
            }
            if (lePacketTypes[(int)LEPacketType.LE1MbpsCTE] == true)
            {
                return LEPacketType.LE1MbpsCTE;
            }
            if (lePacketTypes[(int)LEPacketType.LE2MbpsCTE] == true)
            {
                return LEPacketType.LE2MbpsCTE;
            }

            // packet type is 1Mbps if no other one is selected
            return LEPacketType.LE1Mbps;

        }   // GetSelectedBlePacketType

        /// <summary>
        /// Determines if the current selected packet type is enabled on all BLE Tests
        /// </summary>
        /// <param name="packetType">the packet type to be checked</param>
        /// <returns>flag indication if packet type is set in bckend for all BLE Tests or not</returns>
        public bool PacketTypeIsEnabledOnAllBleTests(LEPacketType packetType)
        {

            foreach (IBaseTest baseTest in AllEnabledTests(false).Values)
            {
                if (baseTest is LEOPTest && !(baseTest as LEOPTest).Config.PacketTypeEnabled(packetType))
                {
                    return false;
                }
                if (baseTest is LEICDTest && !(baseTest as LEICDTest).Config.PacketTypeEnabled(packetType))
                {
                    return false;
                }
                if (baseTest is LEMITest && !(baseTest as LEMITest).Config.PacketTypeEnabled(packetType))
                {
                    return false;
                }
                if (baseTest is LESSTest && !(baseTest as LESSTest).Config.PacketTypeEnabled(packetType))
                {
                    return false;
                }
                if (baseTest is LEPRITest && !(baseTest as LEPRITest).Config.PacketTypeEnabled(packetType))
                {
                    return false;
                }
                if (baseTest is LEMPTest && !(baseTest as LEMPTest).Config.PacketTypeEnabled(packetType))
                {
                    return false;
                }
                if (baseTest is LEPSTest && !(baseTest as LEPSTest).Config.PacketTypeEnabled(packetType))
                {
                    return false;
                }

            }

            return true;
        }   // PacketTypeIsEnabledOnAllBleTests

        /// <summary>
        /// Determines if the current selected packet type is enabled on at least one BLE Tests
        /// </summary>
        /// <param name="packetType">the packet type to be checked</param>
        /// <returns>flag indication if packet type is set in bckend for at least one BLE Test or not</returns>
        public bool PacketTypeIsEnabledOnOneOrMoreBleTests(LEPacketType packetType)
        {

            foreach (IBaseTest baseTest in AllEnabledTests(false).Values)
            {
                if (baseTest is LEOPTest && (baseTest as LEOPTest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }

                if (baseTest is LEICDTest && (baseTest as LEICDTest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }
                if (baseTest is LEMITest && (baseTest as LEMITest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }
                if (baseTest is LESSTest && (baseTest as LESSTest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }
                if (baseTest is LEPRITest && (baseTest as LEPRITest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }
                if (baseTest is LEMPTest && (baseTest as LEMPTest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }
                if (baseTest is LEPSTest && (baseTest as LEPSTest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }

            }

            return false;
        }   // PacketTypeIsEnabledOnOneOrMoreBleTests

        /// <summary>
        /// Determines if the current selected packet type is enabled on LESST
        /// </summary>
        /// <param name="packetType">the packet type to be checked</param>
        /// <returns>flag indication if packet type is set in bckend for LESST or not</returns>
        public bool PacketTypeIsEnabledOnOneOrLESensitivityTest(LEPacketType packetType)
        {

            foreach (IBaseTest baseTest in AllEnabledTests(false).Values)
            {

                // Only the first LESS test found decides the result. When no LESS test is enabled
                // the result is false.
                if (baseTest is LESSTest)
                {
                    if ((baseTest as LESSTest).Config.PacketTypeEnabled(packetType))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
            }

            return false;
        }   // PacketTypeIsEnabledOnOneOrLESensitivityTest

        /// <summary>
        /// Determines if the current selected packet type is enabled on at least one BLE Tests
        /// </summary>
        /// <param name="packetType">the packet type to be checked</param>
        /// <param name="Locked">the slave tester is ready for testing</param>
        /// <returns>flag indication if packet type is set in bckend for at least one BLE Test or not</returns>
        public bool PacketTypeIsEnabledOnOneOrMoreBleTests(LEPacketType packetType, bool Locked)
        {

            // the LE Packet Sensitivity test is excluded when in Locked mode
            foreach (IBaseTest baseTest in AllEnabledTests(false).Values)
            {
                if (baseTest is LEOPTest && (baseTest as LEOPTest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }
                if (baseTest is LEICDTest && (baseTest as LEICDTest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }
                if (baseTest is LEMITest && (baseTest as LEMITest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }
                if (baseTest is LESSTest && (baseTest as LESSTest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }
                if (baseTest is LEPRITest && (baseTest as LEPRITest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }
                if (baseTest is LEMPTest && (baseTest as LEMPTest).Config.PacketTypeEnabled(packetType))
                {
                    return true;
                }
                // When Locked is true, the LEPS test does not count towards a true result.
                if (baseTest is LEPSTest && (baseTest as LEPSTest).Config.PacketTypeEnabled(packetType) && !Locked)
                {
                    return true;
                }
            }

            return false;
        }   // PacketTypeIsEnabledOnOneOrMoreBleTests

        /// <summary>
        /// Determines if the current selected packet type is enabled on all BLE Tests
        /// </summary>
        /// <returns>flag indication if packet type is set in bckend for all BLE Tests or not</returns>
        public bool SelectedPacketTypeIsEnabledOnAllBleTests()
        {
            return this.PacketTypeIsEnabledOnAllBleTests(this.GetSelectedBlePacketType());

        }   // SelectedPacketTypeIsEnabledOnAllBleTests

        /// <summary>
        /// Sets only the currently selectedPacketType to all Ble Tests.
        /// Used when only a single packet choice is allowed.
        /// </summary>
        public void SetAllBleTestsToSelectedPacketType()
        {
            LEPacketType packetType = GetSelectedBlePacketType();

            foreach (IBaseTest baseTest in AllEnabledTests(false).Values)
            {
                if (baseTest is LEOPTest)
                {
                    (baseTest as LEOPTest).Config.SetPacketType(packetType);

                }
                else if (baseTest is LEICDTest)
                {
                    (baseTest as LEICDTest).Config.SetPacketType(packetType);

                }
                else if (baseTest is LEMITest)
                {
                    (baseTest as LEMITest).Config.SetPacketType(packetType);

                }
                else if (baseTest is LESSTest)
                {
                    (baseTest as LESSTest).Config.SetPacketType(packetType);

                }
                else if (baseTest is LEPRITest)
                {
                    (baseTest as LEPRITest).Config.SetPacketType(packetType);

                }
                else if (baseTest is LEMPTest)
                {
                    (baseTest as LEMPTest).Config.SetPacketType(packetType);

                }
                else if (baseTest is LEPSTest)
                {
                    (baseTest as LEPSTest).Config.SetPacketType(packetType);

                }

            }
        }   // SetAllBleTestsToSelectedPacketType

        /// <summary>
        /// Sets all the currently selected packet types to all Ble Tests.
        /// Used when multiple packet choice is allowed.
        /// </summary>
        public void SetAllBleTestsToSelectedPacketTypeMulti()
        {
            // The loop stops at Max, because Max sizes the array and is not a packet type. It
            // assumes the enum values below Max are contiguous from zero, since each value is used
            // as an array index.
            foreach (LEPacketType packetType in LEPacketType.GetValues(typeof(LEPacketType)))
            {
                if (LEPacketType.Max == packetType)
                {
                    break;
                }

                // Each type is cleared from or added to every enabled LE test, so afterwards each
                // test's packet types follow the flags here, one type at a time.
                if (false == (lePacketTypes[(int)packetType]))
                {

                    //////    Remove packets where bit = 0

                    foreach (IBaseTest baseTest in AllEnabledTests(false).Values)
                    {
                        if (baseTest is LEOPTest)
                        {
                            (baseTest as LEOPTest).Config.ClearPacketType(packetType);

                        }
                        else if (baseTest is LEICDTest)
                        {
                            (baseTest as LEICDTest).Config.ClearPacketType(packetType);

                        }
                        else if (baseTest is LEMITest)
                        {
                            (baseTest as LEMITest).Config.ClearPacketType(packetType);

                        }
                        else if (baseTest is LESSTest)
                        {
                            (baseTest as LESSTest).Config.ClearPacketType(packetType);

                        }
                        else if (baseTest is LEPRITest)
                        {
                            (baseTest as LEPRITest).Config.ClearPacketType(packetType);

                        }
                        else if (baseTest is LEMPTest)
                        {
                            (baseTest as LEMPTest).Config.ClearPacketType(packetType);

                        }
                        else if (baseTest is LEPSTest)
                        {
                            (baseTest as LEPSTest).Config.ClearPacketType(packetType);

                        }

                    }
                }

                if (true == (lePacketTypes[(int)packetType]))
                {
                    //////  Add packet where bit = 1

                    foreach (IBaseTest baseTest in AllEnabledTests(false).Values)
                    {
                        if (baseTest is LEOPTest)
                        {
                            (baseTest as LEOPTest).Config.SetPacketTypeAdd(packetType);

                        }
                        else if (baseTest is LEICDTest)
                        {
                            (baseTest as LEICDTest).Config.SetPacketTypeAdd(packetType);

                        }
                        else if (baseTest is LEMITest)
                        {
                            (baseTest as LEMITest).Config.SetPacketTypeAdd(packetType);

                        }
                        else if (baseTest is LESSTest)
                        {
                            (baseTest as LESSTest).Config.SetPacketTypeAdd(packetType);

                        }
                        else if (baseTest is LEPRITest)
                        {
                            (baseTest as LEPRITest).Config.SetPacketTypeAdd(packetType);

                        }
                        else if (baseTest is LEMPTest)
                        {
                            (baseTest as LEMPTest).Config.SetPacketTypeAdd(packetType);

                        }
                        else if (baseTest is LEPSTest)
                        {
                            (baseTest as LEPSTest).Config.SetPacketTypeAdd(packetType);

                        }
                    }
                }
            }
        }   // SetAllBleTestsToSelectedPacketTypeMulti              ////// Bt5.1 CTE

        /// <summary>
        /// Checks if the selected equipment has test cases related with Edr or Br technology. 
        /// </summary>
        /// <returns> True, if the mt8852b has test cases related with Edr or BR technology, False otherwise. </returns>
        public bool HasBRorEDRTestsConfigured()
        {
            bool contain = false;

            foreach (IBaseTest test in AllEnabledTests(true).Values)
            {
                if (test.AbrivatedTestName.GetStandardType() == StandardType.BasicRate || test.AbrivatedTestName.GetStandardType() == StandardType.EnhancedDataRate)
                {
                    contain = true;
                }
            }

            return contain;
        }   // HasBRorEDRTestsConfigured

        /// <summary>
        /// Determines whether or not Bt5.1 EDR tests are configured to need sync guard time and sync trailer time supported
        /// </summary>
        /// <returns>true if Bt5.1 Edr tests (EGT and ESST) are configured, false otherwise.</returns>
        public bool HasEDRGuardTimeAndSyncTrailerTestsEnabled()
        {
            bool contain = false;

            foreach (IBaseTest test in AllEnabledTests(true).Values)
            {
                if (test is EGTTest || test is ESSTTest)
                {
                    contain = true;
                }
            }

            return contain;
        }   // HasEDRGuardTimeAndSyncTrailerTestsEnabled

        /// <summary>
        /// Applies the PAD offset to all  BR, EDR and LE tests that have individual RF power level settings.
        /// </summary>
        public void ApplyPadOffset()
        {            
            // If not using PAD, use 0 as the offset to apply to tests
            double padOffset = PowerConfig.PathLossType == PathLossType.Pad
                ? PowerConfig.PadOffset.Value
                : 0d;

            foreach (IBaseTest baseTest in tests[Types.BasicRate].Values)
            {
                if (baseTest is MPTest)
                {
                    (baseTest as MPTest).Config.TransmitPower.PadOffset = padOffset;
                }
                else if (baseTest is MSTest)
                {
                    (baseTest as MSTest).Config.TransmitPower.PadOffset = padOffset;
                }
                else if (baseTest is SSTest)
                {
                    (baseTest as SSTest).Config.TransmitPower.PadOffset = padOffset;
                }
            }

            foreach (IBaseTest baseTest in tests[Types.EnhancedDataRate].Values)
            {
                if (baseTest is EMPTest)
                {
                    (baseTest as EMPTest).Config.TransmitPower.PadOffset = padOffset;
                }
                else if (baseTest is EFSTest)
                {
                    (baseTest as EFSTest).Config.TransmitPower.PadOffset = padOffset;
                }
                else if (baseTest is EBSTest)
                {
                    (baseTest as EBSTest).Config.TransmitPower.PadOffset = padOffset;
                }
            }

            foreach (IBaseTest baseTest in tests[Types.LowEnergy].Values)
            {
                if (baseTest is LESSTest)
                {
                    (baseTest as LESSTest).Config.TransmitPower.PadOffset = padOffset;
                    (baseTest as LESSTest).Config.TransmitPowerLR2.PadOffset = padOffset;
                    (baseTest as LESSTest).Config.TransmitPowerLR8.PadOffset = padOffset;
                }
                else if (baseTest is LEMPTest)
                {
                    (baseTest as LEMPTest).Config.TransmitPower.PadOffset = padOffset;
                }
                else if (baseTest is LEPRITest)
                {
                    (baseTest as LEPRITest).Config.TransmitPower.PadOffset = padOffset;
                }
            }
        }   // ApplyPadOffset

        /// <summary>
        /// Returns a dictionary of all tests that have been enabled on this script.
        /// </summary>
        /// <param name="checkOptions">true if options should be considered, false otherwise.</param>
        /// <returns>A dictionary of all tests that have been enabled on this script.</returns>
        public Dictionary<AbrivatedTestNames, IBaseTest> AllEnabledTests(bool checkOptions)
        {
            bool lowEnergyOnly;
            bool enhancedDataRate = false;
            bool lowEnergy = false;

            if (checkOptions)
            {
                // With checkOptions set, the installed instrument options also filter the tests.
                // Without it, only the per-standard enables apply, and LE-only mode is ignored.
                lowEnergyOnly = mt8852b.OptionStatus.LowEnergyOnly;
                enhancedDataRate = mt8852b.OptionStatus.EnhancedDataRate;
                lowEnergy = mt8852b.OptionStatus.LowEnergy;
            }
            else
            {
                lowEnergyOnly = false;
                enhancedDataRate = true;
                lowEnergy = true;
            }

            Dictionary<AbrivatedTestNames, IBaseTest> allEnabledTests = new Dictionary<AbrivatedTestNames, IBaseTest>();

            if (!lowEnergyOnly && standardEnabled[Types.BasicRate])
            {
                GatherEnabledTests(allEnabledTests, BasicRateTests.Values);
            }

            if (enhancedDataRate && standardEnabled[Types.EnhancedDataRate])
            {
                GatherEnabledTests(allEnabledTests, EnhancedDataRateTests.Values);
            }

            if (lowEnergy && standardEnabled[Types.LowEnergy])
            {
                GatherEnabledTests(allEnabledTests, LowEnergyTests.Values);
            }

            return allEnabledTests;
        }   // AllEnabledTests

        /// <summary>
        /// Returns a list of SCPI commands that can be executed directly by a SCPIIO instance.
        /// </summary>
        /// <returns>A list of SCPI commands that can be executed directly by a SCPIIO instance.</returns>
        public IEnumerable<string> InstrumentSetCommands()
        {
            // The thread culture is switched to en-GB before the commands are formatted, so
            // numbers are written with a '.' decimal separator. The change stays on the calling
            // thread after this method returns. The concatenated parts run lazily, so they are
            // formatted under whatever culture is current when the result is enumerated.
            gCultureInfo = new CultureInfo("en-GB");
            Thread.CurrentThread.CurrentCulture = gCultureInfo;

            Collection<string> commands = new Collection<string>();
            IEnumerable<string> toReturn;

            // Scripts 1 and 2 get no SCRIPTMODE line. For those scripts the group status is set by
            // EnableTestGroupsWhenLocked instead.
            if (ScriptNumber != 1 && ScriptNumber != 2)                           // ES366B SCRTIPTMODE is not supported 
            {
                commands.Add(String.Format("SCRIPTMODE {0},STANDARD", ScriptNumber));                                                        //ES000B setting script to perform standard tests
            }

            if (scriptNumber == mt8852b.FirstScriptNumber && mt8852b.BluetoothConfig.AddressSource == AddressSource.Inquiry)
            {

                // For the first script with the Inquiry address source, no power commands are
                // sent. toReturn is the commands collection itself, so later additions to it are
                // still returned.
                toReturn = commands;

            }
            else
            {
                // toReturn wraps the commands collection instead of copying it. Any later Add to
                // commands is still seen when the result is enumerated.
                toReturn = commands.Concat(powerConfig.InstrumentSetCommands());
            }

            // The LE1MCMDVER line is only added when the firmware is at least 5.0.6 with Bt5
            // support, and only for the listed address sources. It always takes one of the values
            // 0, 1 or 2, chosen by the control method.
            if (Le1M2WireCommandVersionSupported())
            {
                if (mt8852b.BluetoothConfig.AddressSource == AddressSource.USBBLE2Wire ||
                    mt8852b.BluetoothConfig.AddressSource == AddressSource.BLE2Wire    || 
                    mt8852b.BluetoothConfig.AddressSource == AddressSource.RS232       ||                  
                    mt8852b.BluetoothConfig.AddressSource == AddressSource.USB         ||                  
                    mt8852b.BluetoothConfig.AddressSource == AddressSource.USBAdaptor)
                {
                    if (mt8852b.OptionStatus.Bt5p1Supported)
                    {
                        //////    LE 1M packet control method selected
                        if (le1MControlMethod == LE1MControlMethod.BT4Control)
                        {
                            // The ScriptNumber argument is not used by this format string, so the
                            // command is sent exactly as written.
                            commands.Add(String.Format("LE1MCMDVER 0", ScriptNumber));    //////    equipment will ignore LE 1M-packets with length parameter > 37
                        }
                        else if (le1MControlMethod == LE1MControlMethod.BT5p1Control)
                        {
                            commands.Add(String.Format("LE1MCMDVER 2", ScriptNumber));    //////    this is used where Bt5.1 test cases require LE 1M-packets with length parameter > 37, but instrument is in a test mode that allows only 1M-packets with length parameter < 37
                        }
                        else
                        {
                            commands.Add(String.Format("LE1MCMDVER 1", ScriptNumber));    //////    this is used where Bt5.1 test cases require LE 1M-packets with length parameter < 37, and instrument is in a test mode that allows LE 1M-packets with length parameter > 37 
                        }
                    }
                    else
                    {
                        //////    LE 1M packet control method not selected
                        if (le1MControlMethod == LE1MControlMethod.BT4Control)
                        {
                            commands.Add(String.Format("LE1MCMDVER 0", ScriptNumber));    //////    Bt5.0
                        }
                        else
                        {
                            commands.Add(String.Format("LE1MCMDVER 1", ScriptNumber));    //////    used with non-Bt5.1 Bt5.0 commands that allow length parameter above 37 (Bt5.2) and LE1M-packets 
                        }
                    }
                }
            }


            if (mt8852b.OptionStatus.LowEnergy && mt8852b.OptionStatus.LowEnergyDataLengthExtension)
            {
                toReturn = toReturn.Concat(LEPacketLengthConfig.InstrumentSetCommands());
            }

            // The locked-mode group commands come after the power and packet length commands and
            // before the per-test commands.
            toReturn = toReturn.Concat(EnableTestGroupsWhenLocked());

            if (!mt8852b.OptionStatus.LowEnergyOnly)
            {
                foreach (IBaseTest basicRateTest in BasicRateTests.Values)
                {
                    toReturn = toReturn.Concat(basicRateTest.InstrumentSetCommands(standardEnabled[Types.BasicRate]));
                }
            }

            if (mt8852b.OptionStatus.EnhancedDataRate)
            {
                // This line adds to the commands collection, not to toReturn. toReturn was built
                // from commands with Concat, which runs lazily, so lines added here still appear
                // in the result. They are sent when toReturn is enumerated, at the position of the
                // commands collection: before the power, packet length and test commands.
                commands.Add("SCPTTSTGP " + ScriptNumber.ToString() + ",EDRTSTS,OFF");
                foreach (IBaseTest enhancedDataRateTest in EnhancedDataRateTests.Values)
                {
                    if (mt8852b.FirmwareVersionSupportsTest(enhancedDataRateTest))
                    {
                        toReturn = toReturn.Concat(enhancedDataRateTest.InstrumentSetCommands(standardEnabled[Types.EnhancedDataRate]));
                    }
                }
            }

            if (mt8852b.OptionStatus.LowEnergy)
            {
                // Like the EDR group line, this and the LESCPTCFG and LEPSCFG lines below go into
                // the commands collection. They are sent ahead of every concatenated block, even
                // though they are built after it.
                commands.Add("SCPTTSTGP " + ScriptNumber.ToString() + ",BLETSTS,OFF");
                // Select LE 1M packet type and disable all other packet types
                if (mt8852b.OptionStatus.Bt5p1Supported)
                {
                    //////    0 Turn OFF CTE-less and CTE packets                             ////// Bt5.1 CTE
                    commands.Add("LESCPTCFG " + ScriptNumber.ToString() + ",LEPKTTYPE,BLE,TRUE");
                    commands.Add("LESCPTCFG " + ScriptNumber.ToString() + ",LEPKTTYPE,2LE,FALSE");
                    commands.Add("LESCPTCFG " + ScriptNumber.ToString() + ",LEPKTTYPE,LR2,FALSE");
                    commands.Add("LESCPTCFG " + ScriptNumber.ToString() + ",LEPKTTYPE,LR8,FALSE");
                    commands.Add("LESCPTCFG " + ScriptNumber.ToString() + ",LEPKTTYPE,BLECTE,FALSE");
                    commands.Add("LESCPTCFG " + ScriptNumber.ToString() + ",LEPKTTYPE,2LECTE,FALSE");

                    //////    2 Set sample slot duration.
                    commands.Add("LESCPTCFG " + ScriptNumber.ToString() + ",CTESLOT,1US,FALSE");
                    commands.Add("LESCPTCFG " + ScriptNumber.ToString() + ",CTESLOT,2US,TRUE");////
                }

                foreach (IBaseTest leTest in LowEnergyTests.Values)
                {
                    // These option flags are read inside the loop and pushed into each LE test's
                    // Config before that test's commands are built. Its InstrumentSetCommands can
                    // therefore depend on them.
                    bool lowenergy2Mbps = mt8852b.OptionStatus.LowEnergy2Mbps;

                    bool lowenergyLongRange = mt8852b.OptionStatus.LowEnergyLongRange || mt8852b.OptionStatus.LowEnergyLongRangeLimited;
                    bool bt5p1Supported = mt8852b.OptionStatus.Bt5p1Supported;                                                                    //////    Bt5.1 CTE

                    if (leTest is LEOPTest)
                    {
                        (leTest as LEOPTest).Config.Bt52LeSupported = lowenergy2Mbps;
                        (leTest as LEOPTest).Config.Bt5BlrSupported = lowenergyLongRange;
                        (leTest as LEOPTest).Config.Bt5CTESupported = bt5p1Supported;                                                             //////    Bt5.1 CTE
                    }
                    else if (leTest is LEICDTest)
                    {
                        (leTest as LEICDTest).Config.Bt52LeSupported = lowenergy2Mbps;
                        (leTest as LEICDTest).Config.Bt5BlrSupported = lowenergyLongRange;
                        (leTest as LEICDTest).ExtensionCode = 1;
                        (leTest as LEICDTest).Config.Bt5CTESupported = bt5p1Supported;                                                             //////    Bt5.1 CTE
                    }
                    else if (leTest is LEMITest)
                    {
                        (leTest as LEMITest).Config.Bt52LeSupported = lowenergy2Mbps;
                        (leTest as LEMITest).Config.Bt5BlrSupported = lowenergyLongRange;
                    }
                    else if (leTest is LEPSTest)
                    {
                        //////    set No. of Antenna Paths and Switch Pattern (Bt5.x)             ////// Bt5.1 CTE                     needed for all Bt5 packets in PS

                        if (((leTest as LEPSTest).ToExecute) && mt8852b.OptionStatus.Bt5p1Supported)
                        {
                            commands.Add("LEPSCFG " + ScriptNumber.ToString() + ",LEPKTTYPE,BLECTE,TRUE");			//////    allow CTE packets
                            commands.Add("LEPSCFG " + ScriptNumber.ToString() + ",NUMANTMODE,AUTO");			        //////    Automatically set the number of antenna paths that change during a PS test case from the CTE Count and CTE Length Parameters
                            commands.Add("LEPSCFG " + ScriptNumber.ToString() + ",ANTSWPAT,  A");			            //////    default  
                            commands.Add("LEPSCFG " + ScriptNumber.ToString() + ",SWPATLEN,  2");			            //////    default
                        }

                        (leTest as LEPSTest).Config.Bt52LeSupported = lowenergy2Mbps;
                        (leTest as LEPSTest).Config.Bt5CTESupported = bt5p1Supported;

                    }
                    else if (leTest is LESSTest)
                    {
                        (leTest as LESSTest).Config.Bt52LeSupported = lowenergy2Mbps;
                        (leTest as LESSTest).Config.Bt5BlrSupported = lowenergyLongRange;

                        // The flag is written on every pass, in both branches, so a value left
                        // over from an earlier instrument is overwritten.
                        if (mt8852b.FirmwareVersionSupportsBlrTxPower(leTest) == true)
                        {
                            (leTest as LESSTest).Config.BlrTxPowerSupported = true;
                        }
                        else
                        {
                            (leTest as LESSTest).Config.BlrTxPowerSupported = false;
                        }
                    }
                    else if (leTest is LEPRITest)
                    {
                        (leTest as LEPRITest).Config.Bt52LeSupported = lowenergy2Mbps;
                        (leTest as LEPRITest).Config.Bt5BlrSupported = lowenergyLongRange;
                    }
                    else if (leTest is LEMPTest)
                    {
                        (leTest as LEMPTest).Config.Bt52LeSupported = lowenergy2Mbps;
                        (leTest as LEMPTest).Config.Bt5BlrSupported = lowenergyLongRange;
                    }

                    // Tests that the firmware does not support contribute no commands. Their
                    // Config flags above are still updated.
                    if (mt8852b.FirmwareVersionSupportsTest(leTest))
                    {
                        toReturn = toReturn.Concat(leTest.InstrumentSetCommands(standardEnabled[Types.LowEnergy]));
                    }
                }
            }

            if (mt8852b.OptionStatus.Bt5p1Supported)
            {
                // The CTE time commands are concatenated last, after the packet-type commands
                // built above, so a change in the order of these groups would also change the
                // order in which the instrument receives them.
                toReturn = toReturn.Concat(LECTETimeConfig.InstrumentSetCommands());            //////    note this must be after LE Packet types             ////// Bt5.1 CTE 
            }

            return toReturn;
        }   // InstrumentSetCommands

        
        #region Private Methods
        /// <summary>
        /// Construct the BLE packets for 
        /// 2Mbps, BLR2Mbps,BLR8Mbps,LE1MbpsCTE,LE2MbpsCTE
        /// </summary>
        private void CreatePacketTypes()
        {
            // A deserialized array shorter than LEPacketType.Max is grown, and the added slots
            // start as false. An array that is already the right size is left untouched.
            if (lePacketTypes == null)
            {
                lePacketTypes = new bool[(int)LEPacketType.Max];

                // always init to 1Mbps
                lePacketTypes[(int)LEPacketType.LE1Mbps] = true;

                // 2Mbps, BLR2Mbps, BLR8Mbps are not selected at the start
                lePacketTypes[(int)LEPacketType.LE2Mbps] = false;
                lePacketTypes[(int)LEPacketType.BLR2] = false;
                lePacketTypes[(int)LEPacketType.BLR8] = false;

                // Bt5.1 CTE packets
                lePacketTypes[(int)LEPacketType.LE1MbpsCTE] = false;
                lePacketTypes[(int)LEPacketType.LE2MbpsCTE] = false; /////   ////// Bt5.1 CTE 
            }
            else
            {
                // new settings will default to false

                // update if size old size < new size packettype size
                if (lePacketTypes.Length != (int)LEPacketType.Max)
                {
                    // Array.Resize also truncates when the stored array is longer than Max. The
                    // two CTE slots are then forced to false either way.
                    Array.Resize(ref lePacketTypes, (int)LEPacketType.Max);

                    // added Bt5.1 CTE packets - old setting defaults to false
                    // Bt5.1 CTE packets
                    lePacketTypes[(int)LEPacketType.LE1MbpsCTE] = false;
                    lePacketTypes[(int)LEPacketType.LE2MbpsCTE] = false;     ////// Bt5.1 CTE 
                }
            }
        }   // CreatePacketTypes

        /// <summary>
        /// Determines whether Le1M packet extension commands are supported.
        /// </summary>
        /// <returns>true if Bt5 is supported and the firmware version is at least 5.0.6, false otherwise.</returns>
        private bool Le1M2WireCommandVersionSupported()
        {
            Version le1MPacketCommandVersion = new Version(5, 0, 6);
            return mt8852b.OptionStatus.Bt5Supported && mt8852b.CheckMinVersion(le1MPacketCommandVersion);
        }   // Le1M2WireCommandVersionSupported

        /// <summary>
        /// Helper method that iterates over a collection of tests and gathers those that are enabled into a dictionary.
        /// </summary>
        /// <param name="gatheredTests">The dictionary in which the enabled tests will be gathered.</param>
        /// <param name="tests">The tests to check.</param>
        private void GatherEnabledTests(Dictionary<AbrivatedTestNames, IBaseTest> gatheredTests, Dictionary<AbrivatedTestNames, IBaseTest>.ValueCollection tests)
        {
            foreach (IBaseTest test in tests)
            {
                if (test.Enabled)
                {
                    // Add throws on a duplicate key. That is safe only while the abbreviated test
                    // names differ across BR, EDR and LE.
                    gatheredTests.Add(test.AbrivatedTestName, test);
                }
            }
        }   // GatherEnabledTests

        /// <summary>
        /// Returns a list of SCPI commands that can be executed directly by a SCPIIO instance.
        /// These commands enable all required test groups for a Locked test, where some test cases in a test group are enabled but the group STATUS may still be set to OFF.
        /// </summary>
        /// <returns>A list of SCPI commands that can be executed directly by a SCPIIO instance.</returns>
        private IEnumerable<string> EnableTestGroupsWhenLocked()
        {
            Collection<string> instrumentSetCommands = new Collection<string>();

            // Only scripts 1 and 2 receive group status commands here; every other script gets an
            // empty list.
            if (ScriptNumber == 1 || ScriptNumber == 2)
            {
                // The array is indexed by StandardType, so it relies on that enum's values running
                // from zero with no gaps.
                bool[] activeStandards = new bool[Enum.GetNames(typeof(StandardType)).Length];

                foreach (Dictionary<AbrivatedTestNames, IBaseTest> testCollection in AllTests.Values)
                {
                    foreach (IBaseTest baseTest in testCollection.Values)
                    {
                        if (baseTest.ToExecute)
                        {
                            activeStandards[(int)baseTest.AbrivatedTestName.GetStandardType()] = true;
                            // One test about to run is enough to mark its standard. The break only
                            // leaves the inner loop, so every collection is still checked.
                            break;
                        }
                    }
                }

                if (!mt8852b.OptionStatus.LowEnergyOnly)
                {
                    instrumentSetCommands.Add("SCPTTSTGP " + ScriptNumber + ",STDTSTS, " + (activeStandards[(int)StandardType.BasicRate] && standardEnabled[Types.BasicRate] ? "ON" : "OFF"));
                }

                if (mt8852b.OptionStatus.EnhancedDataRate)
                {
                    instrumentSetCommands.Add("SCPTTSTGP " + ScriptNumber + ",EDRTSTS, " + (activeStandards[(int)StandardType.EnhancedDataRate] && standardEnabled[Types.EnhancedDataRate] ? "ON" : "OFF"));
                }

                if (mt8852b.OptionStatus.LowEnergy)
                {
                    instrumentSetCommands.Add("SCPTTSTGP " + ScriptNumber + ",BLETSTS, " + (activeStandards[(int)StandardType.LowEnergy] && standardEnabled[Types.LowEnergy] ? "ON" : "OFF"));
                }
            }

            return instrumentSetCommands;
        }   // EnableTestGroupsWhenLocked

        /// <summary>
        /// Adds missing tests to the existing configuration.
        /// </summary>
        public void AddMissingTests()
        {
            // Ensure the lists aren't empty since the rest of the code assumes a system that's been run and has a copy of all the tests in the current version.
            // The only way they are empty is when we're loading.

            if (BasicRateTests.Count == 0)
            {
                AddBasicRateTests();
            }

            if (EnhancedDataRateTests.Count == 0)
            {
                AddEnhancedDataRateTests();
            }

            if (LowEnergyTests.Count == 0)
            {
                AddLowEnergyTests();
            }

            //////    added LE Packet Sensitivity ( TS3036) 
            if (LowEnergyTests.Count == 6)
            {
                AddLowEnergyTestsOnlyLEPS();
            }
        }   // AddMissingTests

        /// <summary>
        /// Adds enhanced data rate tests.
        /// </summary>
        private void AddEnhancedDataRateTests()
        {
            EnhancedDataRateTests.Add(new ERPTest(ScriptNumber));
            EnhancedDataRateTests.Add(new ECMTest(ScriptNumber));
            EnhancedDataRateTests.Add(new EDPTest(ScriptNumber));
            EnhancedDataRateTests.Add(new EBSTest(ScriptNumber));
            EnhancedDataRateTests.Add(new EFSTest(ScriptNumber));
            EnhancedDataRateTests.Add(new EMPTest(ScriptNumber));
            EnhancedDataRateTests.Add(new EGTTest(ScriptNumber));
            EnhancedDataRateTests.Add(new ESSTTest(ScriptNumber));
        }   // AddEnhancedDataRateTests

        /// <summary>
        /// Adds basic rate tests.
        /// </summary>
        private void AddBasicRateTests()
        {
            BasicRateTests.Add(new OPTest(ScriptNumber));
            BasicRateTests.Add(new PCTest(ScriptNumber));
            BasicRateTests.Add(new EPCTest(ScriptNumber));
            BasicRateTests.Add(new ICTest(ScriptNumber));
            BasicRateTests.Add(new CDTest(ScriptNumber));
            BasicRateTests.Add(new MITest(ScriptNumber));
            BasicRateTests.Add(new SSTest(ScriptNumber));
            BasicRateTests.Add(new MSTest(ScriptNumber));
            BasicRateTests.Add(new MPTest(ScriptNumber));
        }   // AddBasicRateTests

        /// <summary>
        /// Adds low energy tests.
        /// </summary>
        private void AddLowEnergyTests()
        {
            LowEnergyTests.Add(new LEOPTest(ScriptNumber));
            LowEnergyTests.Add(new LEICDTest(ScriptNumber));
            LowEnergyTests.Add(new LEMITest(ScriptNumber));
            LowEnergyTests.Add(new LESSTest(ScriptNumber));
            LowEnergyTests.Add(new LEPRITest(ScriptNumber));
            LowEnergyTests.Add(new LEMPTest(ScriptNumber));
        }   // AddLowEnergyTests

        /// <summary>
        /// Adds the LE Packet Sensitivity test.
        /// </summary>
        private void AddLowEnergyTestsOnlyLEPS()
        {
            LowEnergyTests.Add(new LEPSTest(ScriptNumber));       //////    ////// LE Packet Sensitivity ( TS3036) 
        }   // AddLowEnergyTestsOnlyLEPS

        /// <summary>
        /// Determines whether or not Tx Power Stability tests are configured to run.
        /// </summary>
        /// <returns>true if TxPowerStability tests are configured, false otherwise.</returns>
        public bool HasTxPowerStabilityTestsEnabled()
        {
            bool contain = false;

            foreach (IBaseTest test in AllEnabledTests(true).Values)
            {
                if (test is LEPSTest || test is LEPSTest)          ////// LE Packet Sensitivity ( TS3036) 
                {
                    contain = true;
                }
            }

            return contain;
        }   // HasTxPowerStabilityTestsEnabled

        /// <summary>
        /// Backup the selected packettype configuration
        /// </summary>
        public bool BackupLEPacketTypes()
        {
            if (null == lePacketTypes_ChangeCheckBackcup)
            {
                // The backup is sized from the array as it is now. If lePacketTypes is resized
                // later, the copy and the comparison below run over the backup's length.
                lePacketTypes_ChangeCheckBackcup = new bool[lePacketTypes.Length];
            }

            // copy the config
            Array.Copy(lePacketTypes, 0, lePacketTypes_ChangeCheckBackcup, 0, lePacketTypes.Length);

            return true;
        }   // BackupLEPacketTypes

        /// <summary>
        /// Restore the selected packettype configuration from the backup
        /// </summary>
        public bool RollbackLEPacketTypes()
        {
            if (null != lePacketTypes_ChangeCheckBackcup)
            {
                // copy the config
                Array.Copy(lePacketTypes_ChangeCheckBackcup, 0, lePacketTypes, 0, lePacketTypes_ChangeCheckBackcup.Length);
            }

            return true;
        }   // RollbackLEPacketTypes

        /// <summary>
        /// Check whether the selected packettype configuration differs from the backup
        /// </summary>
        /// <returns>true if changed false if not</returns>
        public bool CheckChangeForBackUpToLEPacketType()
        {
            if (null != lePacketTypes_ChangeCheckBackcup)
            {
                // With no backup the result is false, and a difference is only looked for within
                // the backup's length.
                for (int idx = 0; (lePacketTypes_ChangeCheckBackcup.Length > idx); idx++)
                {
                    if (lePacketTypes_ChangeCheckBackcup[idx] != lePacketTypes[idx])
                    {
                        return true;
                    }
                }
            }

            return false;
        }   // CheckChangeForBackUpToLEPacketType

        #endregion
    }   // Config
}   // MT8852BPlugIn.Script
