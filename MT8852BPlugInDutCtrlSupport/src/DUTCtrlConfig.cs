/*
 * A WinForms user control for choosing one of the EUT control entries held in a SettingsStore and
 * picking or opening the text settings file that goes with it. Configure must run before the
 * control loads: it stores the settings store and the caller's current DLL data struct, and the
 * Load handler then fills the drop-down and matches that struct against the registered entries.
 * Each change of drop-down selection enables or disables the file controls and runs
 * ValidateDUTControlSettingsFile, which falls back to the entry's default path when a file is
 * missing. The chosen path ends up in mSettingsFilePath, which callers read together with the
 * selected index through read-only properties.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MT8852BPlugIn.DutCtrl.Support
{
    /// <summary>
    /// Designer-built layout: a "EUT Selection" drop-down above a "Control Settings" box with the
    /// file label and the Select and Edit buttons.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class DUTCtrlConfig : UserControl
    {

        /// <summary>
        /// Designer component container; Dispose releases it only when disposing is true and it has
        /// been created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base control is disposed even if releasing the
            // components throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.DUT_Config_box = new System.Windows.Forms.GroupBox();
            this.DUTSelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.DUT_Selection = new System.Windows.Forms.ComboBox();
            this.ControlSettings_Box = new System.Windows.Forms.GroupBox();
            this.Select_Settings_File_Button = new System.Windows.Forms.Button();
            this.Settings_Path_Heading_Lbl = new System.Windows.Forms.Label();
            this.Settings_Path_Lbl = new System.Windows.Forms.Label();
            this.Edit_Settings_Button = new System.Windows.Forms.Button();
            this.DUT_Config_box.SuspendLayout();
            this.DUTSelectionGroupBox.SuspendLayout();
            this.ControlSettings_Box.SuspendLayout();
            this.SuspendLayout();
            // 
            // DUT_Config_box
            // 
            this.DUT_Config_box.Controls.Add(this.DUTSelectionGroupBox);
            this.DUT_Config_box.Controls.Add(this.ControlSettings_Box);
            this.DUT_Config_box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DUT_Config_box.ForeColor = System.Drawing.Color.Blue;
            this.DUT_Config_box.Location = new System.Drawing.Point(0, 0);
            this.DUT_Config_box.Name = "DUT_Config_box";
            this.DUT_Config_box.Size = new System.Drawing.Size(372, 199);
            this.DUT_Config_box.TabIndex = 13;
            this.DUT_Config_box.TabStop = false;
            this.DUT_Config_box.Text = "EUT Configuration";
            // 
            // DUTSelectionGroupBox
            // 
            this.DUTSelectionGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DUTSelectionGroupBox.Controls.Add(this.DUT_Selection);
            this.DUTSelectionGroupBox.Location = new System.Drawing.Point(6, 18);
            this.DUTSelectionGroupBox.Name = "DUTSelectionGroupBox";
            this.DUTSelectionGroupBox.Size = new System.Drawing.Size(360, 55);
            this.DUTSelectionGroupBox.TabIndex = 10;
            this.DUTSelectionGroupBox.TabStop = false;
            this.DUTSelectionGroupBox.Text = "EUT Selection";
            // 
            // DUT_Selection
            // 
            this.DUT_Selection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DUT_Selection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DUT_Selection.Items.AddRange(new object[] {
            "No EUT Control"});
            this.DUT_Selection.Location = new System.Drawing.Point(6, 19);
            this.DUT_Selection.Name = "DUT_Selection";
            this.DUT_Selection.Size = new System.Drawing.Size(348, 21);
            this.DUT_Selection.TabIndex = 0;
            // 
            // ControlSettings_Box
            // 
            this.ControlSettings_Box.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ControlSettings_Box.Controls.Add(this.Select_Settings_File_Button);
            this.ControlSettings_Box.Controls.Add(this.Settings_Path_Heading_Lbl);
            this.ControlSettings_Box.Controls.Add(this.Settings_Path_Lbl);
            this.ControlSettings_Box.Controls.Add(this.Edit_Settings_Button);
            this.ControlSettings_Box.Location = new System.Drawing.Point(6, 79);
            this.ControlSettings_Box.Name = "ControlSettings_Box";
            this.ControlSettings_Box.Size = new System.Drawing.Size(360, 114);
            this.ControlSettings_Box.TabIndex = 9;
            this.ControlSettings_Box.TabStop = false;
            this.ControlSettings_Box.Text = "Control Settings";
            // 
            // Select_Settings_File_Button
            // 
            this.Select_Settings_File_Button.ForeColor = System.Drawing.Color.Black;
            this.Select_Settings_File_Button.Location = new System.Drawing.Point(6, 74);
            this.Select_Settings_File_Button.Name = "Select_Settings_File_Button";
            this.Select_Settings_File_Button.Size = new System.Drawing.Size(147, 23);
            this.Select_Settings_File_Button.TabIndex = 2;
            this.Select_Settings_File_Button.Text = "Select File...";
            this.Select_Settings_File_Button.UseVisualStyleBackColor = true;
            // 
            // Settings_Path_Heading_Lbl
            // 
            this.Settings_Path_Heading_Lbl.AutoSize = true;
            this.Settings_Path_Heading_Lbl.ForeColor = System.Drawing.Color.Black;
            this.Settings_Path_Heading_Lbl.Location = new System.Drawing.Point(11, 23);
            this.Settings_Path_Heading_Lbl.Name = "Settings_Path_Heading_Lbl";
            this.Settings_Path_Heading_Lbl.Size = new System.Drawing.Size(107, 13);
            this.Settings_Path_Heading_Lbl.TabIndex = 4;
            this.Settings_Path_Heading_Lbl.Text = "Selected Control File:";
            // 
            // Settings_Path_Lbl
            // 
            this.Settings_Path_Lbl.AutoSize = true;
            this.Settings_Path_Lbl.ForeColor = System.Drawing.Color.Black;
            this.Settings_Path_Lbl.Location = new System.Drawing.Point(11, 42);
            this.Settings_Path_Lbl.MaximumSize = new System.Drawing.Size(300, 22);
            this.Settings_Path_Lbl.MinimumSize = new System.Drawing.Size(300, 25);
            this.Settings_Path_Lbl.Name = "Settings_Path_Lbl";
            this.Settings_Path_Lbl.Size = new System.Drawing.Size(300, 25);
            this.Settings_Path_Lbl.TabIndex = 3;
            // 
            // Edit_Settings_Button
            // 
            this.Edit_Settings_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Edit_Settings_Button.ForeColor = System.Drawing.Color.Black;
            this.Edit_Settings_Button.Location = new System.Drawing.Point(207, 74);
            this.Edit_Settings_Button.Name = "Edit_Settings_Button";
            this.Edit_Settings_Button.Size = new System.Drawing.Size(147, 23);
            this.Edit_Settings_Button.TabIndex = 1;
            this.Edit_Settings_Button.Text = "Edit File...";
            this.Edit_Settings_Button.UseVisualStyleBackColor = true;
            // 
            // DUTCtrlConfig
            // 
            System.Drawing.SizeF autoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleDimensions = autoScaleDimensions;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.DUT_Config_box);
            this.Name = "DUTCtrlConfig";
            this.Size = new System.Drawing.Size(372, 199);
            this.DUT_Config_box.ResumeLayout(false);
            this.DUTSelectionGroupBox.ResumeLayout(false);
            this.ControlSettings_Box.ResumeLayout(false);
            this.ControlSettings_Box.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Each designer control is stored through a property so that its setter can wire events;
        /// this one only stores the reference.
        /// </summary>
        private System.Windows.Forms.GroupBox _DUT_Config_box;
        internal virtual System.Windows.Forms.GroupBox DUT_Config_box
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DUT_Config_box;
            }
            // Synchronized on an instance member locks on this control while assigning, as with
            // every setter below.
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _DUT_Config_box = value;
            }
        }
        private System.Windows.Forms.GroupBox _DUTSelectionGroupBox;
        internal virtual System.Windows.Forms.GroupBox DUTSelectionGroupBox
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DUTSelectionGroupBox;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _DUTSelectionGroupBox = value;
            }
        }
        private System.Windows.Forms.ComboBox _DUT_Selection;
        internal virtual System.Windows.Forms.ComboBox DUT_Selection
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DUT_Selection;
            }
            // Assigning a new combo box first detaches the handler from the old one and then
            // attaches it to the new one, so only the current instance reports selection changes
            // to this control.
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // InitializeComponent assigns this property, and that assignment is what hooks
                // SelectedIndexChanged.
                System.EventHandler eventHandler = DUT_Selection_SelectedIndexChanged;
                if (_DUT_Selection != null)
                {
                    _DUT_Selection.SelectedIndexChanged -= eventHandler;
                }
                _DUT_Selection = value;
                if (_DUT_Selection != null)
                {
                    _DUT_Selection.SelectedIndexChanged += eventHandler;
                }
            }
        }
        private System.Windows.Forms.GroupBox _ControlSettings_Box;
        internal virtual System.Windows.Forms.GroupBox ControlSettings_Box
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ControlSettings_Box;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ControlSettings_Box = value;
            }
        }
        private System.Windows.Forms.Button _Select_Settings_File_Button;
        internal virtual System.Windows.Forms.Button Select_Settings_File_Button
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Select_Settings_File_Button;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same swap pattern as the combo box: the Click handler follows whichever button
                // instance is assigned.
                EventHandler eventHandler = Select_Settings_File_Button_Click;
                if (_Select_Settings_File_Button != null)
                {
                    _Select_Settings_File_Button.Click -= eventHandler;
                }
                _Select_Settings_File_Button = value;
                if (_Select_Settings_File_Button != null)
                {
                    _Select_Settings_File_Button.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.Label _Settings_Path_Heading_Lbl;
        internal virtual System.Windows.Forms.Label Settings_Path_Heading_Lbl
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Settings_Path_Heading_Lbl;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Settings_Path_Heading_Lbl = value;
            }
        }
        private System.Windows.Forms.Label _Settings_Path_Lbl;
        internal virtual System.Windows.Forms.Label Settings_Path_Lbl
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Settings_Path_Lbl;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Settings_Path_Lbl = value;
            }
        }
        private System.Windows.Forms.Button _Edit_Settings_Button;
        internal virtual System.Windows.Forms.Button Edit_Settings_Button
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Edit_Settings_Button;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same swap pattern for the Edit button's Click handler.
                EventHandler eventHandler = Edit_Settings_Button_Click;
                if (_Edit_Settings_Button != null)
                {
                    _Edit_Settings_Button.Click -= eventHandler;
                }
                _Edit_Settings_Button = value;
                if (_Edit_Settings_Button != null)
                {
                    _Edit_Settings_Button.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Set only by Configure; null until then, and the handlers that index into its DLL data
        /// assume it has been set.
        /// </summary>
        private SettingsStore mSettingsStore;

        /// <summary>
        /// The caller's current selection; ConfigureDutSelection refreshes its Desc and VNum from
        /// the matching registered entry or replaces it with the first entry.
        /// </summary>
        private DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct dut_Ctrl_DLL_Data;

        /// <summary>
        /// Path of the chosen settings file, or "" when none is chosen; written by the selection
        /// handler, by validation and by the file dialog.
        /// </summary>
        private string mSettingsFilePath;

        /// <summary>
        /// Reports the drop-down index, which is -1 while nothing is selected.
        /// </summary>
        public int SelectedIndex
        {
            get { return DUT_Selection.SelectedIndex; }
        }

        public string SettingsFilePath
        {
            get { return mSettingsFilePath; }
        }

        /// <summary>
        /// Does nothing when the settings hold no DLL data array. Items are added in array order,
        /// so drop-down index i is array entry i, which the handlers rely on when they index the
        /// array with SelectedIndex.
        /// </summary>
        private void ConfigureDutSelection()
        {

            if ((!Microsoft.VisualBasic.Information.IsNothing(mSettingsStore.Settings.DUT_Ctrl_DLL_Data)))
            {

                // Clearing drops the designer's placeholder item before the registered
                // descriptions are added.
                DUT_Selection.Items.Clear();

                foreach (DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct dllData in mSettingsStore.Settings.DUT_Ctrl_DLL_Data)
                {
                    DUT_Selection.Items.Add(dllData.DLL_Info.Desc);
                }

                var matchFound = false;

                // Entries are matched on PNum with an ordinal comparison; the first match wins and
                // its Desc and VNum are copied, so the later Desc comparison in the selection
                // handler sees the registered text.
                for (int i = 0; i <= mSettingsStore.Settings.DUT_Ctrl_DLL_Data.GetUpperBound(0); i++)
                {
                    if ((string.CompareOrdinal(mSettingsStore.Settings.DUT_Ctrl_DLL_Data[i].DLL_Info.PNum, dut_Ctrl_DLL_Data.DLL_Info.PNum) == 0))
                    {
                        dut_Ctrl_DLL_Data.DLL_Info.Desc = mSettingsStore.Settings.DUT_Ctrl_DLL_Data[i].DLL_Info.Desc;
                        dut_Ctrl_DLL_Data.DLL_Info.VNum = mSettingsStore.Settings.DUT_Ctrl_DLL_Data[i].DLL_Info.VNum;
                        matchFound = true;
                        break;
                    }
                }

                // When the stored part number is not registered, the user is told and the first
                // registered entry becomes the current selection.
                if (!matchFound)
                {
                    MessageBox.Show("EUT control has been disabled because the EUT selected is no longer registered.", "EUT Validation");
                    dut_Ctrl_DLL_Data = mSettingsStore.Settings.DUT_Ctrl_DLL_Data[0];
                }

                // On a DropDownList combo, setting Text selects the item with that exact text when
                // one exists; the resulting index change raises SelectedIndexChanged, which sets
                // up the file path for the entry.
                DUT_Selection.Text = dut_Ctrl_DLL_Data.DLL_Info.Desc;

            }
        }

        /// <summary>
        /// Load is subscribed here but fires only when the control is first shown, which gives the
        /// caller time to call Configure after construction.
        /// </summary>
        public DUTCtrlConfig()
        {
            Load += DUTCtrlConfig_Load;
            InitializeComponent();
        }

        /// <summary>
        /// Only stores references; the drop-down is filled later by the Load handler.
        /// </summary>
        public void Configure(SettingsStore settingsStore, DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct dut_Ctrl_DLL_Data)
        {
            mSettingsStore = settingsStore;
            this.dut_Ctrl_DLL_Data = dut_Ctrl_DLL_Data;
            return;
        }

        /// <summary>
        /// Entries whose DLL_Info.Valid is false turn off file selection and clear the path; valid
        /// entries enable it and then resolve a path.
        /// </summary>
        private void DUT_Selection_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if ((mSettingsStore.Settings.DUT_Ctrl_DLL_Data[DUT_Selection.SelectedIndex].DLL_Info.Valid))
            {

                Select_Settings_File_Button.Enabled = true;
                Settings_Path_Heading_Lbl.Enabled = true;

                // The saved SPath is reused only when the selected entry has the same Desc as the
                // current struct and SPath is not null or empty. Example: switching from entry A
                // to entry B makes the Desc differ, so the path is cleared and validation below
                // substitutes B's default path.
                if ((string.CompareOrdinal(dut_Ctrl_DLL_Data.DLL_Info.Desc, mSettingsStore.Settings.DUT_Ctrl_DLL_Data[DUT_Selection.SelectedIndex].DLL_Info.Desc) != 0) || (dut_Ctrl_DLL_Data.DLL_Info.SPath == null) || (string.CompareOrdinal(dut_Ctrl_DLL_Data.DLL_Info.SPath, "") == 0))
                {
                    mSettingsFilePath = "";
                    Settings_Path_Lbl.Text = "";
                }
                else
                {
                    mSettingsFilePath = dut_Ctrl_DLL_Data.DLL_Info.SPath;
                    Settings_Path_Lbl.Text = System.IO.Path.GetFileName(mSettingsFilePath);
                }

                // Validate settings file and warn about any errors
                ValidateDUTControlSettingsFile(mSettingsFilePath, true, true);

                Settings_Path_Heading_Lbl.Enabled = true;
                Settings_Path_Lbl.Visible = true;
            }
            else
            {
                Select_Settings_File_Button.Enabled = false;
                Edit_Settings_Button.Enabled = false;
                mSettingsFilePath = "";
                Settings_Path_Lbl.Text = "";
                Settings_Path_Heading_Lbl.Enabled = false;
                Settings_Path_Lbl.Visible = false;
            }
        }

        /// <summary>
        /// Returns true only when an existing file is found; as a side effect it sets
        /// mSettingsFilePath, the path label and the Edit button to match. Recursion goes at most
        /// one level, because the retry passes false for both flags and a missing default path then
        /// lands in a branch that does not recurse.
        /// </summary>
        private bool ValidateDUTControlSettingsFile(string filePath, bool showWarnings, bool validateDefaultPath)
        {

            // The default path comes from the registered entry at the current drop-down index, so
            // a valid selection is required.
            var defaultPath = mSettingsStore.Settings.DUT_Ctrl_DLL_Data[DUT_Selection.SelectedIndex].DLL_Info.SPath;

            if ((filePath != null) && (string.CompareOrdinal(filePath, "") != 0))
            {

                var fileInfo = new System.IO.FileInfo(filePath);
                if (!(fileInfo.Exists))
                {

                    // A missing file that is not the default is replaced by the default, with an
                    // optional notice. Example: a moved "custom.txt" leads to one retry on the
                    // entry's SPath without further warnings.
                    if (string.CompareOrdinal(filePath, defaultPath) != 0)
                    {
                        if (showWarnings)
                        {
                            MessageBox.Show("The EUT control settings file could not be found. File path will be set to default.", "EUT Control Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        filePath = defaultPath;
                        return ValidateDUTControlSettingsFile(filePath, false, false);
                    }
                    else
                    {
                        // A missing default file keeps its name on the label so the user sees
                        // which file is expected, but Edit stays disabled and false is returned.
                        Settings_Path_Lbl.Enabled = false;
                        Edit_Settings_Button.Enabled = false;
                        mSettingsFilePath = filePath;
                        Settings_Path_Lbl.Text = System.IO.Path.GetFileName(filePath);
                        return false;
                    }

                }
                else
                {

                    Settings_Path_Lbl.Enabled = true;
                    Edit_Settings_Button.Enabled = true;
                    mSettingsFilePath = filePath;
                    Settings_Path_Lbl.Text = System.IO.Path.GetFileName(filePath);
                    return true;

                }

            }
            else
            {

                // An empty path either tries the default once or, on the retry, clears the path
                // and disables Edit.
                if (validateDefaultPath)
                {
                    return ValidateDUTControlSettingsFile(defaultPath, false, false);
                }
                else
                {
                    Settings_Path_Lbl.Enabled = false;
                    Edit_Settings_Button.Enabled = false;
                    mSettingsFilePath = "";
                    Settings_Path_Lbl.Text = "";
                    return false;
                }

            }

        }

        /// <summary>
        /// Opens a .txt file picker starting in the folder of the current path, or else of the
        /// entry's default path, or else at Application.ExecutablePath.
        /// </summary>
        private void Select_Settings_File_Button_Click(object sender, EventArgs e)
        {

            var selectdialog = new OpenFileDialog();
            selectdialog.Reset();

            selectdialog.Filter = "Text Files (*.txt)|*.txt";
            selectdialog.FilterIndex = 1;
            selectdialog.RestoreDirectory = true;

            string filePath;
            string executablePath;
            string fileName;

            filePath = mSettingsFilePath;
            executablePath = Application.ExecutablePath;
            fileName = "No File Specified";

            if (!(filePath == null) && (string.CompareOrdinal(filePath, "") != 0))
            {
                executablePath = System.IO.Path.GetDirectoryName(filePath);
                fileName = System.IO.Path.GetFileName(filePath);
            }
            else
            {
                filePath = mSettingsStore.Settings.DUT_Ctrl_DLL_Data[DUT_Selection.SelectedIndex].DLL_Info.SPath;
                if (!(filePath == null) && (string.CompareOrdinal(filePath, "") != 0))
                {
                    executablePath = System.IO.Path.GetDirectoryName(filePath);
                    fileName = System.IO.Path.GetFileName(filePath);
                }
            }

            try
            {

                selectdialog.InitialDirectory = executablePath;

                // The picked file is accepted without validation; cancelling leaves the path and
                // buttons unchanged.
                if (selectdialog.ShowDialog() == DialogResult.OK)
                {
                    if ((selectdialog.FileName != null))
                    {
                        mSettingsFilePath = selectdialog.FileName;
                        Settings_Path_Lbl.Text = System.IO.Path.GetFileName(mSettingsFilePath);
                        Edit_Settings_Button.Enabled = true;
                        Settings_Path_Lbl.Enabled = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure while setting up or showing the dialog is reported in a message box,
                // with the exception message passed as its title.
                Interaction.MsgBox("Failed to open file dialog.", MsgBoxStyle.OkOnly, ex.Message + ", " + (ex.InnerException != null ? ex.InnerException.ToString() : ""));
            }

        }

        /// <summary>
        /// Does nothing for entries whose DLL_Info.Valid is false; otherwise it revalidates before
        /// opening, because the file may have gone since it was picked.
        /// </summary>
        private void Edit_Settings_Button_Click(object sender, EventArgs e)
        {
            try
            {
                if (mSettingsStore.Settings.DUT_Ctrl_DLL_Data[DUT_Selection.SelectedIndex].DLL_Info.Valid)
                {

                    // Validate the file first
                    if (ValidateDUTControlSettingsFile(mSettingsFilePath, true, true))
                    {
                        // Validation may have switched mSettingsFilePath to the default path, and
                        // that resolved path is the one passed to Process.Start.
                        Process.Start(mSettingsFilePath); //Load the settings file
                    }
                    else
                    {
                        MessageBox.Show("Failed to open selected EUT control settings file.", "Edit EUT Control Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }

            catch (Exception ex)
            {
                // Exceptions from validation or from starting the process are reported here,
                // adding the inner exception's message when there is one.
                Interaction.MsgBox("Failed to open selected EUT control settings file." + (ex.InnerException != null ? ex.InnerException.Message : ""), MsgBoxStyle.OkOnly, "Edit EUT Control Settings");
            }

        }

        /// <summary>
        /// Without a prior Configure call the drop-down keeps only its designer placeholder.
        /// </summary>
        private void DUTCtrlConfig_Load(System.Object sender, EventArgs e)
        {
            if ((mSettingsStore != null))
            {
                ConfigureDutSelection();
            }
        }
    }

}
