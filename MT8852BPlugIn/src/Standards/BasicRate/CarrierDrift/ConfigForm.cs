/*
 * Lets the user view and edit a carrier drift test's settings in a modal dialog with Configuration
 * and Limits tabs, while frequency channels are managed through the FreqForm base. SetTest stores
 * the test and hands the tab control and both pages to Initialize. WriteConfig then copies
 * hopping, mode, test type, packet count, the four drift limits and the three packet size flags
 * into the controls. Pressing OK reads the controls back in three stages (config, limits, then
 * channels), writing straight into the test, and the dialog closes with OK only when every stage
 * succeeds. Default resets the test and redisplays it, and a change of test type is forwarded to
 * the frequency tab page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MT8852BPlugIn.Standards.BasicRate;

namespace MT8852BPlugIn.Standards.BasicRate.CarrierDrift
{
	/// <summary>
	/// Dialog for editing a carrier drift test's configuration and limits; frequency channels are
	/// handled by the tab page set up through Initialize in SetTest.
	/// </summary>
	internal class ConfigForm : FreqForm, ITestConfigForm<CDTest>
	{
		/// <summary>
		/// Owns the tool tip built in InitializeComponent, because the tool tip is constructed with
		/// this container, so disposing it in Dispose also disposes the tool tip.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Constructor, Clean up, Initialisation
		//------------------------------------------------------------
		//  Constructor, Clean up, Initialization
		//------------------------------------------------------------

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call, not when disposing
			// is false.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The tab control and both pages are passed to Initialize in SetTest.
		/// </summary>
		protected System.Windows.Forms.TabControl tabControl;
		protected System.Windows.Forms.TabPage config;
		protected System.Windows.Forms.TabPage limits;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private MT8852BPlugIn.UIControls.TestTypeComboBox testTypeComboBox;
		private System.Windows.Forms.Label label4;
		private MT8852BPlugIn.UIControls.NumberBox numberOfPacketsTextBox;
		private System.Windows.Forms.Label label3;
		private MT8852BPlugIn.UIControls.TestModeComboBox testModeComboBox;
		private System.Windows.Forms.Label label2;
		private MT8852BPlugIn.UIControls.HoppingComboBox hoppingComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox dh5PacketTypeCheckBox;
        private System.Windows.Forms.CheckBox dh3PacketTypeCheckBox;
        private System.Windows.Forms.CheckBox dh1PacketTypeCheckBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private MT8852BPlugIn.UIControls.NumberBox dh5DriftTextBox;
        private MT8852BPlugIn.UIControls.NumberBox dh3DriftTextBox;
        private MT8852BPlugIn.UIControls.NumberBox dh1DriftTextBox;
        private MT8852BPlugIn.UIControls.NumberBox driftRateTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button defaultButton;

		/// <summary>
		/// Test being edited; it is null until SetTest runs, and every read and write below goes
		/// directly to this object.
		/// </summary>
		private CDTest test;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.limits = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dh5DriftTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.dh3DriftTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.dh1DriftTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.driftRateTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.config = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dh5PacketTypeCheckBox = new System.Windows.Forms.CheckBox();
            this.dh3PacketTypeCheckBox = new System.Windows.Forms.CheckBox();
            this.dh1PacketTypeCheckBox = new System.Windows.Forms.CheckBox();
            this.testTypeComboBox = new MT8852BPlugIn.UIControls.TestTypeComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numberOfPacketsTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label3 = new System.Windows.Forms.Label();
            this.testModeComboBox = new MT8852BPlugIn.UIControls.TestModeComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.hoppingComboBox = new MT8852BPlugIn.UIControls.HoppingComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.defaultButton = new System.Windows.Forms.Button();
            this.limits.SuspendLayout();
            this.config.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Location = new System.Drawing.Point(193, 182);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(274, 182);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // limits
            // 
            this.limits.Controls.Add(this.label12);
            this.limits.Controls.Add(this.label11);
            this.limits.Controls.Add(this.label10);
            this.limits.Controls.Add(this.label9);
            this.limits.Controls.Add(this.dh5DriftTextBox);
            this.limits.Controls.Add(this.dh3DriftTextBox);
            this.limits.Controls.Add(this.dh1DriftTextBox);
            this.limits.Controls.Add(this.driftRateTextBox);
            this.limits.Controls.Add(this.label8);
            this.limits.Controls.Add(this.label7);
            this.limits.Controls.Add(this.label6);
            this.limits.Controls.Add(this.label5);
            this.limits.Location = new System.Drawing.Point(4, 22);
            this.limits.Name = "limits";
            this.limits.Padding = new System.Windows.Forms.Padding(3);
            this.limits.Size = new System.Drawing.Size(329, 135);
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(163, 102);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "kHz";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(163, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "kHz";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(163, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "kHz";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(163, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "kHz / 50us";
            // 
            // dh5DriftTextBox
            // 
            this.dh5DriftTextBox.Location = new System.Drawing.Point(101, 99);
            this.dh5DriftTextBox.Name = "dh5DriftTextBox";
            this.dh5DriftTextBox.Size = new System.Drawing.Size(56, 21);
            this.dh5DriftTextBox.TabIndex = 7;
            // 
            // dh3DriftTextBox
            // 
            this.dh3DriftTextBox.Location = new System.Drawing.Point(101, 72);
            this.dh3DriftTextBox.Name = "dh3DriftTextBox";
            this.dh3DriftTextBox.Size = new System.Drawing.Size(56, 21);
            this.dh3DriftTextBox.TabIndex = 6;
            // 
            // dh1DriftTextBox
            // 
            this.dh1DriftTextBox.Location = new System.Drawing.Point(101, 45);
            this.dh1DriftTextBox.Name = "dh1DriftTextBox";
            this.dh1DriftTextBox.Size = new System.Drawing.Size(56, 21);
            this.dh1DriftTextBox.TabIndex = 5;
            // 
            // driftRateTextBox
            // 
            this.driftRateTextBox.Location = new System.Drawing.Point(101, 18);
            this.driftRateTextBox.Name = "driftRateTextBox";
            this.driftRateTextBox.Size = new System.Drawing.Size(56, 21);
            this.driftRateTextBox.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(40, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "DH5 Drift:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(40, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "DH3 Drift:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(40, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "DH1 Drift:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Drift Rate:";
            // 
            // config
            // 
            this.config.Controls.Add(this.groupBox1);
            this.config.Controls.Add(this.testTypeComboBox);
            this.config.Controls.Add(this.label4);
            this.config.Controls.Add(this.numberOfPacketsTextBox);
            this.config.Controls.Add(this.label3);
            this.config.Controls.Add(this.testModeComboBox);
            this.config.Controls.Add(this.label2);
            this.config.Controls.Add(this.hoppingComboBox);
            this.config.Controls.Add(this.label1);
            this.config.Location = new System.Drawing.Point(4, 22);
            this.config.Name = "config";
            this.config.Padding = new System.Windows.Forms.Padding(3);
            this.config.Size = new System.Drawing.Size(329, 135);
            this.config.TabIndex = 0;
            this.config.Text = "Configuration";
            this.config.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dh5PacketTypeCheckBox);
            this.groupBox1.Controls.Add(this.dh3PacketTypeCheckBox);
            this.groupBox1.Controls.Add(this.dh1PacketTypeCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(205, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(114, 112);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Packet Types";
            // 
            // dh5PacketTypeCheckBox
            // 
            this.dh5PacketTypeCheckBox.AutoSize = true;
            this.dh5PacketTypeCheckBox.Location = new System.Drawing.Point(26, 83);
            this.dh5PacketTypeCheckBox.Name = "dh5PacketTypeCheckBox";
            this.dh5PacketTypeCheckBox.Size = new System.Drawing.Size(46, 17);
            this.dh5PacketTypeCheckBox.TabIndex = 2;
            this.dh5PacketTypeCheckBox.Text = "DH5";
            this.dh5PacketTypeCheckBox.UseVisualStyleBackColor = true;
            this.dh5PacketTypeCheckBox.CheckedChanged += new System.EventHandler(this.dhxPacketTypeCheckBox_CheckedChanged);
            // 
            // dh3PacketTypeCheckBox
            // 
            this.dh3PacketTypeCheckBox.AutoSize = true;
            this.dh3PacketTypeCheckBox.Location = new System.Drawing.Point(26, 56);
            this.dh3PacketTypeCheckBox.Name = "dh3PacketTypeCheckBox";
            this.dh3PacketTypeCheckBox.Size = new System.Drawing.Size(46, 17);
            this.dh3PacketTypeCheckBox.TabIndex = 1;
            this.dh3PacketTypeCheckBox.Text = "DH3";
            this.dh3PacketTypeCheckBox.UseVisualStyleBackColor = true;
            this.dh3PacketTypeCheckBox.CheckedChanged += new System.EventHandler(this.dhxPacketTypeCheckBox_CheckedChanged);
            // 
            // dh1PacketTypeCheckBox
            // 
            this.dh1PacketTypeCheckBox.AutoSize = true;
            this.dh1PacketTypeCheckBox.Location = new System.Drawing.Point(26, 29);
            this.dh1PacketTypeCheckBox.Name = "dh1PacketTypeCheckBox";
            this.dh1PacketTypeCheckBox.Size = new System.Drawing.Size(46, 17);
            this.dh1PacketTypeCheckBox.TabIndex = 0;
            this.dh1PacketTypeCheckBox.Text = "DH1";
            this.dh1PacketTypeCheckBox.UseVisualStyleBackColor = true;
            this.dh1PacketTypeCheckBox.CheckedChanged += new System.EventHandler(this.dhxPacketTypeCheckBox_CheckedChanged);
            // 
            // testTypeComboBox
            // 
            this.testTypeComboBox.FormattingEnabled = true;
            this.testTypeComboBox.Location = new System.Drawing.Point(109, 98);
            this.testTypeComboBox.Name = "testTypeComboBox";
            this.testTypeComboBox.Size = new System.Drawing.Size(90, 21);
            this.testTypeComboBox.TabIndex = 7;
            this.testTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.testTypeComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(44, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Test Type:";
            // 
            // numberOfPacketsTextBox
            // 
            this.numberOfPacketsTextBox.Location = new System.Drawing.Point(109, 17);
            this.numberOfPacketsTextBox.Name = "numberOfPacketsTextBox";
            this.numberOfPacketsTextBox.Size = new System.Drawing.Size(90, 21);
            this.numberOfPacketsTextBox.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Number of Packets:";
            // 
            // testModeComboBox
            // 
            this.testModeComboBox.FormattingEnabled = true;
            this.testModeComboBox.Location = new System.Drawing.Point(109, 71);
            this.testModeComboBox.Name = "testModeComboBox";
            this.testModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.testModeComboBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Hopping Test Mode:";
            // 
            // hoppingComboBox
            // 
            this.hoppingComboBox.FormattingEnabled = true;
            this.hoppingComboBox.Location = new System.Drawing.Point(109, 44);
            this.hoppingComboBox.Name = "hoppingComboBox";
            this.hoppingComboBox.Size = new System.Drawing.Size(90, 21);
            this.hoppingComboBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Hopping:";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl.Controls.Add(this.config);
            this.tabControl.Controls.Add(this.limits);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(337, 161);
            this.tabControl.TabIndex = 0;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(12, 182);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(75, 23);
            this.defaultButton.TabIndex = 4;
            this.defaultButton.Text = "Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(361, 217);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Carrier Frequency Drift (TRM/CA/09/C)";
            this.limits.ResumeLayout(false);
            this.limits.PerformLayout();
            this.config.ResumeLayout(false);
            this.config.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Construction

		public ConfigForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Must be called before the dialog is shown, since every handler reads the stored test.
		/// </summary>
		public void SetTest( CDTest test )
		{
			this.test = test;

			// Runs before WriteConfig because WriteConfig begins by writing through freqTabPage.
			Initialize( test, tabControl, config, limits );

			WriteConfig();

			// Replaces the caption set in InitializeComponent with the name taken from the test.
			this.Text = test.AbrivatedTestName.FullSpecificationName();

			this.SetLockStatus( test );
		}

		/// <summary>
		/// Copy test config values to the form.
		/// </summary>
		private void WriteConfig()
		{
			freqTabPage.WriteConfig();

			hoppingComboBox.SetChoice( test.Config.Hopping );
			testModeComboBox.SetChoice( test.Config.HopMode );
			testTypeComboBox.SetChoice( test.Config.TestType );
			numberOfPacketsTextBox.SetNumber( toolTip, test.Config.NumberOfPackets );
			driftRateTextBox.SetNumber( toolTip, test.Limits.DriftRate );
			dh1DriftTextBox.SetNumber( toolTip, test.Limits.OneSlotDrift );
			dh3DriftTextBox.SetNumber( toolTip, test.Limits.ThreeSlotDrift );
			dh5DriftTextBox.SetNumber( toolTip, test.Limits.FiveSlotDrift );

			// Each packet size check box mirrors one entry of PacketSizes; the CheckedChanged
			// handler keeps at least one of them ticked.
			dh1PacketTypeCheckBox.Checked = test.Config.PacketSizes[PacketSize.OneSlot];
			dh3PacketTypeCheckBox.Checked = test.Config.PacketSizes[PacketSize.ThreeSlot];
			dh5PacketTypeCheckBox.Checked = test.Config.PacketSizes[PacketSize.FiveSlot];
		}

		/// <summary>
		/// Send the values from the form to the test config.
		/// </summary>
		private bool ReadConfig()
		{
			// Returns false on the first parse or range error; values assigned before the failing
			// one stay written to the test.
			bool valid = true;
			try
			{
				// The combo box index is cast straight to the enum, so item order must match the
				// enum's value order.
				test.Config.Hopping = (Hopping) hoppingComboBox.SelectedIndex;
				test.Config.HopMode = (HoppingTestMode) testModeComboBox.SelectedIndex;
				test.Config.TestType = (TestType) testTypeComboBox.SelectedIndex;
				// Parse updates the existing NumberOfPackets object in place. A bad entry throws
				// here after the three combo values are already stored, but before any packet size
				// flag is copied.
				test.Config.NumberOfPackets.Parse(numberOfPacketsTextBox.Text);

				test.Config.PacketSizes[PacketSize.OneSlot] = dh1PacketTypeCheckBox.Checked;
				test.Config.PacketSizes[PacketSize.ThreeSlot] = dh3PacketTypeCheckBox.Checked;
				test.Config.PacketSizes[PacketSize.FiveSlot] = dh5PacketTypeCheckBox.Checked;

			}
			catch( ArgumentOutOfRangeException ex )
			{
				valid = false;
			}
			catch( FormatException ex )
			{
				valid = false;
			}
			catch( OverflowException ex )
			{
				valid = false;
			}
			return valid;
		}

		/// <summary>
		/// Send the values from the form to the test limits.
		/// </summary>
		private bool ReadLimits()
		{
			// Same rule as ReadConfig: a failure partway leaves the earlier limits already
			// updated.
			bool valid = true;
			try
			{
				// Example: if the DH3 box holds text that fails to parse, DriftRate and
				// OneSlotDrift are already updated, while ThreeSlotDrift and FiveSlotDrift keep
				// their old values.
				test.Limits.DriftRate.Parse(driftRateTextBox.Text);
				test.Limits.OneSlotDrift.Parse(dh1DriftTextBox.Text);
				test.Limits.ThreeSlotDrift.Parse(dh3DriftTextBox.Text);
				test.Limits.FiveSlotDrift.Parse(dh5DriftTextBox.Text);
			}
			catch( ArgumentOutOfRangeException ex )
			{
				valid = false;
			}
			catch( FormatException ex )
			{
				valid = false;
			}
			catch( OverflowException ex )
			{
				valid = false;
			}
			return valid;
		}
		#endregion

		#region Form Event handlers

		/// <summary>
		/// The OK button is also the AcceptButton, so Enter runs this handler; the button has no
		/// DialogResult of its own, so the dialog closes only when the last line is reached.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			// Checks run in order and stop at the first failure, so the dialog stays open and
			// later sections are not read.
			if( !ReadConfig() )
			{
				MessageBox.Show( "Invalid Configuration" );
				return;
			}

			if( !ReadLimits() )
			{
				MessageBox.Show( "Invalid Limits" );
				return;
			}

			// Channels are read only after config and limits have both passed.
			if( !freqTabPage.ReadChannels() )
			{
				MessageBox.Show( "Invalid Frequency" );
				return;
			}

			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Shared by all three packet type check boxes. Setting Checked back to true raises
		/// CheckedChanged again, but by then one box is ticked, so the second call does nothing.
		/// </summary>
		private void dhxPacketTypeCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Unticking the last selected packet type ticks it again, so at least one size is
			// always tested.
			if( !dh1PacketTypeCheckBox.Checked && 
				!dh3PacketTypeCheckBox.Checked && 
				!dh5PacketTypeCheckBox.Checked )
			{
				(sender as CheckBox).Checked = true;
			}
		}

		private void defaultButton_Click(object sender, EventArgs e)
		{
			// Resets the test itself to defaults and shows them again, so the defaults stay even if
			// the dialog is then cancelled.
			test.Initialise();
			WriteConfig();
		}

		private void testTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Spaces are removed from the shown text so it matches an enum name; text that matches
			// no name makes Enum.Parse throw.
			TestType type = (TestType) Enum.Parse( typeof( TestType ), testTypeComboBox.Text.Replace(" ", String.Empty) );
			// Keeps the frequency tab page in step with the test type now selected.
			freqTabPage.SetTestType(type);
		}
		#endregion

        #region ITestConfigForm<CDTest> Members

        /// <summary>
        /// Explicit interface member that forwards to Form.ShowDialog. Callers get OK only after
        /// okButton_Click succeeds, and Cancel from the Cancel button, Escape or closing the
        /// window.
        /// </summary>
        System.Windows.Forms.DialogResult ITestConfigForm<CDTest>.ShowDialog()
        { return ShowDialog(); }

        #endregion
    }
}
