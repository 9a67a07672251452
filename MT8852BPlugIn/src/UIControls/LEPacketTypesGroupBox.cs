/*
 * Shows six radio buttons for LE packet types and maps them to a bool array indexed by
 * LEPacketType. The ConfigureControls overloads and ConfigureControlsForLEPS choose which buttons
 * show and move later buttons into freed slots. SetConfig must run before ReadConfig, because it
 * supplies the array that ReadConfig fills in place and returns.
 */
using System.Windows.Forms;

namespace MT8852BPlugIn.UIControls
{
    public class LEPacketTypesGroupBox : GroupBox
    {
        public LEPacketTypesGroupBox()
        {
            InitializeComponent();

        }
        /// <summary>
        /// This overload always hides the two CTE buttons, whatever the caller passes.
        /// </summary>
        public void ConfigureControls(bool le1leCheckBoxVisible, bool le2leCheckBoxVisible, bool leblr2CheckBoxVisible, bool leblr8CheckBoxVisible)
        {
            bool le1leCTECheckBoxVisible = false;
            bool le2leCTECheckBoxVisible = false;
            le1leRadioButton.Visible = le1leCheckBoxVisible;
            le2leRadioButton.Visible = le2leCheckBoxVisible;
            leblr2RadioButton.Visible = leblr2CheckBoxVisible;
            leblr8RadioButton.Visible = leblr8CheckBoxVisible;
            le1leCTERadioButton.Visible = le1leCTECheckBoxVisible;
            le2leCTERadioButton.Visible = le2leCTECheckBoxVisible;
            // When BLR2 is hidden, BLR8 takes over its bounds so the visible list shows no gap.
            if (!leblr2CheckBoxVisible)
            {
                leblr8RadioButton.SetBounds(leblr2RadioButton.Left, leblr2RadioButton.Top, leblr2RadioButton.Width, leblr2RadioButton.Height);
                leblr8RadioButton.BringToFront();
            }
        }

        public void ConfigureControls(bool le1leCheckBoxVisible, bool le2leCheckBoxVisible, bool leblr2CheckBoxVisible, bool leblr8CheckBoxVisible, bool le1leCTECheckBoxVisible, bool le2leCTECheckBoxVisible)
        {          
            le1leRadioButton.Visible = le1leCheckBoxVisible;
            le2leRadioButton.Visible = le2leCheckBoxVisible;
            leblr2RadioButton.Visible = leblr2CheckBoxVisible;
            leblr8RadioButton.Visible = leblr8CheckBoxVisible;
            le1leCTERadioButton.Visible = le1leCTECheckBoxVisible;
            le2leCTERadioButton.Visible = le2leCTECheckBoxVisible;
            if (!leblr2CheckBoxVisible)
            {
                leblr8RadioButton.SetBounds(leblr2RadioButton.Left, leblr2RadioButton.Top, leblr2RadioButton.Width, leblr2RadioButton.Height);
                leblr8RadioButton.BringToFront();
            }
        }
        /// <summary>
        /// The four plain buttons are hidden and the CTE buttons take the first two slots, at y 20
        /// and 50 as placed by InitializeComponent, instead of 140 and 170.
        /// </summary>
        public void ConfigureControlsForLEPS(bool le1leCTECheckBoxVisible, bool le2leCTECheckBoxVisible)
        {
            le1leRadioButton.Visible = false;
            le2leRadioButton.Visible = false;
            leblr2RadioButton.Visible = false;
            leblr8RadioButton.Visible = false;
            le1leCTERadioButton.Visible = le1leCTECheckBoxVisible;
            le2leCTERadioButton.Visible = le2leCTECheckBoxVisible;

            le1leCTERadioButton.SetBounds(le1leRadioButton.Left, le1leRadioButton.Top, le1leRadioButton.Width, le1leRadioButton.Height);
            le1leCTERadioButton.BringToFront();

            le2leCTERadioButton.SetBounds(le2leRadioButton.Left, le2leRadioButton.Top, le2leRadioButton.Width, le2leRadioButton.Height);
            le2leCTERadioButton.BringToFront();
        }


        /// <summary>
        /// The array is kept by reference and must reach index LE2MbpsCTE. All six buttons share
        /// this container, so in WinForms checking one clears the others; if several entries are
        /// true, the last one assigned here stays checked.
        /// </summary>
        public void SetConfig(bool[] enabledPacketTypes)
        {
            this.enabledPacketTypes = enabledPacketTypes;
            le1leRadioButton.Checked = this.enabledPacketTypes[(int)LEPacketType.LE1Mbps];
            le2leRadioButton.Checked = this.enabledPacketTypes[(int)LEPacketType.LE2Mbps];
            leblr2RadioButton.Checked = this.enabledPacketTypes[(int)LEPacketType.BLR2];
            leblr8RadioButton.Checked = this.enabledPacketTypes[(int)LEPacketType.BLR8];
            le1leCTERadioButton.Checked = this.enabledPacketTypes[(int)LEPacketType.LE1MbpsCTE];
            le2leCTERadioButton.Checked = this.enabledPacketTypes[(int)LEPacketType.LE2MbpsCTE];
        }

