/*
 * Edits a script's settings in a modal dialog: EUT power and path loss, the MT8852B's path-loss
 * tables, LE packet length and CTE time, LE test mode, LE 1M control method and LE packet types.
 * The constructor copies each path-loss table, backs up the packet types and fills the controls
 * through WriteConfig. The Add and Delete buttons change only those copies. On OK, ReadConfig
 * parses the controls into the Config. Only if that succeeds are the copies written back, the pad
 * offset applied and the packet types pushed to the tests. Any close without OK restores the
 * backed-up packet types.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MT8852BPlugIn.UIControls;

namespace MT8852BPlugIn.Script
{
    /// <summary>
    /// Configuration form for a script: EUT power and path loss, the path-loss tables, the LE
    /// packet length, CTE time, packet types, test mode and LE 1M control method.
    /// </summary>
    public class ConfigForm : System.Windows.Forms.Form
    {
        #region Private Methods

        /// <summary>
        /// Protected so callers go through ShowConfig. The path-loss tables are edited on copies
        /// and the LE packet types are backed up, so Cancel leaves the configuration as it was.
        /// </summary>
        protected ConfigForm(Config config, MT8852B mt8852b)
        {
            InitializeComponent();

            this.config = config;
            this.mt8852b = mt8852b;

            // The form edits copies; OK writes them back to the instrument's tables.
            pathLossTables = new PathLossTable[config.PowerConfig.PathLossTableNumber.Maximum];
            // Index i always pairs with mt8852b.PathLossTable(i), here and in WritePathLossTables.
            // With a maximum of 4, copies 0 to 3 hold table numbers 1 to 4.
            for (int i = 0; i < pathLossTables.Length; i++)
            {
                pathLossTables[i] = new PathLossTable(mt8852b.PathLossTable(i));
            }

            // Taken before the packet types are shown, so the change check on OK and the rollback
            // on close both compare against the values the dialog opened with.
            config.BackupLEPacketTypes();
            // WriteConfig sets the table number, whose ValueChanged handler reads
            // SelectedPathLossTable, so the copies must exist before this call.
            WriteConfig();
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Factory function to show configuration dialog and return result
        /// </summary>
        /// <param name="config">Script configuration.</param>
        /// <param name="mt8852b">The instrument holding the path-loss tables.</param>
        /// <returns>Result of config dialog.</returns>
        public static System.Windows.Forms.DialogResult ShowConfig(Config config, MT8852B mt8852b)
        {
            var cfgForm = new ConfigForm(config, mt8852b);
            // Edits reach the caller through the Config and MT8852B it passed in, not through the
            // return value.
            return cfgForm.ShowDialog();
        }

        #endregion
        #region Private Methods - Events

        private void okButton_Click(object sender, EventArgs e)
        {
            // On failure DialogResult stays unset, so the dialog remains open and the tables, pad
            // offset and packet types below are left alone.
            if (!ReadConfig())
            {
                MessageBox.Show("Invalid Configuration");
                return;
            }

            // Runs only after ReadConfig succeeded, so a rejected OK never replaces the
            // instrument's tables.
            WritePathLossTables();
            config.ApplyPadOffset();

            // The tests take the packet type only when the selection changed, so per-test
            // choices made in the test forms survive an unchanged OK. The radio buttons allow a
            // single choice.
            if (config.CheckChangeForBackUpToLEPacketType())
            {
                config.SetAllBleTestsToSelectedPacketType();
            }

            // The OK button has no DialogResult of its own, so the dialog closes only here, after
            // validation.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void ConfigForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Covers Cancel, Escape through CancelButton, and the title-bar close, none of which
            // set OK.
            if (DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                config.RollbackLEPacketTypes();
            }
        }

        private void tableNumberNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Switching the table number only refills the list box from that table's copy.
            WritePathLossTable();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // A fresh PathOffset takes both values. If either of the three caught exceptions is
            // thrown, the handler shows a message and adds nothing.
            PathOffset pathOffset = new PathOffset();
            try
            {
                pathOffset.Frequency.Parse(frequencyNumberBox.Text);
                pathOffset.Offset.Parse(offsetNumberBox.Text);
            }
            catch (ArgumentOutOfRangeException)
            {
                MessageBox.Show("Invalid Path Offset");
                return;
            }
            catch (FormatException)
            {
                MessageBox.Show("Invalid Path Offset");
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("Invalid Path Offset");
                return;
            }

            // Goes into the selected copy, then the list is rebuilt from that copy so it shows the
            // table's own contents.
            SelectedPathLossTable.Add(pathOffset);
            WritePathLossTable();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // The as cast gives null when nothing is selected, and then the click does nothing.
            PathOffset pathOffset = pathLossListBox.SelectedItem as PathOffset;
            if (pathOffset != null)
            {
                SelectedPathLossTable.Delete(pathOffset);
                WritePathLossTable();
            }
        }

        #endregion
        #region Private Methods - Read/Write

        /// <summary>
        /// The copy of the table chosen by the table number; tables are numbered from 1.
        /// </summary>
        private PathLossTable SelectedPathLossTable
        {
            // For example, table number 3 returns pathLossTables[2].
            get { return pathLossTables[(int)tableNumberNumericUpDown.Value - 1]; }
        }

        /// <summary>
        /// Writes the configuration into the UI.
        /// </summary>
        private void WriteConfig()
        {
            PowerConfig powerConfig = config.PowerConfig;

            powerLevelNumberBox.SetNumber(toolTip, powerConfig.PowerLevelAtEUT);
            pathLossTypeComboBox.SetChoice(powerConfig.PathLossType);
            fixedOffsetNumberBox.SetNumber(toolTip, powerConfig.FixedPathLossOffset);
            padOffsetNumberBox.SetNumber(toolTip, powerConfig.PadOffset);
            // Minimum and Maximum are set before Value because NumericUpDown throws
            // ArgumentOutOfRangeException for a Value outside its current range.
            tableNumberNumericUpDown.Minimum = powerConfig.PathLossTableNumber.Minimum;
            tableNumberNumericUpDown.Maximum = powerConfig.PathLossTableNumber.Maximum;
            // A changed Value fires ValueChanged, which already lists the table. The explicit call
            // below covers a Value that did not change.
            tableNumberNumericUpDown.Value = powerConfig.PathLossTableNumber.Value;
            WritePathLossTable();

            // A new PathOffset supplies the default frequency and offset shown in the entry boxes.
            PathOffset pathOffset = new PathOffset();
            frequencyNumberBox.SetNumber(toolTip, pathOffset.Frequency);
            offsetNumberBox.SetNumber(toolTip, pathOffset.Offset);

            lePacketLengthModeComboBox.SetChoice(config.LEPacketLengthConfig.PacketLengthMode);
            lePacketLengthNumberBox.SetNumber(toolTip, config.LEPacketLengthConfig.PacketLength);
            leCTETimeModeComboBox.SetChoice(config.LECTETimeConfig.LECTETimeMode);
            leCTETimeNumberBox.SetNumber(toolTip, config.LECTETimeConfig.LECTETime);

            leTestModeComboBox.SetChoice(config.LETestMode);
            le1MControlMethodComboBox.SetChoice(config.LE1MControlMethod);
            lePacketTypesGroupBox.ConfigureControls(true, true, true, true, true, true);
            lePacketTypesGroupBox.SetConfig(config.PacketTypes);
        }

        /// <summary>
        /// Lists the entries of the selected path-loss table.
        /// </summary>
        private void WritePathLossTable()
        {
            // Cleared first so the list mirrors the table instead of piling up entries on each
            // refresh.
            pathLossListBox.Items.Clear();
            foreach (PathOffset pathOffset in SelectedPathLossTable.Table)
            {
                pathLossListBox.Items.Add(pathOffset);
            }
        }

        /// <summary>
        /// Reads the configuration from the UI.
        /// </summary>
        /// <returns>false if a number is invalid; the fields before it keep their new values.</returns>
        private bool ReadConfig()
        {
            PowerConfig powerConfig = config.PowerConfig;

            try
            {
                // The first field that throws stops the rest. For example, a bad pad offset leaves
                // power level, path-loss type and fixed offset updated, but the table number and
                // every LE field unchanged.
                powerConfig.PowerLevelAtEUT.Parse(powerLevelNumberBox.Text);
                powerConfig.PathLossType = pathLossTypeComboBox.Choice;
                powerConfig.FixedPathLossOffset.Parse(fixedOffsetNumberBox.Text);
                powerConfig.PadOffset.Parse(padOffsetNumberBox.Text);
                powerConfig.PathLossTableNumber.Value = (int)tableNumberNumericUpDown.Value;

                config.LEPacketLengthConfig.PacketLengthMode = lePacketLengthModeComboBox.Choice;
                config.LEPacketLengthConfig.PacketLength.Parse(lePacketLengthNumberBox.Text);
                config.LECTETimeConfig.LECTETimeMode = leCTETimeModeComboBox.Choice;
                config.LECTETimeConfig.LECTETime.Parse(leCTETimeNumberBox.Text);

                config.LETestMode = leTestModeComboBox.Choice;
                config.LE1MControlMethod = le1MControlMethodComboBox.Choice;
                // Read last, so the packet types change only after every number has parsed.
                lePacketTypesGroupBox.ReadConfig();
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the edited copies back into the instrument's path-loss tables.
        /// </summary>
        private void WritePathLossTables()
        {
            // Each instrument table is cleared and refilled from its copy, so entries deleted in
            // the dialog disappear and added ones appear.
            for (int i = 0; i < pathLossTables.Length; i++)
            {
                PathLossTable pathLossTable = mt8852b.PathLossTable(i);
                pathLossTable.Clear();
                foreach (PathOffset pathOffset in pathLossTables[i].Table)
                {
                    pathLossTable.Add(pathOffset);
                }
            }
        }
        #endregion

        #region Private Variables
        private Config config;
        private MT8852B mt8852b;
        /// <summary>
        /// Working copies indexed from 0, one per table number, filled in the constructor.
        /// </summary>
        private PathLossTable[] pathLossTables;

        #endregion
        #region Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.powerGroupBox = new System.Windows.Forms.GroupBox();
            this.powerLevelLabel = new System.Windows.Forms.Label();
            this.powerLevelNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.pathLossTypeLabel = new System.Windows.Forms.Label();
            this.pathLossTypeComboBox = new MT8852BPlugIn.UIControls.EnumComboBox<PathLossType>();
            this.fixedOffsetLabel = new System.Windows.Forms.Label();
            this.fixedOffsetNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.padOffsetLabel = new System.Windows.Forms.Label();
            this.padOffsetNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.tableNumberLabel = new System.Windows.Forms.Label();
            this.tableNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lePacketLengthGroupBox = new System.Windows.Forms.GroupBox();
            this.lePacketLengthModeLabel = new System.Windows.Forms.Label();
            this.lePacketLengthModeComboBox = new MT8852BPlugIn.UIControls.EnumComboBox<LEPacketLengthMode>();
            this.lePacketLengthLabel = new System.Windows.Forms.Label();
            this.lePacketLengthNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.leCTETimeGroupBox = new System.Windows.Forms.GroupBox();
            this.leCTETimeModeLabel = new System.Windows.Forms.Label();
            this.leCTETimeModeComboBox = new MT8852BPlugIn.UIControls.EnumComboBox<LECTETimeMode>();
            this.leCTETimeLabel = new System.Windows.Forms.Label();
            this.leCTETimeNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.leGroupBox = new System.Windows.Forms.GroupBox();
            this.leTestModeLabel = new System.Windows.Forms.Label();
            this.leTestModeComboBox = new MT8852BPlugIn.UIControls.LETestModeComboBox();
            this.le1MControlMethodLabel = new System.Windows.Forms.Label();
            this.le1MControlMethodComboBox = new MT8852BPlugIn.UIControls.LE1MControlMethodComboBox();
            this.pathLossTableGroupBox = new System.Windows.Forms.GroupBox();
            this.pathLossListBox = new System.Windows.Forms.ListBox();
            this.frequencyLabel = new System.Windows.Forms.Label();
            this.frequencyNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.offsetLabel = new System.Windows.Forms.Label();
            this.offsetNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.addButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.lePacketTypesGroupBox = new MT8852BPlugIn.UIControls.LEPacketTypesGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.tableNumberNumericUpDown)).BeginInit();
            this.powerGroupBox.SuspendLayout();
            this.lePacketLengthGroupBox.SuspendLayout();
            this.leCTETimeGroupBox.SuspendLayout();
            this.leGroupBox.SuspendLayout();
            this.pathLossTableGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(473, 450);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(392, 450);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // powerGroupBox
            // 
            this.powerGroupBox.Controls.Add(this.powerLevelLabel);
            this.powerGroupBox.Controls.Add(this.powerLevelNumberBox);
            this.powerGroupBox.Controls.Add(this.pathLossTypeLabel);
            this.powerGroupBox.Controls.Add(this.pathLossTypeComboBox);
            this.powerGroupBox.Controls.Add(this.fixedOffsetLabel);
            this.powerGroupBox.Controls.Add(this.fixedOffsetNumberBox);
            this.powerGroupBox.Controls.Add(this.padOffsetLabel);
            this.powerGroupBox.Controls.Add(this.padOffsetNumberBox);
            this.powerGroupBox.Controls.Add(this.tableNumberLabel);
            this.powerGroupBox.Controls.Add(this.tableNumberNumericUpDown);
            this.powerGroupBox.Location = new System.Drawing.Point(12, 12);
            this.powerGroupBox.Name = "powerGroupBox";
            this.powerGroupBox.Size = new System.Drawing.Size(260, 158);
            this.powerGroupBox.TabIndex = 0;
            this.powerGroupBox.TabStop = false;
            this.powerGroupBox.Text = "EUT Power";
            // 
            // powerLevelLabel
            // 
            this.powerLevelLabel.AutoSize = true;
            this.powerLevelLabel.Location = new System.Drawing.Point(9, 22);
            this.powerLevelLabel.Name = "powerLevelLabel";
            this.powerLevelLabel.Text = "Power Level At EUT (dBm):";
            // 
            // powerLevelNumberBox
            // 
            this.powerLevelNumberBox.Location = new System.Drawing.Point(160, 19);
            this.powerLevelNumberBox.Name = "powerLevelNumberBox";
            this.powerLevelNumberBox.Size = new System.Drawing.Size(56, 21);
            this.powerLevelNumberBox.TabIndex = 0;
            // 
            // pathLossTypeLabel
            // 
            this.pathLossTypeLabel.AutoSize = true;
            this.pathLossTypeLabel.Location = new System.Drawing.Point(9, 49);
            this.pathLossTypeLabel.Name = "pathLossTypeLabel";
            this.pathLossTypeLabel.Text = "Path Loss:";
            // 
            // pathLossTypeComboBox
            // 
            this.pathLossTypeComboBox.Location = new System.Drawing.Point(160, 46);
            this.pathLossTypeComboBox.Name = "pathLossTypeComboBox";
            this.pathLossTypeComboBox.Size = new System.Drawing.Size(90, 21);
            this.pathLossTypeComboBox.TabIndex = 1;
            // 
            // fixedOffsetLabel
            // 
            this.fixedOffsetLabel.AutoSize = true;
            this.fixedOffsetLabel.Location = new System.Drawing.Point(9, 76);
            this.fixedOffsetLabel.Name = "fixedOffsetLabel";
            this.fixedOffsetLabel.Text = "Fixed Offset (dB):";
            // 
            // fixedOffsetNumberBox
            // 
            this.fixedOffsetNumberBox.Location = new System.Drawing.Point(160, 73);
            this.fixedOffsetNumberBox.Name = "fixedOffsetNumberBox";
            this.fixedOffsetNumberBox.Size = new System.Drawing.Size(56, 21);
            this.fixedOffsetNumberBox.TabIndex = 2;
            // 
            // padOffsetLabel
            // 
            this.padOffsetLabel.AutoSize = true;
            this.padOffsetLabel.Location = new System.Drawing.Point(9, 103);
            this.padOffsetLabel.Name = "padOffsetLabel";
            this.padOffsetLabel.Text = "Pad Offset (dB):";
            // 
            // padOffsetNumberBox
            // 
            this.padOffsetNumberBox.Location = new System.Drawing.Point(160, 100);
            this.padOffsetNumberBox.Name = "padOffsetNumberBox";
            this.padOffsetNumberBox.Size = new System.Drawing.Size(56, 21);
            this.padOffsetNumberBox.TabIndex = 3;
            // 
            // tableNumberLabel
            // 
            this.tableNumberLabel.AutoSize = true;
            this.tableNumberLabel.Location = new System.Drawing.Point(9, 130);
            this.tableNumberLabel.Name = "tableNumberLabel";
            this.tableNumberLabel.Text = "Path Loss Table:";
            // 
            // tableNumberNumericUpDown
            // 
            this.tableNumberNumericUpDown.Location = new System.Drawing.Point(160, 127);
            this.tableNumberNumericUpDown.Name = "tableNumberNumericUpDown";
            this.tableNumberNumericUpDown.Size = new System.Drawing.Size(56, 21);
            this.tableNumberNumericUpDown.TabIndex = 4;
            this.tableNumberNumericUpDown.ValueChanged += new System.EventHandler(this.tableNumberNumericUpDown_ValueChanged);
            // 
            // lePacketLengthGroupBox
            // 
            this.lePacketLengthGroupBox.Controls.Add(this.lePacketLengthModeLabel);
            this.lePacketLengthGroupBox.Controls.Add(this.lePacketLengthModeComboBox);
            this.lePacketLengthGroupBox.Controls.Add(this.lePacketLengthLabel);
            this.lePacketLengthGroupBox.Controls.Add(this.lePacketLengthNumberBox);
            this.lePacketLengthGroupBox.Location = new System.Drawing.Point(12, 176);
            this.lePacketLengthGroupBox.Name = "lePacketLengthGroupBox";
            this.lePacketLengthGroupBox.Size = new System.Drawing.Size(260, 76);
            this.lePacketLengthGroupBox.TabIndex = 1;
            this.lePacketLengthGroupBox.TabStop = false;
            this.lePacketLengthGroupBox.Text = "LE Packet Length";
            // 
            // lePacketLengthModeLabel
            // 
            this.lePacketLengthModeLabel.AutoSize = true;
            this.lePacketLengthModeLabel.Location = new System.Drawing.Point(9, 22);
            this.lePacketLengthModeLabel.Name = "lePacketLengthModeLabel";
            this.lePacketLengthModeLabel.Text = "Mode:";
            // 
            // lePacketLengthModeComboBox
            // 
            this.lePacketLengthModeComboBox.Location = new System.Drawing.Point(160, 19);
            this.lePacketLengthModeComboBox.Name = "lePacketLengthModeComboBox";
            this.lePacketLengthModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.lePacketLengthModeComboBox.TabIndex = 0;
            // 
            // lePacketLengthLabel
            // 
            this.lePacketLengthLabel.AutoSize = true;
            this.lePacketLengthLabel.Location = new System.Drawing.Point(9, 49);
            this.lePacketLengthLabel.Name = "lePacketLengthLabel";
            this.lePacketLengthLabel.Text = "Packet Length:";
            // 
            // lePacketLengthNumberBox
            // 
            this.lePacketLengthNumberBox.Location = new System.Drawing.Point(160, 46);
            this.lePacketLengthNumberBox.Name = "lePacketLengthNumberBox";
            this.lePacketLengthNumberBox.Size = new System.Drawing.Size(56, 21);
            this.lePacketLengthNumberBox.TabIndex = 1;
            // 
            // leCTETimeGroupBox
            // 
            this.leCTETimeGroupBox.Controls.Add(this.leCTETimeModeLabel);
            this.leCTETimeGroupBox.Controls.Add(this.leCTETimeModeComboBox);
            this.leCTETimeGroupBox.Controls.Add(this.leCTETimeLabel);
            this.leCTETimeGroupBox.Controls.Add(this.leCTETimeNumberBox);
            this.leCTETimeGroupBox.Location = new System.Drawing.Point(12, 258);
            this.leCTETimeGroupBox.Name = "leCTETimeGroupBox";
            this.leCTETimeGroupBox.Size = new System.Drawing.Size(260, 76);
            this.leCTETimeGroupBox.TabIndex = 2;
            this.leCTETimeGroupBox.TabStop = false;
            this.leCTETimeGroupBox.Text = "LE CTE Time";
            // 
            // leCTETimeModeLabel
            // 
            this.leCTETimeModeLabel.AutoSize = true;
            this.leCTETimeModeLabel.Location = new System.Drawing.Point(9, 22);
            this.leCTETimeModeLabel.Name = "leCTETimeModeLabel";
            this.leCTETimeModeLabel.Text = "Mode:";
            // 
            // leCTETimeModeComboBox
            // 
            this.leCTETimeModeComboBox.Location = new System.Drawing.Point(160, 19);
            this.leCTETimeModeComboBox.Name = "leCTETimeModeComboBox";
            this.leCTETimeModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.leCTETimeModeComboBox.TabIndex = 0;
            // 
            // leCTETimeLabel
            // 
            this.leCTETimeLabel.AutoSize = true;
            this.leCTETimeLabel.Location = new System.Drawing.Point(9, 49);
            this.leCTETimeLabel.Name = "leCTETimeLabel";
            this.leCTETimeLabel.Text = "CTE Time:";
            // 
            // leCTETimeNumberBox
            // 
            this.leCTETimeNumberBox.Location = new System.Drawing.Point(160, 46);
            this.leCTETimeNumberBox.Name = "leCTETimeNumberBox";
            this.leCTETimeNumberBox.Size = new System.Drawing.Size(56, 21);
            this.leCTETimeNumberBox.TabIndex = 1;
            // 
            // leGroupBox
            // 
            this.leGroupBox.Controls.Add(this.leTestModeLabel);
            this.leGroupBox.Controls.Add(this.leTestModeComboBox);
            this.leGroupBox.Controls.Add(this.le1MControlMethodLabel);
            this.leGroupBox.Controls.Add(this.le1MControlMethodComboBox);
            this.leGroupBox.Location = new System.Drawing.Point(12, 340);
            this.leGroupBox.Name = "leGroupBox";
            this.leGroupBox.Size = new System.Drawing.Size(260, 76);
            this.leGroupBox.TabIndex = 3;
            this.leGroupBox.TabStop = false;
            this.leGroupBox.Text = "LE Test";
            // 
            // leTestModeLabel
            // 
            this.leTestModeLabel.AutoSize = true;
            this.leTestModeLabel.Location = new System.Drawing.Point(9, 22);
            this.leTestModeLabel.Name = "leTestModeLabel";
            this.leTestModeLabel.Text = "Test Mode:";
            // 
            // leTestModeComboBox
            // 
            this.leTestModeComboBox.Location = new System.Drawing.Point(110, 19);
            this.leTestModeComboBox.Name = "leTestModeComboBox";
            this.leTestModeComboBox.Size = new System.Drawing.Size(140, 21);
            this.leTestModeComboBox.TabIndex = 0;
            // 
            // le1MControlMethodLabel
            // 
            this.le1MControlMethodLabel.AutoSize = true;
            this.le1MControlMethodLabel.Location = new System.Drawing.Point(9, 49);
            this.le1MControlMethodLabel.Name = "le1MControlMethodLabel";
            this.le1MControlMethodLabel.Text = "LE 1M Control:";
            // 
            // le1MControlMethodComboBox
            // 
            this.le1MControlMethodComboBox.Location = new System.Drawing.Point(110, 46);
            this.le1MControlMethodComboBox.Name = "le1MControlMethodComboBox";
            this.le1MControlMethodComboBox.Size = new System.Drawing.Size(140, 21);
            this.le1MControlMethodComboBox.TabIndex = 1;
            // 
            // pathLossTableGroupBox
            // 
            this.pathLossTableGroupBox.Controls.Add(this.pathLossListBox);
            this.pathLossTableGroupBox.Controls.Add(this.frequencyLabel);
            this.pathLossTableGroupBox.Controls.Add(this.frequencyNumberBox);
            this.pathLossTableGroupBox.Controls.Add(this.offsetLabel);
            this.pathLossTableGroupBox.Controls.Add(this.offsetNumberBox);
            this.pathLossTableGroupBox.Controls.Add(this.addButton);
            this.pathLossTableGroupBox.Controls.Add(this.deleteButton);
            this.pathLossTableGroupBox.Location = new System.Drawing.Point(284, 12);
            this.pathLossTableGroupBox.Name = "pathLossTableGroupBox";
            this.pathLossTableGroupBox.Size = new System.Drawing.Size(264, 210);
            this.pathLossTableGroupBox.TabIndex = 4;
            this.pathLossTableGroupBox.TabStop = false;
            this.pathLossTableGroupBox.Text = "Path Loss Table";
            // 
            // pathLossListBox
            // 
            this.pathLossListBox.Location = new System.Drawing.Point(9, 20);
            this.pathLossListBox.Name = "pathLossListBox";
            this.pathLossListBox.Size = new System.Drawing.Size(246, 121);
            this.pathLossListBox.TabIndex = 0;
            // 
            // frequencyLabel
            // 
            this.frequencyLabel.AutoSize = true;
            this.frequencyLabel.Location = new System.Drawing.Point(9, 153);
            this.frequencyLabel.Name = "frequencyLabel";
            this.frequencyLabel.Text = "Frequency (MHz):";
            // 
            // frequencyNumberBox
            // 
            this.frequencyNumberBox.Location = new System.Drawing.Point(110, 150);
            this.frequencyNumberBox.Name = "frequencyNumberBox";
            this.frequencyNumberBox.Size = new System.Drawing.Size(56, 21);
            this.frequencyNumberBox.TabIndex = 1;
            // 
            // offsetLabel
            // 
            this.offsetLabel.AutoSize = true;
            this.offsetLabel.Location = new System.Drawing.Point(9, 180);
            this.offsetLabel.Name = "offsetLabel";
            this.offsetLabel.Text = "Offset (dB):";
            // 
            // offsetNumberBox
            // 
            this.offsetNumberBox.Location = new System.Drawing.Point(110, 177);
            this.offsetNumberBox.Name = "offsetNumberBox";
            this.offsetNumberBox.Size = new System.Drawing.Size(56, 21);
            this.offsetNumberBox.TabIndex = 2;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(180, 149);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 3;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(180, 176);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 4;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // lePacketTypesGroupBox
            // 
            this.lePacketTypesGroupBox.Location = new System.Drawing.Point(284, 228);
            this.lePacketTypesGroupBox.Name = "lePacketTypesGroupBox";
            this.lePacketTypesGroupBox.Size = new System.Drawing.Size(120, 210);
            this.lePacketTypesGroupBox.TabIndex = 5;
            this.lePacketTypesGroupBox.TabStop = false;
            this.lePacketTypesGroupBox.Text = "LE Packet Types";
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(560, 485);
            this.Controls.Add(this.powerGroupBox);
            this.Controls.Add(this.lePacketLengthGroupBox);
            this.Controls.Add(this.leCTETimeGroupBox);
            this.Controls.Add(this.leGroupBox);
            this.Controls.Add(this.pathLossTableGroupBox);
            this.Controls.Add(this.lePacketTypesGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Script Configuration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfigForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.tableNumberNumericUpDown)).EndInit();
            this.powerGroupBox.ResumeLayout(false);
            this.powerGroupBox.PerformLayout();
            this.lePacketLengthGroupBox.ResumeLayout(false);
            this.lePacketLengthGroupBox.PerformLayout();
            this.leCTETimeGroupBox.ResumeLayout(false);
            this.leCTETimeGroupBox.PerformLayout();
            this.leGroupBox.ResumeLayout(false);
            this.leGroupBox.PerformLayout();
            this.pathLossTableGroupBox.ResumeLayout(false);
            this.pathLossTableGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Holds the tool tip created in InitializeComponent, so Dispose releases it.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip;
        private Button cancelButton;
        private Button okButton;
        private GroupBox powerGroupBox;
        private Label powerLevelLabel;
        private NumberBox powerLevelNumberBox;
        private Label pathLossTypeLabel;
        private EnumComboBox<PathLossType> pathLossTypeComboBox;
        private Label fixedOffsetLabel;
        private NumberBox fixedOffsetNumberBox;
        private Label padOffsetLabel;
        private NumberBox padOffsetNumberBox;
        private Label tableNumberLabel;
        /// <summary>
        /// Its value is the 1-based table number that SelectedPathLossTable converts to an array
        /// index.
        /// </summary>
        private NumericUpDown tableNumberNumericUpDown;
        private GroupBox lePacketLengthGroupBox;
        private Label lePacketLengthModeLabel;
        private EnumComboBox<LEPacketLengthMode> lePacketLengthModeComboBox;
        private Label lePacketLengthLabel;
        private NumberBox lePacketLengthNumberBox;
        private GroupBox leCTETimeGroupBox;
        private Label leCTETimeModeLabel;
        private EnumComboBox<LECTETimeMode> leCTETimeModeComboBox;
        private Label leCTETimeLabel;
        private NumberBox leCTETimeNumberBox;
        private GroupBox leGroupBox;
        private Label leTestModeLabel;
        private LETestModeComboBox leTestModeComboBox;
        private Label le1MControlMethodLabel;
        private LE1MControlMethodComboBox le1MControlMethodComboBox;
        private GroupBox pathLossTableGroupBox;
        private ListBox pathLossListBox;
        private Label frequencyLabel;
        private NumberBox frequencyNumberBox;
        private Label offsetLabel;
        private NumberBox offsetNumberBox;
        private Button addButton;
        private Button deleteButton;
        private LEPacketTypesGroupBox lePacketTypesGroupBox;
    }
}
