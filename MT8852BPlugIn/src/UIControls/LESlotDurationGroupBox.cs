/*
 * Group box with 1 µs and 2 µs check boxes that edit a bool array indexed by LESlotDuration.
 * SetConfig keeps a reference to the caller's array and shows its two flags. ReadConfig writes the
 * check states back into that same array and returns it, so the caller's array is changed in
 * place. SetConfig must be called before ReadConfig, because the array is assigned only there.
 */
using System.Windows.Forms;

namespace MT8852BPlugIn.UIControls
{
    /// <summary>
    /// The UI SlotDuration Settings BT Config LESlotDurationGroupBox Control
    /// </summary>
    public class LESlotDurationGroupBox : GroupBox
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="LESlotDurationGroupBox"/> class.
        /// </summary>
        public LESlotDurationGroupBox()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SlotDuration1usCheckBox = new System.Windows.Forms.CheckBox();
            this.SlotDuration2usCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // SlotDuration1usRadioButton
            // 
            this.SlotDuration1usCheckBox.AutoSize = true;
            this.SlotDuration1usCheckBox.Location = new System.Drawing.Point(10, 20);
            this.SlotDuration1usCheckBox.Name = "SlotDuration1usRadioButton";
            this.SlotDuration1usCheckBox.Size = new System.Drawing.Size(54, 19);
            this.SlotDuration1usCheckBox.TabIndex = 0;
            this.SlotDuration1usCheckBox.TabStop = true;
            this.SlotDuration1usCheckBox.Text = "1us";
            this.SlotDuration1usCheckBox.UseVisualStyleBackColor = true;
            // 
            // SlotDuration2usRadioButton
            // 
            this.SlotDuration2usCheckBox.AutoSize = true;
            this.SlotDuration2usCheckBox.Location = new System.Drawing.Point(10, 50);
            this.SlotDuration2usCheckBox.Name = "SlotDuration2usRadioButton";
            this.SlotDuration2usCheckBox.Size = new System.Drawing.Size(52, 19);
            this.SlotDuration2usCheckBox.TabIndex = 0;
            this.SlotDuration2usCheckBox.TabStop = true;
            this.SlotDuration2usCheckBox.Text = "2us";
            this.SlotDuration2usCheckBox.UseVisualStyleBackColor = true;
            // 
            // LESlotDurationGroupBox
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.SlotDuration1usCheckBox);
            this.Controls.Add(this.SlotDuration2usCheckBox);
            this.Name = "SlotDurationGroupBox";
            this.Size = new System.Drawing.Size(100, 210);
            this.Text = "Slot Duration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Private Methods
        #region Public Methods

        /// <summary>
        /// Sets the configuration.
        /// </summary>
        /// <param name="enabledSlotDuration">The enabled slot duration.</param>
        public void SetConfig(bool[] enabledSlotDuration)
        {
            // Stores the reference, not a copy, so the array must have slots for both
            // LESlotDuration values.
            this.enabledSlotDuration = enabledSlotDuration;

            SlotDuration1usCheckBox.Checked = this.enabledSlotDuration[(int)LESlotDuration.SLOTDURATION_1US];
            SlotDuration2usCheckBox.Checked = this.enabledSlotDuration[(int)LESlotDuration.SLOTDURATION_2US];
        }

        /// <summary>
        /// Reads the configuration.
        /// </summary>
        /// <returns></returns>
        public bool[] ReadConfig()
        {
            // Overwrites only these two slots; any other entries in the array keep their values.
            enabledSlotDuration[(int)LESlotDuration.SLOTDURATION_1US] = SlotDuration1usCheckBox.Checked;
            enabledSlotDuration[(int)LESlotDuration.SLOTDURATION_2US] = SlotDuration2usCheckBox.Checked;
            return enabledSlotDuration;
        }
        #endregion

        #region Private Variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox SlotDuration1usCheckBox;
        private System.Windows.Forms.CheckBox SlotDuration2usCheckBox;
        /// <summary>
        /// Null until SetConfig runs.
        /// </summary>
        bool[] enabledSlotDuration;
        #endregion
    }
}
