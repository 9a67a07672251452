/*
 * A modal dialog that loads a Config into WinForms controls, lets the user edit it, and writes the
 * edits back only when OK passes its PIN check. The constructor builds the controls and then fills
 * them through WriteConfig. ReadConfig does the reverse copy and runs only from the OK handler.
 * The other handlers keep linked controls in step: PIN length caps the PIN text, the
 * authentication box enables its fields, the scroll bars retitle their groups, and the address
 * source chooses which panel shows.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using MT8852BPlugIn.UIControls;
using System.Threading;

namespace MT8852BPlugIn.Bluetooth {
	public class ConfigForm : Form {
        private IContainer components;
        private Button cancelButton;
        private Button okButton;
        private GroupBox groupBox1;
        private TextBox authenticationPinCodeTextBox;
        private Label label2;
        private NumericUpDown authenticationPinLengthNumericUpDown;
        private Label label1;
        private GroupBox linkTimeOutGroupBox;
        private GroupBox BTAddressGroup;
        private NumericUpDown inquiryTimeOutNumericUpDown;
        private Label ResponsesLabel;
        private NumericUpDown inquiryResponsesNumericUpDown;
        private Label TimeoutLabel;
        private Label BaudRateLabel;
        private Label secondsLabel;
        private HScrollBar linkTimeoutScrollBar;
        private BaudRateComboBox baudRateComboBox;
        private GroupBox connectionTimeoutGroupBox;
        private HScrollBar connectionTimeoutScrollBar;
        private Label label5;
        private CheckBox authenticationEnabledCheckBox;
        private Label bpsLabel;
        private Label label3;
        private Panel inquiryPanel;
        private Panel uartPanel;
        private Panel manulPanel;
        private TextBox bluetoothAddressTextBox;
        private Label BTAddressLabel;
        private CheckBox displayCheckBox;
        private CheckBox userInputDUTSerialCheckBox;
        private BTAddressSourceComboBox btAddressSourceComboBox;
        private GroupBox userInputGroupBox;
        private Panel usbAdapterPanel;
        private BaudRateComboBox usbAdaptorBaudRateComboBox;
        private Label usbAdaptorBandRateLabel;
        private Label usbAdaptorBpsLabel;
        private Label usbAdaptorPortLabel;
        private SerialPortComboBox usbAdapterPortComboBox;
        private GroupBox groupBox2;
        private BTRxTxSettingRangeComboBox btRxTxSettingRangeComboBox;
        private Label label4;
        
        /// <summary>
        /// The object being edited, which is the caller's own instance when one is given, so a
        /// successful OK changes the caller's Config directly.
        /// </summary>
        private Config config;


		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent() {
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.authenticationPinCodeTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.authenticationPinLengthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.authenticationEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.linkTimeOutGroupBox = new System.Windows.Forms.GroupBox();
            this.linkTimeoutScrollBar = new System.Windows.Forms.HScrollBar();
            this.BTAddressGroup = new System.Windows.Forms.GroupBox();
            this.btAddressSourceComboBox = new MT8852BPlugIn.UIControls.BTAddressSourceComboBox();
            this.inquiryPanel = new System.Windows.Forms.Panel();
            this.inquiryTimeOutNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TimeoutLabel = new System.Windows.Forms.Label();
            this.ResponsesLabel = new System.Windows.Forms.Label();
            this.secondsLabel = new System.Windows.Forms.Label();
            this.inquiryResponsesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.uartPanel = new System.Windows.Forms.Panel();
            this.baudRateComboBox = new MT8852BPlugIn.UIControls.BaudRateComboBox();
            this.BaudRateLabel = new System.Windows.Forms.Label();
            this.bpsLabel = new System.Windows.Forms.Label();
            this.manulPanel = new System.Windows.Forms.Panel();
            this.bluetoothAddressTextBox = new System.Windows.Forms.TextBox();
            this.BTAddressLabel = new System.Windows.Forms.Label();
            this.displayCheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.usbAdapterPanel = new System.Windows.Forms.Panel();
            this.usbAdapterPortComboBox = new MT8852BPlugIn.UIControls.SerialPortComboBox();
            this.usbAdaptorPortLabel = new System.Windows.Forms.Label();
            this.usbAdaptorBaudRateComboBox = new MT8852BPlugIn.UIControls.BaudRateComboBox();
            this.usbAdaptorBandRateLabel = new System.Windows.Forms.Label();
            this.usbAdaptorBpsLabel = new System.Windows.Forms.Label();
            this.connectionTimeoutGroupBox = new System.Windows.Forms.GroupBox();
            this.connectionTimeoutScrollBar = new System.Windows.Forms.HScrollBar();
            this.userInputDUTSerialCheckBox = new System.Windows.Forms.CheckBox();
            this.userInputGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btRxTxSettingRangeComboBox = new MT8852BPlugIn.UIControls.BTRxTxSettingRangeComboBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authenticationPinLengthNumericUpDown)).BeginInit();
            this.linkTimeOutGroupBox.SuspendLayout();
            this.BTAddressGroup.SuspendLayout();
            this.inquiryPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inquiryTimeOutNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inquiryResponsesNumericUpDown)).BeginInit();
            this.uartPanel.SuspendLayout();
            this.manulPanel.SuspendLayout();
            this.usbAdapterPanel.SuspendLayout();
            this.connectionTimeoutGroupBox.SuspendLayout();
            this.userInputGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(415, 421);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(94, 29);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(314, 421);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(94, 29);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.authenticationPinCodeTextBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.authenticationPinLengthNumericUpDown);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.authenticationEnabledCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(15, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(244, 159);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Authentication";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 39);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 17);
            this.label5.TabIndex = 5;
            this.label5.Text = "Enabled:";
            // 
            // authenticationPinCodeTextBox
            // 
            this.authenticationPinCodeTextBox.Location = new System.Drawing.Point(98, 118);
            this.authenticationPinCodeTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.authenticationPinCodeTextBox.Name = "authenticationPinCodeTextBox";
            this.authenticationPinCodeTextBox.Size = new System.Drawing.Size(135, 24);
            this.authenticationPinCodeTextBox.TabIndex = 4;
            this.authenticationPinCodeTextBox.Text = "1234567890123456";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 121);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "PIN Code:";
            // 
            // authenticationPinLengthNumericUpDown
            // 
            this.authenticationPinLengthNumericUpDown.Location = new System.Drawing.Point(98, 72);
            this.authenticationPinLengthNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.authenticationPinLengthNumericUpDown.Name = "authenticationPinLengthNumericUpDown";
            this.authenticationPinLengthNumericUpDown.Size = new System.Drawing.Size(58, 24);
            this.authenticationPinLengthNumericUpDown.TabIndex = 2;
            this.authenticationPinLengthNumericUpDown.ValueChanged += new System.EventHandler(this.authenticationPinLengthNumericUpDown_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 75);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "PIN Length:";
            // 
            // authenticationEnabledCheckBox
            // 
            this.authenticationEnabledCheckBox.AutoSize = true;
            this.authenticationEnabledCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.authenticationEnabledCheckBox.Location = new System.Drawing.Point(98, 39);
            this.authenticationEnabledCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.authenticationEnabledCheckBox.Name = "authenticationEnabledCheckBox";
            this.authenticationEnabledCheckBox.Size = new System.Drawing.Size(18, 17);
            this.authenticationEnabledCheckBox.TabIndex = 0;
            this.authenticationEnabledCheckBox.UseVisualStyleBackColor = true;
            this.authenticationEnabledCheckBox.CheckedChanged += new System.EventHandler(this.authenticationEnabledCheckBox_CheckedChanged);
            // 
            // linkTimeOutGroupBox
            // 
            this.linkTimeOutGroupBox.Controls.Add(this.linkTimeoutScrollBar);
            this.linkTimeOutGroupBox.Location = new System.Drawing.Point(266, 184);
            this.linkTimeOutGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.linkTimeOutGroupBox.Name = "linkTimeOutGroupBox";
            this.linkTimeOutGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.linkTimeOutGroupBox.Size = new System.Drawing.Size(244, 66);
            this.linkTimeOutGroupBox.TabIndex = 3;
            this.linkTimeOutGroupBox.TabStop = false;
            this.linkTimeOutGroupBox.Text = "Link Timeout (10 seconds)";
            // 
            // linkTimeoutScrollBar
            // 
            this.linkTimeoutScrollBar.LargeChange = 1;
            this.linkTimeoutScrollBar.Location = new System.Drawing.Point(14, 34);
            this.linkTimeoutScrollBar.Name = "linkTimeoutScrollBar";
            this.linkTimeoutScrollBar.Size = new System.Drawing.Size(212, 15);
            this.linkTimeoutScrollBar.TabIndex = 0;
            this.linkTimeoutScrollBar.ValueChanged += new System.EventHandler(this.linkTimeoutScrollBar_ValueChanged);
            // 
            // BTAddressGroup
            // 
            this.BTAddressGroup.Controls.Add(this.btAddressSourceComboBox);
            this.BTAddressGroup.Controls.Add(this.inquiryPanel);
            this.BTAddressGroup.Controls.Add(this.uartPanel);
            this.BTAddressGroup.Controls.Add(this.manulPanel);
            this.BTAddressGroup.Controls.Add(this.label3);
            this.BTAddressGroup.Controls.Add(this.usbAdapterPanel);
            this.BTAddressGroup.Location = new System.Drawing.Point(266, 18);
            this.BTAddressGroup.Margin = new System.Windows.Forms.Padding(4);
            this.BTAddressGroup.Name = "BTAddressGroup";
            this.BTAddressGroup.Padding = new System.Windows.Forms.Padding(4);
            this.BTAddressGroup.Size = new System.Drawing.Size(244, 159);
            this.BTAddressGroup.TabIndex = 4;
            this.BTAddressGroup.TabStop = false;
            this.BTAddressGroup.Text = "EUT Bluetooth Address";
            // 
            // btAddressSourceComboBox
            // 
            this.btAddressSourceComboBox.FormattingEnabled = true;
            this.btAddressSourceComboBox.Location = new System.Drawing.Point(72, 30);
            this.btAddressSourceComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.btAddressSourceComboBox.Name = "btAddressSourceComboBox";
            this.btAddressSourceComboBox.Size = new System.Drawing.Size(163, 25);
            this.btAddressSourceComboBox.TabIndex = 23;
            this.btAddressSourceComboBox.SelectedIndexChanged += new System.EventHandler(this.btAddressSourceComboBox_SelectedIndexChanged);
            // 
            // inquiryPanel
            // 
            this.inquiryPanel.Controls.Add(this.inquiryTimeOutNumericUpDown);
            this.inquiryPanel.Controls.Add(this.TimeoutLabel);
            this.inquiryPanel.Controls.Add(this.ResponsesLabel);
            this.inquiryPanel.Controls.Add(this.secondsLabel);
            this.inquiryPanel.Controls.Add(this.inquiryResponsesNumericUpDown);
            this.inquiryPanel.Location = new System.Drawing.Point(8, 154);
            this.inquiryPanel.Margin = new System.Windows.Forms.Padding(4);
            this.inquiryPanel.Name = "inquiryPanel";
            this.inquiryPanel.Size = new System.Drawing.Size(229, 79);
            this.inquiryPanel.TabIndex = 22;
            this.inquiryPanel.Visible = false;
            // 
            // inquiryTimeOutNumericUpDown
            // 
            this.inquiryTimeOutNumericUpDown.Location = new System.Drawing.Point(98, 4);
            this.inquiryTimeOutNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.inquiryTimeOutNumericUpDown.Name = "inquiryTimeOutNumericUpDown";
            this.inquiryTimeOutNumericUpDown.Size = new System.Drawing.Size(59, 24);
            this.inquiryTimeOutNumericUpDown.TabIndex = 4;
            // 
            // TimeoutLabel
            // 
            this.TimeoutLabel.AutoSize = true;
            this.TimeoutLabel.Location = new System.Drawing.Point(29, 6);
            this.TimeoutLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TimeoutLabel.Name = "TimeoutLabel";
            this.TimeoutLabel.Size = new System.Drawing.Size(63, 17);
            this.TimeoutLabel.TabIndex = 5;
            this.TimeoutLabel.Text = "Timeout:";
            // 
            // ResponsesLabel
            // 
            this.ResponsesLabel.AutoSize = true;
            this.ResponsesLabel.Location = new System.Drawing.Point(11, 40);
            this.ResponsesLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ResponsesLabel.Name = "ResponsesLabel";
            this.ResponsesLabel.Size = new System.Drawing.Size(78, 17);
            this.ResponsesLabel.TabIndex = 7;
            this.ResponsesLabel.Text = "Responses:";
            // 
            // secondsLabel
            // 
            this.secondsLabel.AutoSize = true;
            this.secondsLabel.Location = new System.Drawing.Point(164, 6);
            this.secondsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.secondsLabel.Name = "secondsLabel";
            this.secondsLabel.Size = new System.Drawing.Size(58, 17);
            this.secondsLabel.TabIndex = 11;
            this.secondsLabel.Text = "seconds";
            // 
            // inquiryResponsesNumericUpDown
            // 
            this.inquiryResponsesNumericUpDown.Location = new System.Drawing.Point(98, 38);
            this.inquiryResponsesNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.inquiryResponsesNumericUpDown.Name = "inquiryResponsesNumericUpDown";
            this.inquiryResponsesNumericUpDown.Size = new System.Drawing.Size(59, 24);
            this.inquiryResponsesNumericUpDown.TabIndex = 6;
            // 
            // uartPanel
            // 
            this.uartPanel.Controls.Add(this.baudRateComboBox);
            this.uartPanel.Controls.Add(this.BaudRateLabel);
            this.uartPanel.Controls.Add(this.bpsLabel);
            this.uartPanel.Location = new System.Drawing.Point(8, 65);
            this.uartPanel.Margin = new System.Windows.Forms.Padding(4);
            this.uartPanel.Name = "uartPanel";
            this.uartPanel.Size = new System.Drawing.Size(229, 71);
            this.uartPanel.TabIndex = 21;
            this.uartPanel.Visible = false;
            // 
            // baudRateComboBox
            // 
            this.baudRateComboBox.FormattingEnabled = true;
            this.baudRateComboBox.Location = new System.Drawing.Point(86, 2);
            this.baudRateComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.baudRateComboBox.Name = "baudRateComboBox";
            this.baudRateComboBox.Size = new System.Drawing.Size(95, 25);
            this.baudRateComboBox.TabIndex = 13;
            // 
            // BaudRateLabel
            // 
            this.BaudRateLabel.AutoSize = true;
            this.BaudRateLabel.Location = new System.Drawing.Point(2, 6);
            this.BaudRateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.BaudRateLabel.Name = "BaudRateLabel";
            this.BaudRateLabel.Size = new System.Drawing.Size(76, 17);
            this.BaudRateLabel.TabIndex = 10;
            this.BaudRateLabel.Text = "Baud Rate:";
            // 
            // bpsLabel
            // 
            this.bpsLabel.AutoSize = true;
            this.bpsLabel.Location = new System.Drawing.Point(190, 6);
            this.bpsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bpsLabel.Name = "bpsLabel";
            this.bpsLabel.Size = new System.Drawing.Size(30, 17);
            this.bpsLabel.TabIndex = 15;
            this.bpsLabel.Text = "bps";
            // 
            // manulPanel
            // 
            this.manulPanel.Controls.Add(this.bluetoothAddressTextBox);
            this.manulPanel.Controls.Add(this.BTAddressLabel);
            this.manulPanel.Controls.Add(this.displayCheckBox);
            this.manulPanel.Location = new System.Drawing.Point(8, 181);
            this.manulPanel.Margin = new System.Windows.Forms.Padding(4);
            this.manulPanel.Name = "manulPanel";
            this.manulPanel.Size = new System.Drawing.Size(229, 71);
            this.manulPanel.TabIndex = 20;
            this.manulPanel.Visible = false;
            // 
            // bluetoothAddressTextBox
            // 
            this.bluetoothAddressTextBox.Location = new System.Drawing.Point(86, 4);
            this.bluetoothAddressTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.bluetoothAddressTextBox.MaxLength = 12;
            this.bluetoothAddressTextBox.Name = "bluetoothAddressTextBox";
            this.bluetoothAddressTextBox.Size = new System.Drawing.Size(124, 24);
            this.bluetoothAddressTextBox.TabIndex = 12;
            this.bluetoothAddressTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.bluetoothAddressTextBox_Validating);
            // 
            // BTAddressLabel
            // 
            this.BTAddressLabel.AutoSize = true;
            this.BTAddressLabel.Location = new System.Drawing.Point(-2, 8);
            this.BTAddressLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.BTAddressLabel.Name = "BTAddressLabel";
            this.BTAddressLabel.Size = new System.Drawing.Size(81, 17);
            this.BTAddressLabel.TabIndex = 14;
            this.BTAddressLabel.Text = "BT Address:";
            // 
            // displayCheckBox
            // 
            this.displayCheckBox.AutoSize = true;
            this.displayCheckBox.Location = new System.Drawing.Point(86, 38);
            this.displayCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.displayCheckBox.Name = "displayCheckBox";
            this.displayCheckBox.Size = new System.Drawing.Size(123, 21);
            this.displayCheckBox.TabIndex = 17;
            this.displayCheckBox.Text = "Display Prompt";
            this.displayCheckBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 35);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 19;
            this.label3.Text = "Source:";
            // 
            // usbAdapterPanel
            // 
            this.usbAdapterPanel.Controls.Add(this.usbAdapterPortComboBox);
            this.usbAdapterPanel.Controls.Add(this.usbAdaptorPortLabel);
            this.usbAdapterPanel.Controls.Add(this.usbAdaptorBaudRateComboBox);
            this.usbAdapterPanel.Controls.Add(this.usbAdaptorBandRateLabel);
            this.usbAdapterPanel.Controls.Add(this.usbAdaptorBpsLabel);
            this.usbAdapterPanel.Location = new System.Drawing.Point(8, 64);
            this.usbAdapterPanel.Margin = new System.Windows.Forms.Padding(4);
            this.usbAdapterPanel.Name = "usbAdapterPanel";
            this.usbAdapterPanel.Size = new System.Drawing.Size(229, 71);
            this.usbAdapterPanel.TabIndex = 22;
            this.usbAdapterPanel.Visible = false;
            // 
            // usbAdapterPortComboBox
            // 
            this.usbAdapterPortComboBox.FormattingEnabled = true;
            this.usbAdapterPortComboBox.Location = new System.Drawing.Point(86, 36);
            this.usbAdapterPortComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.usbAdapterPortComboBox.Name = "usbAdapterPortComboBox";
            this.usbAdapterPortComboBox.Size = new System.Drawing.Size(95, 25);
            this.usbAdapterPortComboBox.TabIndex = 18;
            // 
            // usbAdaptorPortLabel
            // 
            this.usbAdaptorPortLabel.AutoSize = true;
            this.usbAdaptorPortLabel.Location = new System.Drawing.Point(40, 40);
            this.usbAdaptorPortLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.usbAdaptorPortLabel.Name = "usbAdaptorPortLabel";
            this.usbAdaptorPortLabel.Size = new System.Drawing.Size(39, 17);
            this.usbAdaptorPortLabel.TabIndex = 17;
            this.usbAdaptorPortLabel.Text = "Port:";
            // 
            // usbAdaptorBaudRateComboBox
            // 
            this.usbAdaptorBaudRateComboBox.FormattingEnabled = true;
            this.usbAdaptorBaudRateComboBox.Location = new System.Drawing.Point(86, 2);
            this.usbAdaptorBaudRateComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.usbAdaptorBaudRateComboBox.Name = "usbAdaptorBaudRateComboBox";
            this.usbAdaptorBaudRateComboBox.Size = new System.Drawing.Size(95, 25);
            this.usbAdaptorBaudRateComboBox.TabIndex = 13;
            // 
            // usbAdaptorBandRateLabel
            // 
            this.usbAdaptorBandRateLabel.AutoSize = true;
            this.usbAdaptorBandRateLabel.Location = new System.Drawing.Point(2, 6);
            this.usbAdaptorBandRateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.usbAdaptorBandRateLabel.Name = "usbAdaptorBandRateLabel";
            this.usbAdaptorBandRateLabel.Size = new System.Drawing.Size(76, 17);
            this.usbAdaptorBandRateLabel.TabIndex = 10;
            this.usbAdaptorBandRateLabel.Text = "Baud Rate:";
            // 
            // usbAdaptorBpsLabel
            // 
            this.usbAdaptorBpsLabel.AutoSize = true;
            this.usbAdaptorBpsLabel.Location = new System.Drawing.Point(190, 6);
            this.usbAdaptorBpsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.usbAdaptorBpsLabel.Name = "usbAdaptorBpsLabel";
            this.usbAdaptorBpsLabel.Size = new System.Drawing.Size(30, 17);
            this.usbAdaptorBpsLabel.TabIndex = 15;
            this.usbAdaptorBpsLabel.Text = "bps";
            // 
            // connectionTimeoutGroupBox
            // 
            this.connectionTimeoutGroupBox.Controls.Add(this.connectionTimeoutScrollBar);
            this.connectionTimeoutGroupBox.Location = new System.Drawing.Point(15, 181);
            this.connectionTimeoutGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.connectionTimeoutGroupBox.Name = "connectionTimeoutGroupBox";
            this.connectionTimeoutGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.connectionTimeoutGroupBox.Size = new System.Drawing.Size(244, 66);
            this.connectionTimeoutGroupBox.TabIndex = 5;
            this.connectionTimeoutGroupBox.TabStop = false;
            this.connectionTimeoutGroupBox.Text = "Paging Timeout (10 seconds)";
            // 
            // connectionTimeoutScrollBar
            // 
            this.connectionTimeoutScrollBar.LargeChange = 1;
            this.connectionTimeoutScrollBar.Location = new System.Drawing.Point(14, 34);
            this.connectionTimeoutScrollBar.Name = "connectionTimeoutScrollBar";
            this.connectionTimeoutScrollBar.Size = new System.Drawing.Size(212, 15);
            this.connectionTimeoutScrollBar.TabIndex = 0;
            this.connectionTimeoutScrollBar.ValueChanged += new System.EventHandler(this.connectionTimeoutScrollBar_ValueChanged);
            // 
            // userInputDUTSerialCheckBox
            // 
            this.userInputDUTSerialCheckBox.AutoSize = true;
            this.userInputDUTSerialCheckBox.Location = new System.Drawing.Point(24, 25);
            this.userInputDUTSerialCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.userInputDUTSerialCheckBox.Name = "userInputDUTSerialCheckBox";
            this.userInputDUTSerialCheckBox.Size = new System.Drawing.Size(289, 21);
            this.userInputDUTSerialCheckBox.TabIndex = 0;
            this.userInputDUTSerialCheckBox.Text = "Display Prompt for EUT Reference Identity";
            this.userInputDUTSerialCheckBox.UseVisualStyleBackColor = true;
            // 
            // userInputGroupBox
            // 
            this.userInputGroupBox.Controls.Add(this.userInputDUTSerialCheckBox);
            this.userInputGroupBox.Location = new System.Drawing.Point(15, 258);
            this.userInputGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.userInputGroupBox.Name = "userInputGroupBox";
            this.userInputGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.userInputGroupBox.Size = new System.Drawing.Size(495, 66);
            this.userInputGroupBox.TabIndex = 13;
            this.userInputGroupBox.TabStop = false;
            this.userInputGroupBox.Text = "User Input";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btRxTxSettingRangeComboBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(15, 338);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(494, 63);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Rx Range Setting";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "Range :";
            // 
            // btRxTxSettingRangeComboBox
            // 
            this.btRxTxSettingRangeComboBox.FormattingEnabled = true;
            this.btRxTxSettingRangeComboBox.Location = new System.Drawing.Point(77, 23);
            this.btRxTxSettingRangeComboBox.Name = "btRxTxSettingRangeComboBox";
            this.btRxTxSettingRangeComboBox.Size = new System.Drawing.Size(210, 25);
            this.btRxTxSettingRangeComboBox.TabIndex = 1;
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(524, 465);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.userInputGroupBox);
            this.Controls.Add(this.connectionTimeoutGroupBox);
            this.Controls.Add(this.BTAddressGroup);
            this.Controls.Add(this.linkTimeOutGroupBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bluetooth Configuration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authenticationPinLengthNumericUpDown)).EndInit();
            this.linkTimeOutGroupBox.ResumeLayout(false);
            this.BTAddressGroup.ResumeLayout(false);
            this.BTAddressGroup.PerformLayout();
            this.inquiryPanel.ResumeLayout(false);
            this.inquiryPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inquiryTimeOutNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inquiryResponsesNumericUpDown)).EndInit();
            this.uartPanel.ResumeLayout(false);
            this.uartPanel.PerformLayout();
            this.manulPanel.ResumeLayout(false);
            this.manulPanel.PerformLayout();
            this.usbAdapterPanel.ResumeLayout(false);
            this.usbAdapterPanel.PerformLayout();
            this.connectionTimeoutGroupBox.ResumeLayout(false);
            this.userInputGroupBox.ResumeLayout(false);
            this.userInputGroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="config"></param>
		protected ConfigForm(Config config) {
			// Must run before WriteConfig, which writes into the controls created here.
			InitializeComponent();

			// A null argument gets a fresh default Config, so the form always has something to
			// load and save.
			if (config == null) {
				this.config = new Config();
			}
			else {
				this.config = config;
			}

			WriteConfig();

		}
		
		/// <summary>
		/// Creates new config form
		/// </summary>
		/// <param name="config"></param>
		/// <returns></returns>
		public static DialogResult ShowConfig(Config config) {
			ConfigForm form = new ConfigForm(config);

			// Blocks until the form closes. It returns OK only after okButton_Click sets
			// DialogResult; the Cancel button or Escape returns Cancel without touching config.
			return form.ShowDialog();
		}

		private void WriteConfig() {
			authenticationEnabledCheckBox.Checked = config.EnableAuthentication;
			authenticationPinLengthNumericUpDown.Value = config.AuthenticationPinLength.Value;
			authenticationPinLengthNumericUpDown.Minimum = config.AuthenticationPinLength.Minimum;
			authenticationPinLengthNumericUpDown.Maximum = config.AuthenticationPinLength.Maximum;
			authenticationPinCodeTextBox.Text = config.AuthenticationPinCode;
			// Limits typing to the chosen PIN length. With length 4, a fifth character cannot be
			// entered.
			authenticationPinCodeTextBox.MaxLength = (int)authenticationPinLengthNumericUpDown.Value;
			// Needed because the check box starts unchecked, so assigning false raises no
			// CheckedChanged and the handler would never disable these fields.
			if (!config.EnableAuthentication) {
				authenticationPinCodeTextBox.Enabled = false;
				authenticationPinLengthNumericUpDown.Enabled = false;
			}
			// The range is set before Value so the value lands inside it. Assigning Value also
			// raises ValueChanged, which rewrites the group title to match.
			connectionTimeoutScrollBar.Minimum = config.PageTimeout.Minimum;
			// Because LargeChange is 1, the user can drag right up to Maximum. The reachable top
			// is Maximum minus LargeChange plus 1.
			connectionTimeoutScrollBar.Maximum = config.PageTimeout.Maximum;
			connectionTimeoutScrollBar.Value = config.PageTimeout.Value;
			linkTimeoutScrollBar.Minimum = config.LinkTimeout.Minimum;
			linkTimeoutScrollBar.Maximum = config.LinkTimeout.Maximum;
			linkTimeoutScrollBar.Value = config.LinkTimeout.Value;
			inquiryResponsesNumericUpDown.Minimum = config.InquiryNumResponses.Minimum;
			inquiryResponsesNumericUpDown.Maximum = config.InquiryNumResponses.Maximum;
			inquiryResponsesNumericUpDown.Value = config.InquiryNumResponses.Value;
			inquiryTimeOutNumericUpDown.Minimum = config.InquiryTimeoutSeconds.Minimum;
			inquiryTimeOutNumericUpDown.Maximum = config.InquiryTimeoutSeconds.Maximum;
			inquiryTimeOutNumericUpDown.Value = config.InquiryTimeoutSeconds.Value;
			btAddressSourceComboBox.SetChoice(config.AddressSource, new AddressSource[0]);
			baudRateComboBox.SetChoice(config.RS232BaudRate, new BaudRate[0]);
			// Both baud combos get the same stored rate. ReadConfig later keeps only the one that
			// belongs to the chosen source.
			usbAdaptorBaudRateComboBox.SetChoice(config.RS232BaudRate, new BaudRate[0]);
			usbAdapterPortComboBox.SetChoice(config.SerialPort, new SerialPort[0]);
			bluetoothAddressTextBox.Text = config.EUTBluetoothAddress;
			displayCheckBox.Checked = config.ManualInputBTAddress;
			userInputDUTSerialCheckBox.Checked = config.UserInputSerialId;
			btRxTxSettingRangeComboBox.SetChoiceNotSeparate(config.RxTxSettingsRange, new RxTxSettingsRange[0]);
		}

		private void ReadConfig() {
			config.EnableAuthentication = authenticationEnabledCheckBox.Checked;
			config.AuthenticationPinCode = authenticationPinCodeTextBox.Text;
			config.AuthenticationPinLength.Value = (int)authenticationPinLengthNumericUpDown.Value;
			config.InquiryNumResponses.Value = (int)inquiryResponsesNumericUpDown.Value;
			config.InquiryTimeoutSeconds.Value = (int)inquiryTimeOutNumericUpDown.Value;
			// Only one baud combo is visible at a time, so the value comes from the panel the
			// current source shows. The USB sources read the adapter combo; all other sources read
			// the UART combo.
			if (btAddressSourceComboBox.Choice == AddressSource.USBAdaptor || btAddressSourceComboBox.Choice == AddressSource.USBBLE2Wire) {
				config.RS232BaudRate = usbAdaptorBaudRateComboBox.Choice;
			}
			else {
				config.RS232BaudRate = baudRateComboBox.Choice;
			}
			// The port is copied whatever the source is.
			config.SerialPort = usbAdapterPortComboBox.Choice;
			config.AddressSource = btAddressSourceComboBox.Choice;
			config.LinkTimeout.Value = linkTimeoutScrollBar.Value;
			config.PageTimeout.Value = connectionTimeoutScrollBar.Value;
			config.EUTBluetoothAddress = bluetoothAddressTextBox.Text;
			config.ManualInputBTAddress = displayCheckBox.Checked;
			config.UserInputSerialId = userInputDUTSerialCheckBox.Checked;
			config.RxTxSettingsRange = btRxTxSettingRangeComboBox.Choice;
		}

		private void okButton_Click(object sender, EventArgs e) {
			// Only the PIN is checked here, and only with authentication on; the manual address is
			// checked when its box loses focus.
			if (!authenticationEnabledCheckBox.Checked || authenticationPinCodeTextBox_Validating()) {
				ReadConfig();
				// Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
				DialogResult = DialogResult.OK;
			}
			else {
				// The dialog stays open with the PIN box focused, and config is left unchanged.
				authenticationPinCodeTextBox.Focus();
			}
		}

		private void authenticationPinLengthNumericUpDown_ValueChanged(object sender, EventArgs e) {
			// Trims the existing PIN to the new length. For example, "1234567890123456" with
			// length 4 becomes "1234", while raising the length leaves the text as it is. Math.Min
			// stops Substring from throwing when the text is already shorter.
			authenticationPinCodeTextBox.Text = authenticationPinCodeTextBox.Text.Substring(0, Math.Min(authenticationPinCodeTextBox.Text.Length, (int)authenticationPinLengthNumericUpDown.Value));
			authenticationPinCodeTextBox.MaxLength = (int)authenticationPinLengthNumericUpDown.Value;
		}

		private void linkTimeoutScrollBar_ValueChanged(object sender, EventArgs e) {
			// Drops the plural for exactly one second, giving "Link Timeout (1 second)".
			string s = linkTimeoutScrollBar.Value == 1 ? "" : "s";
			linkTimeOutGroupBox.Text = "Link Timeout (" + linkTimeoutScrollBar.Value.ToString() + " second" + s + ")";
		}

		private void authenticationEnabledCheckBox_CheckedChanged(object sender, EventArgs e) {
			authenticationPinCodeTextBox.Enabled = authenticationEnabledCheckBox.Checked;
			authenticationPinLengthNumericUpDown.Enabled = authenticationEnabledCheckBox.Checked;
		}

		/// <summary>
		/// Raised when focus leaves the address box. Cancelling keeps focus there until the text is
		/// exactly MaxLength (12) characters, so an empty box fails too.
		/// </summary>
		private void bluetoothAddressTextBox_Validating(object sender, CancelEventArgs e) {
			if (bluetoothAddressTextBox.Text.Length != bluetoothAddressTextBox.MaxLength) {
				MessageBox.Show("The EUT Bluetooth address entry must be " + bluetoothAddressTextBox.MaxLength + " characters long", "Invalid Manual Address Source", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Returns false at the first failing rule, after showing its message. The length must
		/// equal the spinner value, and then every character must be an ASCII digit.
		/// </summary>
		private bool authenticationPinCodeTextBox_Validating() {
			if (authenticationPinCodeTextBox.Text.Length != authenticationPinLengthNumericUpDown.Value) {
				MessageBox.Show("The PIN code entry must be " + authenticationPinLengthNumericUpDown.Value + " characters long", "Invalid PIN Code", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			// A text like "12a4" at length 4 passes the length rule but fails here. The empty case
			// fails even when the length spinner allows zero.
			if (authenticationPinCodeTextBox.Text.Length == 0 || !authenticationPinCodeTextBox.Text.All(c => c >= '0' && c <= '9')) {
				MessageBox.Show("The PIN code entry must be a number.", "Invalid PIN Code", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			return true;
		}

		private void connectionTimeoutScrollBar_ValueChanged(object sender, EventArgs e) {
			connectionTimeoutGroupBox.Text = "Paging Timeout (" + connectionTimeoutScrollBar.Value.ToString() + " seconds)";
		}

		private void btAddressSourceComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			Panel visiblePanel = null;
			// Any choice not listed leaves visiblePanel null, which hides every panel.
			switch (btAddressSourceComboBox.Choice) {
				case AddressSource.RS232:
				case AddressSource.BLE2Wire:
					visiblePanel = uartPanel;
					break;
				case AddressSource.USBAdaptor:
                case AddressSource.USBBLE2Wire:
                    visiblePanel = usbAdapterPanel;
					break;
				case AddressSource.Manual:
					visiblePanel = manulPanel;
					break;
				case AddressSource.Inquiry:
					visiblePanel = inquiryPanel;
					break;
			}

			// Only Panel children are touched, so the source combo and its label stay visible.
			foreach (Control c in BTAddressGroup.Controls) {
				var p = c as Panel;
				if (p != null) {
					p.Visible = (p == visiblePanel);
					// Moves the panel under the source combo, whatever its designer position was,
					// so each choice appears in the same spot.
					p.Top = 57;
				}
			}
		}

	}
}
