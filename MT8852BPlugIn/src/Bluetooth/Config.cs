using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Forms;

namespace MT8852BPlugIn.Bluetooth
{
    /// <summary>
    /// Configuration parameters for all Bluetooth tests
    /// </summary>
    [Serializable]
    public class Config : IWriteConfig
    {
        private Number<int> linkTimeoutSeconds;
        private Number<int> pageTimeoutSeconds;
        private bool enableAuthentication;
        private Number<int> authenticationPinLength;
        private string authenticationPinCode;
        private Number<int> inquiryTimeoutSeconds;
        private Number<int> inquiryNumberResponses;
        private AddressSource addressSource;
        private RxTxSettingsRange rxTxSettingsRange;
        private string bluetoothAddress;
        private string eutSerialId;
        private BaudRate baudRate;
        private bool manualInputBTAddress;
        private bool userInputSerialId;
        private SerialPort serialPort;

        /// <summary>
        /// Initializes a new instance of the <see cref="Config" /> class.
        /// </summary>
        public Config()
        {
            // The range is set before Initialise runs, and Initialise sets it to AUTO again, so
            // both paths leave a new instance on AUTO.
            rxTxSettingsRange = RxTxSettingsRange.AUTO;
            // Initialise resets every setting except eutSerialId and manualInputBTAddress, so
            // those two keep their values when it is called again later.
            this.Initialise();
        }