        /// <summary>
        /// Writes into the array passed to SetConfig and returns that same array, so the caller's
        /// array changes too; before any SetConfig call the field is null and this throws.
        /// </summary>
        public bool[] ReadConfig()
        {
            enabledPacketTypes[(int)LEPacketType.LE1Mbps] = le1leRadioButton.Checked;
            enabledPacketTypes[(int)LEPacketType.LE2Mbps] = le2leRadioButton.Checked;
            enabledPacketTypes[(int)LEPacketType.BLR2] = leblr2RadioButton.Checked;
            enabledPacketTypes[(int)LEPacketType.BLR8] = leblr8RadioButton.Checked;
            enabledPacketTypes[(int)LEPacketType.LE1MbpsCTE] = le1leCTERadioButton.Checked;
            enabledPacketTypes[(int)LEPacketType.LE2MbpsCTE] = le2leCTERadioButton.Checked;
            return enabledPacketTypes;
        }

        #region Private

        private bool[] enabledPacketTypes;

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.RadioButton le1leRadioButton;
        private System.Windows.Forms.RadioButton le2leRadioButton;
        private System.Windows.Forms.RadioButton leblr2RadioButton;
        private System.Windows.Forms.RadioButton leblr8RadioButton;
        private System.Windows.Forms.RadioButton le1leCTERadioButton;
        private System.Windows.Forms.RadioButton le2leCTERadioButton;

        /// <summary>
        /// Buttons are stacked 30 pixels apart from y 20 to 170, in the same order as the packet
        /// type slots used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.le1leRadioButton = new System.Windows.Forms.RadioButton();
            this.le2leRadioButton = new System.Windows.Forms.RadioButton();
            this.leblr2RadioButton = new System.Windows.Forms.RadioButton();
            this.leblr8RadioButton = new System.Windows.Forms.RadioButton();
            this.le1leCTERadioButton = new System.Windows.Forms.RadioButton();
            this.le2leCTERadioButton = new System.Windows.Forms.RadioButton();
            this.le1leRadioButton.AutoSize = true;
            this.le1leRadioButton.Location = new System.Drawing.Point(10, 20);
            this.le1leRadioButton.Name = "le1leRadioButton";
            this.le1leRadioButton.Size = new System.Drawing.Size(104, 24);
            this.le1leRadioButton.TabIndex = 0;
            this.le1leRadioButton.TabStop = true;
            this.le1leRadioButton.Text = "BLE";
            this.le1leRadioButton.UseVisualStyleBackColor = true;
            this.le2leRadioButton.AutoSize = true;
            this.le2leRadioButton.Location = new System.Drawing.Point(10, 50);
            this.le2leRadioButton.Name = "le2leRadioButton";
            this.le2leRadioButton.Size = new System.Drawing.Size(104, 24);
            this.le2leRadioButton.TabIndex = 0;
            this.le2leRadioButton.TabStop = true;
            this.le2leRadioButton.Text = "2LE";
            this.le2leRadioButton.UseVisualStyleBackColor = true;
            this.leblr2RadioButton.AutoSize = true;
            this.leblr2RadioButton.Location = new System.Drawing.Point(10, 80);
            this.leblr2RadioButton.Name = "leblr2RadioButton";
            this.leblr2RadioButton.Size = new System.Drawing.Size(104, 24);
            this.leblr2RadioButton.TabIndex = 0;
            this.leblr2RadioButton.TabStop = true;
            this.leblr2RadioButton.Text = "BLR2";
            this.leblr2RadioButton.UseVisualStyleBackColor = true;
            this.leblr8RadioButton.AutoSize = true;
            this.leblr8RadioButton.Location = new System.Drawing.Point(10, 110);
            this.leblr8RadioButton.Name = "leblr8RadioButton";
            this.leblr8RadioButton.Size = new System.Drawing.Size(104, 24);
            this.leblr8RadioButton.TabIndex = 0;
            this.leblr8RadioButton.TabStop = true;
            this.leblr8RadioButton.Text = "BLR8";
            this.leblr8RadioButton.UseVisualStyleBackColor = true;
            this.le1leCTERadioButton.AutoSize = true;
            this.le1leCTERadioButton.Location = new System.Drawing.Point(10, 140);
            this.le1leCTERadioButton.Name = "le1leCTERadioButton";
            this.le1leCTERadioButton.Size = new System.Drawing.Size(104, 24);
            this.le1leCTERadioButton.TabIndex = 0;
            this.le1leCTERadioButton.TabStop = true;
            this.le1leCTERadioButton.Text = "BLE-CTE";
            this.le1leCTERadioButton.UseVisualStyleBackColor = true;
            this.le2leCTERadioButton.AutoSize = true;
            this.le2leCTERadioButton.Location = new System.Drawing.Point(10, 170);
            this.le2leCTERadioButton.Name = "le2leCTERadioButton";
            this.le2leCTERadioButton.Size = new System.Drawing.Size(104, 24);
            this.le2leCTERadioButton.TabIndex = 0;
            this.le2leCTERadioButton.TabStop = true;
            this.le2leCTERadioButton.Text = "2LE-CTE";
            this.le2leCTERadioButton.UseVisualStyleBackColor = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.le1leRadioButton);
            this.Controls.Add(this.le2leRadioButton);
            this.Controls.Add(this.leblr2RadioButton);
            this.Controls.Add(this.leblr8RadioButton);
            this.Controls.Add(this.le1leCTERadioButton);
            this.Controls.Add(this.le2leCTERadioButton);
            this.Name = "EDRPacketTypesGroupBox";
            this.Size = new System.Drawing.Size(100, 210);
            this.Text = "Packet Types";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion

    }
}
