using System;
using System.Windows.Forms;

namespace MT8852BPlugIn.Standards.BasicRate.OutputPower
{
	/// <summary>
	/// Dialog for editing an output power test's configuration and limits; frequency channels are
	/// handled by the tab page set up through Initialize in SetTest.
	/// </summary>
	public partial class ConfigForm : FreqForm, ITestConfigForm<OPTest>
	{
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
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		protected System.Windows.Forms.TabControl tabControl;
		protected System.Windows.Forms.TabPage config;
		private System.Windows.Forms.Label label1;
		private MT8852BPlugIn.UIControls.NumberBox numberOfPacketsTextBox;
		private System.Windows.Forms.Label label2;
		private MT8852BPlugIn.UIControls.HoppingComboBox hoppingComboBox;
		private System.Windows.Forms.Label label3;
		private MT8852BPlugIn.UIControls.TestModeComboBox testModeComboBox;
		private System.Windows.Forms.Label label4;
		private MT8852BPlugIn.UIControls.BasicRatePacketTypeComboBox basicRatePacketTypeComboBox;
		private System.Windows.Forms.Label label5;
		private MT8852BPlugIn.UIControls.TestTypeComboBox testTypeComboBox;
		protected System.Windows.Forms.TabPage limits;
		private System.Windows.Forms.Label label6;
		private MT8852BPlugIn.UIControls.NumberBox minAveragePowerTextBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private MT8852BPlugIn.UIControls.NumberBox maxAveragePowerTextBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private MT8852BPlugIn.UIControls.NumberBox peakPowerTextBox;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button defaultButton;

