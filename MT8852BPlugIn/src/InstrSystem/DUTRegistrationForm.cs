/*
 * A fixed dialog that lists the control DLLs held in the shared SettingsStore and lets the user
 * register or remove them. On Load, ConfigureDialog binds the grid to a three-column DataTable,
 * and UpdateDLLInfoList fills it with one row per entry whose DLL_Info.Valid is set. Add opens the
 * DLL through a DUTController just long enough to read its data. It then either replaces the entry
 * with the same part number or appends a new one. Remove maps the selected grid row back to a
 * settings index by counting only valid entries, so the grid and the settings array must be walked
 * in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using MT8852BPlugIn.DutCtrl.Support;
using DUT_Ctrl = MT8852BPlugIn.DutCtrl.Support.DUT_Ctrl;

namespace MT8852BPlugIn.InstrSystem
{
    public class DUTRegistrationForm  : System.Windows.Forms.Form
    {

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button withEventsField_RemoveButton;
        /// <summary>
        /// Each control property below swaps its event handler in the setter. The old control is
        /// detached before the new one is attached, so reassigning a control never leaves the
        /// handler on both.
        /// </summary>
        internal System.Windows.Forms.Button RemoveButton {
            get { return withEventsField_RemoveButton; }
            set {
                if (withEventsField_RemoveButton != null) {
                    withEventsField_RemoveButton.Click -= RemoveButton_Click;
                }
                withEventsField_RemoveButton = value;
                if (withEventsField_RemoveButton != null) {
                    withEventsField_RemoveButton.Click += RemoveButton_Click;
                }
            }
        }
        private System.Windows.Forms.Button withEventsField_CloseButton;
        internal System.Windows.Forms.Button CloseButton {
            get { return withEventsField_CloseButton; }
            set {
                if (withEventsField_CloseButton != null) {
                    withEventsField_CloseButton.Click -= CloseButton_Click;
                }
                withEventsField_CloseButton = value;
                if (withEventsField_CloseButton != null) {
                    withEventsField_CloseButton.Click += CloseButton_Click;
                }
            }
        }
        internal System.Windows.Forms.DataGridTableStyle DataGridTableStyle1;
        internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn1;
        internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn2;
        internal System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn3;
        private System.Windows.Forms.DataGrid withEventsField_RegisteredDUTsDataGrid;
        /// <summary>
        /// Row selection happens on release of the mouse (MouseUp).
        /// </summary>
        internal System.Windows.Forms.DataGrid RegisteredDUTsDataGrid {
            get { return withEventsField_RegisteredDUTsDataGrid; }
            set {
                if (withEventsField_RegisteredDUTsDataGrid != null) {
                    withEventsField_RegisteredDUTsDataGrid.MouseUp -= RegisteredDUTsDataGrid_MouseUp;
                }
                withEventsField_RegisteredDUTsDataGrid = value;
                if (withEventsField_RegisteredDUTsDataGrid != null) {
                    withEventsField_RegisteredDUTsDataGrid.MouseUp += RegisteredDUTsDataGrid_MouseUp;
                }
            }
        }
        private System.Windows.Forms.Button withEventsField_AddButton;
        internal System.Windows.Forms.Button AddButton {
            get { return withEventsField_AddButton; }
            set {
                if (withEventsField_AddButton != null) {
                    withEventsField_AddButton.Click -= AddButton_Click;
                }
                withEventsField_AddButton = value;
                if (withEventsField_AddButton != null) {
                    withEventsField_AddButton.Click += AddButton_Click;
                }
            }
        }
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog;
        /// <summary>
        /// Shared settings whose DUT_Ctrl_DLL_Data array this form reads and changes directly. It
        /// is set in the constructor and never replaced.
        /// </summary>
        private SettingsStore mSettingsStore;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.RegisteredDUTsDataGrid = new System.Windows.Forms.DataGrid();
            this.DataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.DataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.DataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.DataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.AddButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)this.RegisteredDUTsDataGrid).BeginInit();
            this.SuspendLayout();
            //
            //RegisteredDUTsDataGrid
            //
            this.RegisteredDUTsDataGrid.AllowDrop = true;
            this.RegisteredDUTsDataGrid.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.RegisteredDUTsDataGrid.CaptionVisible = false;
            this.RegisteredDUTsDataGrid.DataMember = "";
            this.RegisteredDUTsDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.RegisteredDUTsDataGrid.Location = new System.Drawing.Point(24, 24);
            this.RegisteredDUTsDataGrid.Name = "RegisteredDUTsDataGrid";
            this.RegisteredDUTsDataGrid.RowHeadersVisible = false;
            this.RegisteredDUTsDataGrid.Size = new System.Drawing.Size(328, 224);
            this.RegisteredDUTsDataGrid.TabIndex = 0;
            this.RegisteredDUTsDataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {this.DataGridTableStyle1});
            //
            //DataGridTableStyle1
            //
            this.DataGridTableStyle1.DataGrid = this.RegisteredDUTsDataGrid;
            this.DataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {this.DataGridTextBoxColumn1, this.DataGridTextBoxColumn2, this.DataGridTextBoxColumn3});
            this.DataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            //
            //DataGridTextBoxColumn1
            //
            this.DataGridTextBoxColumn1.Format = "";
            this.DataGridTextBoxColumn1.FormatInfo = null;
            this.DataGridTextBoxColumn1.HeaderText = "EUT";
            this.DataGridTextBoxColumn1.Width = 75;
            //
            //DataGridTextBoxColumn2
            //
            this.DataGridTextBoxColumn2.Format = "";
            this.DataGridTextBoxColumn2.FormatInfo = null;
            this.DataGridTextBoxColumn2.HeaderText = "Part Number";
            this.DataGridTextBoxColumn2.Width = 75;
            //
            //DataGridTextBoxColumn3
            //
            this.DataGridTextBoxColumn3.Format = "";
            this.DataGridTextBoxColumn3.FormatInfo = null;
            this.DataGridTextBoxColumn3.HeaderText = "Version Number";
            this.DataGridTextBoxColumn3.Width = 75;
            //
            //AddButton
            //
            this.AddButton.Location = new System.Drawing.Point(368, 24);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(80, 24);
            this.AddButton.TabIndex = 1;
            this.AddButton.Text = "Add...";
            //
            //RemoveButton
            //
            this.RemoveButton.Location = new System.Drawing.Point(368, 64);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(80, 24);
            this.RemoveButton.TabIndex = 2;
            this.RemoveButton.Text = "Remove...";
            //
            //CloseButton
            //
            this.CloseButton.Location = new System.Drawing.Point(368, 224);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(80, 24);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Close";
            //
            //DUTRegistrationForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(466, 271);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.RegisteredDUTsDataGrid);
            this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DUTRegistrationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registered EUTs";
            ((System.ComponentModel.ISupportInitialize)this.RegisteredDUTsDataGrid).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Load is hooked before the controls are built and the store is assigned after them. This
        /// works because Load fires only when the form is shown, and by then mSettingsStore is set
        /// for ConfigureDialog.
        /// </summary>
        public DUTRegistrationForm(SettingsStore settingsStore)
        {

            // This call is required by the Windows Form Designer.
            Load += DUTRegistrationForm_Load;
            InitializeComponent();
            mSettingsStore = settingsStore;
        }

        #region " Button Handling "

        /// <summary>
        /// FilterIndex is 1-based, so 1 picks the DLL filter. RestoreDirectory puts the process's
        /// current directory back after the dialog closes.
        /// </summary>
        private void AddButton_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog.Filter = "DLL Files (*.dll)|*.dll";
            OpenFileDialog.FilterIndex = 1;
            OpenFileDialog.RestoreDirectory = true;
            if (OpenFileDialog.ShowDialog() == DialogResult.OK) {
                AddNewDLL(OpenFileDialog.FileName);
            }
        }

        /// <summary>
        /// The controller is needed only to read DUTControlDLLData. The finally block disposes it
        /// on success and on failure. A load error shows a message and leaves the settings
        /// untouched.
        /// </summary>
        private void AddNewDLL(string filePath)
        {
            Calibration.DUTController dutController = null;
            DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct DLLData = null;
            try {
                dutController = new Calibration.DUTController(Calibration.DUTController.DUTType.DUT, filePath);
                DLLData = dutController.DUTControlDLLData;
            } catch (Exception ex) {
                MessageBox.Show(string.Format("{0}", ex.Message) + "  Verify that the control package has been correctly installed and" + Environment.NewLine + "the DLL is the correct DLL for the control package being registered.", "EUT Control Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            } finally {
                if (dutController != null) {
                    dutController.Dispose();
                    dutController = null;
                }
            }


            // Idx is written only when a duplicate is found. If the user declines the replacement
            // nothing changes, but the list is still rebuilt.
            int Idx = 0;
            if (CheckForDuplicateDLL(DLLData.DLL_Info.PNum, ref Idx)) {
                if (MessageBox.Show("A reference to a DLL with this Part Number already exists.  Do you wish to replace it?", "Add", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    // Replacement writes straight into the existing slot, so the entry keeps its
                    // position in the array.
                    mSettingsStore.Settings.DUT_Ctrl_DLL_Data[Idx] = DLLData;
                }
            } else {
                mSettingsStore.AddDUTControlDLL(DLLData);
            }
            UpdateDLLInfoList();
        }

        /// <summary>
        /// Returns the index of the first valid entry with the same part number. Entries not marked
        /// Valid are ignored, and a null array means there is no duplicate.
        /// </summary>
        private bool CheckForDuplicateDLL(string PNum, ref int dupIdx)
        {
            if (mSettingsStore.Settings.DUT_Ctrl_DLL_Data != null) {
                int idx = 0;
                for (idx = 0; idx <= mSettingsStore.Settings.DUT_Ctrl_DLL_Data.Length - 1; idx++) {
                    if (mSettingsStore.Settings.DUT_Ctrl_DLL_Data[idx].DLL_Info.Valid && mSettingsStore.Settings.DUT_Ctrl_DLL_Data[idx].DLL_Info.PNum == PNum) {
                        dupIdx = idx;
                        return true;
                    }
                }
            }
            return false;
        }

        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds the grid's data source and column style in code. The style applies only because
        /// its MappingName equals the DataTable name "Limit Data".
        /// </summary>
        void ConfigureDialog()
        {
            DataTable regDUTTable = new DataTable("Limit Data");
            regDUTTable.Columns.Add("EUT");
            regDUTTable.Columns.Add("PNum");
            regDUTTable.Columns.Add("VNum");

            // Width minus 5 is split in three with integer division. At the designer width of 328,
            // 323 / 3 gives 107 pixels per column.
            int dataGridWidth = RegisteredDUTsDataGrid.Width - 5;


            // Rows come only from UpdateDLLInfoList, so the view blocks the grid's blank new-row
            // entry.
            regDUTTable.DefaultView.AllowNew = false;

            RegisteredDUTsDataGrid.DataSource = regDUTTable.DefaultView;

            DataGridTableStyle dutTbStyle = new DataGridTableStyle();
            dutTbStyle.MappingName = "Limit Data";
            dutTbStyle.RowHeadersVisible = false;
            dutTbStyle.AllowSorting = false;
            dutTbStyle.BackColor = Color.White;


            DataGridTextBoxColumn csColumn3 = new DataGridTextBoxColumn();
            csColumn3.MappingName = "EUT";
            csColumn3.HeaderText = "EUT Description";
            csColumn3.Width = dataGridWidth / 3;
            csColumn3.Alignment = HorizontalAlignment.Center;
            csColumn3.ReadOnly = true;
            // Making the column read-only and disabling its edit box keeps cells from being edited
            // in place.
            csColumn3.TextBox.Enabled = false;
            csColumn3.TextBox.BackColor = Color.White;
            dutTbStyle.GridColumnStyles.Add(csColumn3);

            DataGridTextBoxColumn csColumn4 = new DataGridTextBoxColumn();
            csColumn4.MappingName = "PNum";
            csColumn4.HeaderText = "DLL Part Number";
            csColumn4.Width = dataGridWidth / 3;
            csColumn4.Alignment = HorizontalAlignment.Center;
            csColumn4.ReadOnly = true;
            csColumn4.TextBox.Enabled = false;
            csColumn4.TextBox.BackColor = Color.White;
            dutTbStyle.GridColumnStyles.Add(csColumn4);

            DataGridTextBoxColumn csColumn5 = new DataGridTextBoxColumn();
            csColumn5.MappingName = "VNum";
            csColumn5.HeaderText = "DLL Version";
            csColumn5.Width = dataGridWidth / 3;
            csColumn5.Alignment = HorizontalAlignment.Center;
            csColumn5.ReadOnly = true;
            csColumn5.TextBox.Enabled = false;
            csColumn5.TextBox.BackColor = Color.White;
            dutTbStyle.GridColumnStyles.Add(csColumn5);

            RegisteredDUTsDataGrid.TableStyles.Add(dutTbStyle);
            UpdateDLLInfoList();
        }
        #endregion
        #region " Dialog Handling "

        private void DUTRegistrationForm_Load(System.Object sender, System.EventArgs e)
        {
            ConfigureDialog();
        }

        /// <summary>
        /// Selects the full row under the pointer when the button is released over a cell.
        /// RemoveButton_Click reads CurrentRowIndex, so it then acts on the row the user clicked.
        /// Releases over headers or empty space change nothing.
        /// </summary>
        private void RegisteredDUTsDataGrid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point DataGridPoint = new Point();
            DataGrid.HitTestInfo hit = null;
            DataGridPoint.X = e.X;
            DataGridPoint.Y = e.Y;

            hit = RegisteredDUTsDataGrid.HitTest(DataGridPoint);

            if (hit.Type == DataGrid.HitTestType.Cell) {
                RegisteredDUTsDataGrid.CurrentCell = new DataGridCell(hit.Row, hit.Column);
                RegisteredDUTsDataGrid.Select(hit.Row);
            }
        }
        #endregion " Dialog Handling "

        #region "Settings"

        /// <summary>
        /// Grid rows hold only valid entries, in array order, so rowidx counts valid entries until
        /// it equals the current row. For entries [A valid, B invalid, C valid], the grid shows A
        /// and C; selecting row 1 skips B and removes index 2. If no valid entry matches the
        /// current row, nothing happens.
        /// </summary>
        private void RemoveButton_Click(object sender, System.EventArgs e)
        {
            if (mSettingsStore.Settings.DUT_Ctrl_DLL_Data != null) {
                int idx = 0;
                int rowidx = 0;
                for (idx = 0; idx <= mSettingsStore.Settings.DUT_Ctrl_DLL_Data.Length - 1; idx++) {
                    if (mSettingsStore.Settings.DUT_Ctrl_DLL_Data[idx].DLL_Info.Valid) {
                        if (RegisteredDUTsDataGrid.CurrentRowIndex == rowidx) {
                            // A false return from the store is reported. The list is rebuilt
                            // either way, so it shows what the store actually holds.
                            if (!mSettingsStore.RemoveDUTControlDLL(idx)) {
                                MessageBox.Show("Failed to remove DLL Reference", "Remove");
                            }
                            UpdateDLLInfoList();
                            return;
                        }
                        rowidx++;
                    }
                }
            }
        }

        /// <summary>
        /// Requires the grid's DataSource to be the DataView set by ConfigureDialog. The table is
        /// cleared and refilled from scratch, so every call rebuilds each row from the settings.
        /// </summary>
        void UpdateDLLInfoList()
        {
            DataRow rowData = null;
            DataView DataGridRegisteredDUTsView = (DataView)(RegisteredDUTsDataGrid.DataSource);

            //'Empty Table
            DataGridRegisteredDUTsView.Table.Rows.Clear();

            if (mSettingsStore.Settings.DUT_Ctrl_DLL_Data != null) {
                int idx = 0;
                for (idx = 0; idx <= mSettingsStore.Settings.DUT_Ctrl_DLL_Data.Length - 1; idx++) {
                    if (mSettingsStore.Settings.DUT_Ctrl_DLL_Data[idx].DLL_Info.Valid) {
                        rowData = DataGridRegisteredDUTsView.Table.NewRow();
                        rowData["EUT"] = mSettingsStore.Settings.DUT_Ctrl_DLL_Data[idx].DLL_Info.Desc;
                        rowData["PNum"] = mSettingsStore.Settings.DUT_Ctrl_DLL_Data[idx].DLL_Info.PNum;
                        rowData["VNum"] = mSettingsStore.Settings.DUT_Ctrl_DLL_Data[idx].DLL_Info.VNum;
                        DataGridRegisteredDUTsView.Table.Rows.Add(rowData);
                    }
                }
            }
            // A grid bound before its table got rows neither shows them nor takes focus: bind again.
            RegisteredDUTsDataGrid.DataSource = null;
            RegisteredDUTsDataGrid.DataSource = DataGridRegisteredDUTsView;
        }
        #endregion

    }
}