        /// <summary>
        /// Initialise all of this class's properties.
        /// </summary>
        public void Initialise()
        {
            this.enableAuthentication = false;
            // Each Number takes a display name, the command keyword, a default, a minimum, a
            // maximum, a format and a unit; for example the pin length defaults to 4 and may range
            // from 1 to 16.
            this.authenticationPinLength = new Number<int>("Authentication pin length", "PINLEN", 4, 1, 16, "0", Units.Other.None());
            // The default pin "1234" is four characters long, matching the default pin length of
            // 4.
            this.authenticationPinCode = "1234";
            this.inquiryTimeoutSeconds = new Number<int>("Inquiry timeout", "TIMEOUT", 10, 5, 60, "0", Units.Time.Seconds());
            this.inquiryNumberResponses = new Number<int>("Number of inquiry Responses", "RNUM", 1, 1, 50, "0", Units.Other.None());
            this.linkTimeoutSeconds = new Number<int>("Link timeout", "LKTIMO", 10, 1, 40, "0", Units.Time.Seconds());
            this.pageTimeoutSeconds = new Number<int>("Page timeout", "PAGETO", 10, 2, 30, "0", Units.Time.Seconds());
            this.addressSource = AddressSource.Inquiry;
            this.baudRate = BaudRate.baud57600;
            this.serialPort = SerialPort.PortA;
            // Twelve zero digits are a placeholder address; the address is only sent to the
            // instrument when the source is Manual.
            this.bluetoothAddress = "000000000000";
            this.userInputSerialId = false;
            this.rxTxSettingsRange = RxTxSettingsRange.AUTO;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Only Manual and RS232 add detail in brackets: Manual adds the typed address and
            // RS232 adds the baud rate as a number, for example "Addr Source: RS232 (57600)" with
            // the default rate.
            switch (this.addressSource)
            {
                case AddressSource.Manual:
                    return string.Format(
                        CultureInfo.CurrentCulture,
                        "Addr Source: {0} ({1})",
                        this.addressSource.ToDisplayName(),
                        this.bluetoothAddress);
                case AddressSource.RS232:
                    return string.Format(
                        CultureInfo.CurrentCulture,
                        "Addr Source: {0} ({1})",
                        this.addressSource.ToDisplayName(),
                        ((int)this.baudRate).ToString());
                default:
                    return "Addr Source: " + this.addressSource.ToDisplayName();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether BD_ADDR authentication is enabled.
        /// </summary>
        /// <value><c>true</c> if authentication is enabled; otherwise, <c>false</c>.</value>
        public bool EnableAuthentication
        {
            get { return this.enableAuthentication; }
            set { this.enableAuthentication = value; }
        }

        /// <summary>
        /// Gets the authentication pin length.
        /// </summary>
        /// <value>The length of the authentication pin.</value>
        public Number<int> AuthenticationPinLength
        {
            get { return this.authenticationPinLength; }
        }

        /// <summary>
        /// Gets or sets the authentication pin code.
        /// </summary>
        /// <value>The authentication pin code.</value>
        public string AuthenticationPinCode
        {
            get { return this.authenticationPinCode; }
            set { this.authenticationPinCode = value; }
        }

        /// <summary>
        /// Gets the link timeout.
        /// </summary>
        /// <value>The link timeout.</value>
        public Number<int> LinkTimeout
        {
            get { return this.linkTimeoutSeconds; }
        }

        /// <summary>
        /// Gets the page timeout.
        /// </summary>
        /// <value>The page timeout.</value>
        public Number<int> PageTimeout
        {
            get { return this.pageTimeoutSeconds; }
        }

        /// <summary>
        /// Gets or sets the address source.
        /// </summary>
        /// <value>The address source.</value>
        public AddressSource AddressSource
        {
            get { return this.addressSource; }
            set { this.addressSource = value; }
        }

        /// <summary>
        /// Gets or sets the RxTxSettingsRange.
        /// </summary>
        /// <value>The Rx Tx Settings Range.</value>
        public RxTxSettingsRange RxTxSettingsRange
        {
            get { return this.rxTxSettingsRange; }
            set { this.rxTxSettingsRange = value; }
        }

        /// <summary>
        /// Gets the Bluetooth inquiry timeout.
        /// </summary>
        /// <value>The timeout in seconds.</value>
        public Number<int> InquiryTimeoutSeconds
        {
            get { return this.inquiryTimeoutSeconds; }
        }

        /// <summary>
        /// Gets the number of Bluetooth inquiry responses.
        /// </summary>
        /// <value>The number of inquiry responses.</value>
        public Number<int> InquiryNumResponses
        {
            get { return this.inquiryNumberResponses; }
        }

        /// <summary>
        /// Gets or sets the rs232 baud rate.
        /// </summary>
        /// <value>The baud rate.</value>
        public BaudRate RS232BaudRate
        {
            get { return this.baudRate; }
            set { this.baudRate = value; }
        }

        /// <summary>
        /// Gets or sets the port to use.
        /// </summary>
        /// <value>The port.</value>
        public SerialPort SerialPort
        {
            get { return this.serialPort; }
            set { this.serialPort = value; }
        }

        /// <summary>
        /// Gets or sets the EUT bluetooth address.
        /// </summary>
        /// <value>The EUT Bluetooth address.</value>
        public string EUTBluetoothAddress
        {
            get { return this.bluetoothAddress; }
            set { this.bluetoothAddress = value; }
        }

        /// <summary>
        /// Gets or sets the DUT serialId.
        /// </summary>
        /// <value>The DUT's serialId.</value>
        public string EUTSerialId
        {
            get { return this.eutSerialId; }
            set { this.eutSerialId = value; }
        }

        /// <summary>
        /// Enable/Disable user inputting serial id.
        /// </summary>
        public bool UserInputSerialId
        {
            get { return this.userInputSerialId; }
            set { this.userInputSerialId = value; }
        }

        /// <summary>
        /// Enable/Disable manually input Bluetooth address.
        /// </summary>
        public bool ManualInputBTAddress
        {
            get { return this.manualInputBTAddress; }
            set { this.manualInputBTAddress = value; }
        }

        /// <summary>
        /// The <see cref="Bluetooth.Config" /> configuration as an enumerable of GPIB commands.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{T}" /> of GPIB commands.</returns>
        public IEnumerable<string> InstrumentSetCommands()
        {
            Collection<string> commands = new Collection<string>();

            // Script mode is selected first so that the SYSCFG commands that follow are applied in
            // that mode.
            commands.Add("OPMD SCRIPT");
            // Each "*OPC?" waits for the instrument to finish the commands before it, so the
            // settings go in as separate groups that complete one after another.
            commands.Add("*OPC?");
            commands.Add("SYSCFG PAGSET," + this.PageTimeout.ToCommandString());
            commands.Add("SYSCFG CONFIG," + this.LinkTimeout.ToCommandString());
            commands.Add("*OPC?");
            commands.Add("SYSCFG AUTH," + this.AuthenticationPinLength.ToCommandString());
            // The pin code is sent exactly as stored, with no check against the pin length sent on
            // the line before.
            commands.Add("SYSCFG AUTH,PINCODE," + this.AuthenticationPinCode);
            commands.Add("SYSCFG AUTH,STATE," + (this.EnableAuthentication ? "ON" : "OFF"));
            commands.Add("*OPC?");
            commands.Add("SYSCFG INQSET," + this.InquiryNumResponses.ToCommandString());
            // Both inquiry settings use the same INQSET prefix; the keyword that each Number adds
            // (RNUM or TIMEOUT) tells them apart.
            commands.Add("SYSCFG INQSET," + this.inquiryTimeoutSeconds.ToCommandString());
            commands.Add("*OPC?");
            if (this.AddressSource == AddressSource.Manual)
            {
                // The address is only sent when the source is Manual; the other sources get the
                // address another way.
                commands.Add("SYSCFG EUTADDR," + this.EUTBluetoothAddress);
            }

            if (this.addressSource == AddressSource.Inquiry)
            {
                // Inquiry is sent to the instrument as the MANUAL source, not by its own name.
                commands.Add("SYSCFG EUTSRCE, MANUAL");
            }
            else
            {
                // The enum member name itself becomes the command argument, so renaming a member
                // changes what is sent.
                commands.Add("SYSCFG EUTSRCE," + this.AddressSource.ToString());
            }

            // The baud rate is sent for every address source, not only for RS232.
            commands.Add("SYSCFG EUTRS232," + BaudRateCmd.ToCommandString(this.RS232BaudRate));

            if (this.addressSource == AddressSource.USBAdaptor || this.addressSource == AddressSource.USBBLE2Wire)
            {
                // The port-count query is only sent for the two USB address sources, together with
                // the adaptor port selection below.
                commands.Add("SYSCFG? USBADAPTOR,NUMPORTS");
                commands.Add("SYSCFG USBADAPTOR," + SerialPortCmd.ToCommandString(this.SerialPort));
            }

            commands.Add("*OPC?");

            // Any value not listed here falls back to AUTO, the same as the default.
            switch (this.rxTxSettingsRange)
            {
                case RxTxSettingsRange.AUTO:
                    commands.Add("SYSCFG CONFIG,RANGE,AUTO");
                    break;
                case RxTxSettingsRange.RGH1:
                    commands.Add("SYSCFG CONFIG,RANGE,1");
                    break;
                case RxTxSettingsRange.RGH2:
                    commands.Add("SYSCFG CONFIG,RANGE,2");
                    break;
                case RxTxSettingsRange.RGH3:
                    commands.Add("SYSCFG CONFIG,RANGE,3");
                    break;
                case RxTxSettingsRange.RGH4:
                    commands.Add("SYSCFG CONFIG,RANGE,4");
                    break;
                case RxTxSettingsRange.RGH5:
                    commands.Add("SYSCFG CONFIG,RANGE,5");
                    break;
                case RxTxSettingsRange.RGH6:
                    commands.Add("SYSCFG CONFIG,RANGE,6");
                    break;
                default:
                    commands.Add("SYSCFG CONFIG,RANGE,AUTO");
                    break;
            }

            commands.Add("*OPC?");

            return commands;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // XOR of all fields; eutSerialId is left out, so two configs that differ only in
            // serial id hash the same. A null pin code or address throws here.
            return this.linkTimeoutSeconds.GetHashCode() ^
                this.pageTimeoutSeconds.GetHashCode() ^
                this.enableAuthentication.GetHashCode() ^
                this.authenticationPinLength.GetHashCode() ^
                this.authenticationPinCode.GetHashCode() ^
                this.inquiryTimeoutSeconds.GetHashCode() ^
                this.inquiryNumberResponses.GetHashCode() ^
                this.addressSource.GetHashCode() ^
                this.bluetoothAddress.GetHashCode() ^
                this.baudRate.GetHashCode() ^
                this.serialPort.GetHashCode() ^
                this.manualInputBTAddress.GetHashCode() ^
                this.userInputSerialId.GetHashCode() ^
                this.rxTxSettingsRange.GetHashCode();
        }
    }
}