		private OPTest test;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.config = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.numberOfPacketsTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label2 = new System.Windows.Forms.Label();
            this.hoppingComboBox = new MT8852BPlugIn.UIControls.HoppingComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.testModeComboBox = new MT8852BPlugIn.UIControls.TestModeComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.basicRatePacketTypeComboBox = new MT8852BPlugIn.UIControls.BasicRatePacketTypeComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.testTypeComboBox = new MT8852BPlugIn.UIControls.TestTypeComboBox();
            this.limits = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.minAveragePowerTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.maxAveragePowerTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.peakPowerTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.defaultButton = new System.Windows.Forms.Button();
            this.config.SuspendLayout();
            this.limits.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(193, 207);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(274, 207);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // config
            // 
            this.config.Controls.Add(this.label1);
            this.config.Controls.Add(this.numberOfPacketsTextBox);
            this.config.Controls.Add(this.label2);
            this.config.Controls.Add(this.hoppingComboBox);
            this.config.Controls.Add(this.label3);
            this.config.Controls.Add(this.testModeComboBox);
            this.config.Controls.Add(this.label4);
            this.config.Controls.Add(this.basicRatePacketTypeComboBox);
            this.config.Controls.Add(this.label5);
            this.config.Controls.Add(this.testTypeComboBox);
            this.config.Location = new System.Drawing.Point(4, 22);
            this.config.Name = "config";
            this.config.Padding = new System.Windows.Forms.Padding(3);
            this.config.Size = new System.Drawing.Size(329, 160);
            this.config.TabIndex = 0;
            this.config.Text = "Configuration";
            this.config.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of Packets:";
            // 
            // numberOfPacketsTextBox
            // 
            this.numberOfPacketsTextBox.Location = new System.Drawing.Point(123, 16);
            this.numberOfPacketsTextBox.Name = "numberOfPacketsTextBox";
            this.numberOfPacketsTextBox.Size = new System.Drawing.Size(90, 21);
            this.numberOfPacketsTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(71, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Hopping:";
            // 
            // hoppingComboBox
            // 
            this.hoppingComboBox.FormattingEnabled = true;
            this.hoppingComboBox.Location = new System.Drawing.Point(123, 43);
            this.hoppingComboBox.Name = "hoppingComboBox";
            this.hoppingComboBox.Size = new System.Drawing.Size(90, 21);
            this.hoppingComboBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Hopping Test Mode:";
            // 
            // testModeComboBox
            // 
            this.testModeComboBox.FormattingEnabled = true;
            this.testModeComboBox.Location = new System.Drawing.Point(123, 70);
            this.testModeComboBox.Name = "testModeComboBox";
            this.testModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.testModeComboBox.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Packet Type:";
            // 
            // basicRatePacketTypeComboBox
            // 
            this.basicRatePacketTypeComboBox.FormattingEnabled = true;
            this.basicRatePacketTypeComboBox.Location = new System.Drawing.Point(123, 97);
            this.basicRatePacketTypeComboBox.Name = "basicRatePacketTypeComboBox";
            this.basicRatePacketTypeComboBox.Size = new System.Drawing.Size(90, 21);
            this.basicRatePacketTypeComboBox.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(60, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Test Type:";
            // 
            // testTypeComboBox
            // 
            this.testTypeComboBox.FormattingEnabled = true;
            this.testTypeComboBox.Location = new System.Drawing.Point(123, 124);
            this.testTypeComboBox.Name = "testTypeComboBox";
            this.testTypeComboBox.Size = new System.Drawing.Size(90, 21);
            this.testTypeComboBox.TabIndex = 9;
            this.testTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.testTypeComboBox_SelectedIndexChanged);
            // 
            // limits
            // 
            this.limits.Controls.Add(this.label6);
            this.limits.Controls.Add(this.minAveragePowerTextBox);
            this.limits.Controls.Add(this.label7);
            this.limits.Controls.Add(this.label8);
            this.limits.Controls.Add(this.maxAveragePowerTextBox);
            this.limits.Controls.Add(this.label9);
            this.limits.Controls.Add(this.label10);
            this.limits.Controls.Add(this.peakPowerTextBox);
            this.limits.Controls.Add(this.label11);
            this.limits.Location = new System.Drawing.Point(4, 22);
            this.limits.Name = "limits";
            this.limits.Padding = new System.Windows.Forms.Padding(3);
            this.limits.Size = new System.Drawing.Size(329, 160);
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Minimum Average Power:";
            // 
            // minAveragePowerTextBox
            // 
            this.minAveragePowerTextBox.Location = new System.Drawing.Point(150, 16);
            this.minAveragePowerTextBox.Name = "minAveragePowerTextBox";
            this.minAveragePowerTextBox.Size = new System.Drawing.Size(56, 21);
            this.minAveragePowerTextBox.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(212, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "dBm";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(132, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Maximum Average Power:";
            // 
            // maxAveragePowerTextBox
            // 
            this.maxAveragePowerTextBox.Location = new System.Drawing.Point(150, 43);
            this.maxAveragePowerTextBox.Name = "maxAveragePowerTextBox";
            this.maxAveragePowerTextBox.Size = new System.Drawing.Size(56, 21);
            this.maxAveragePowerTextBox.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(212, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "dBm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(78, 73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Peak Power:";
            // 
            // peakPowerTextBox
            // 
            this.peakPowerTextBox.Location = new System.Drawing.Point(150, 70);
            this.peakPowerTextBox.Name = "peakPowerTextBox";
            this.peakPowerTextBox.Size = new System.Drawing.Size(56, 21);
            this.peakPowerTextBox.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(212, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(25, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "dBm";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.config);
            this.tabControl.Controls.Add(this.limits);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(337, 186);
            this.tabControl.TabIndex = 0;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(12, 207);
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
            this.ClientSize = new System.Drawing.Size(361, 242);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Output Power";
            this.config.ResumeLayout(false);
            this.config.PerformLayout();
            this.limits.ResumeLayout(false);
            this.limits.PerformLayout();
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
		public void SetTest( OPTest test )
		{
			this.test = test;

			// Runs before WriteConfig because WriteConfig begins by writing through freqTabPage.
			Initialize( test, tabControl, config, limits );

			WriteConfig();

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
			// Off is left out of the list, so a packet type is always sent.
			basicRatePacketTypeComboBox.SetChoice( test.Config.PacketType, PacketType.Off );
			testTypeComboBox.SetChoice( test.Config.TestType );
			numberOfPacketsTextBox.SetNumber( toolTip, test.Config.NumberOfPackets );
			minAveragePowerTextBox.SetNumber( toolTip, test.Limits.MinimumAverage );
			maxAveragePowerTextBox.SetNumber( toolTip, test.Limits.MaximumAverage );
			peakPowerTextBox.SetNumber( toolTip, test.Limits.Peak );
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
				test.Config.Hopping = hoppingComboBox.Choice;
				test.Config.HopMode = testModeComboBox.Choice;
				test.Config.PacketType = basicRatePacketTypeComboBox.Choice;
				test.Config.TestType = testTypeComboBox.Choice;
				test.Config.NumberOfPackets.Parse(numberOfPacketsTextBox.Text);
			}
			catch( ArgumentOutOfRangeException )
			{
				valid = false;
			}
			catch( FormatException )
			{
				valid = false;
			}
			catch( OverflowException )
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
			bool valid = true;
			try
			{
				test.Limits.MinimumAverage.Parse(minAveragePowerTextBox.Text);
				test.Limits.MaximumAverage.Parse(maxAveragePowerTextBox.Text);
				test.Limits.Peak.Parse(peakPowerTextBox.Text);
			}
			catch( ArgumentOutOfRangeException )
			{
				valid = false;
			}
			catch( FormatException )
			{
				valid = false;
			}
			catch( OverflowException )
			{
				valid = false;
			}
			return valid;
		}
		#endregion

		#region Form Event handlers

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

			if( !freqTabPage.ReadChannels() )
			{
				MessageBox.Show( "Invalid Frequency" );
				return;
			}

			DialogResult = DialogResult.OK;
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
			// Spaces are removed from the shown text so it matches an enum name.
			TestType type = (TestType) Enum.Parse( typeof( TestType ), testTypeComboBox.Text.Replace(" ", String.Empty) );
			freqTabPage.SetTestType(type);
		}
		#endregion

		#region ITestConfigForm<OPTest> Members

		System.Windows.Forms.DialogResult ITestConfigForm<OPTest>.ShowDialog()
		{ return ShowDialog(); }

		#endregion
	}
}
