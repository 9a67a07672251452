/*
 * A group box of six check boxes, one per LE packet type, stacked in one column 30 pixels apart,
 * from y = 20 to y = 170. The two ConfigureControls overloads and ConfigureControlsForLEPS show
 * only the boxes a test needs and move lower boxes up into the slots of hidden ones, so the column
 * keeps no gap. SetConfig keeps a bool array indexed by LEPacketType and checks the boxes from it.
 * ReadConfig writes the box states back into that same array and returns it, so SetConfig must run
 * first.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MT8852BPlugIn.UIControls
{
    public class LEPacketTypesGroupBoxNew : GroupBox
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox le1leCheckBox;
        private System.Windows.Forms.CheckBox le2leCheckBox;
        private System.Windows.Forms.CheckBox leblr2CheckBox;
        private System.Windows.Forms.CheckBox leblr8CheckBox;
        private System.Windows.Forms.CheckBox le1leCTECheckBox;
        private System.Windows.Forms.CheckBox le2leCTECheckBox;

        /// <summary>
        /// Holds the array given to SetConfig by reference, so ReadConfig changes the caller's
        /// array too. It must be long enough for every LEPacketType index used below.
        /// </summary>
        bool[] enabledPacketTypes;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.le1leCheckBox = new System.Windows.Forms.CheckBox();
            this.le2leCheckBox = new System.Windows.Forms.CheckBox();
            this.leblr2CheckBox = new System.Windows.Forms.CheckBox();
            this.leblr8CheckBox = new System.Windows.Forms.CheckBox();
            this.le2leCTECheckBox = new System.Windows.Forms.CheckBox();
            this.le1leCTECheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // le1leCheckBox
            // 
            this.le1leCheckBox.AutoSize = true;
            this.le1leCheckBox.Location = new System.Drawing.Point(10, 20);
            this.le1leCheckBox.Name = "le1leCheckBox";
            this.le1leCheckBox.Size = new System.Drawing.Size(104, 24);
            this.le1leCheckBox.TabIndex = 50;
            this.le1leCheckBox.Text = "BLE";
            this.le1leCheckBox.UseVisualStyleBackColor = true;
            // 
            // le2leCheckBox
            // 
            this.le2leCheckBox.AutoSize = true;
            this.le2leCheckBox.Location = new System.Drawing.Point(10, 50);
            this.le2leCheckBox.Name = "le2leCheckBox";
            this.le2leCheckBox.Size = new System.Drawing.Size(104, 24);
            this.le2leCheckBox.TabIndex = 51;
            this.le2leCheckBox.Text = "2LE";
            this.le2leCheckBox.UseVisualStyleBackColor = true;
            // 
            // leblr2CheckBox
            // 
            this.leblr2CheckBox.AutoSize = true;
            this.leblr2CheckBox.Location = new System.Drawing.Point(10, 80);
            this.leblr2CheckBox.Name = "leblr2CheckBox";
            this.leblr2CheckBox.Size = new System.Drawing.Size(104, 24);
            this.leblr2CheckBox.TabIndex = 52;
            this.leblr2CheckBox.Text = "BLR2";
            this.leblr2CheckBox.UseVisualStyleBackColor = true;
            // 
            // leblr8CheckBox
            // 
            this.leblr8CheckBox.AutoSize = true;
            this.leblr8CheckBox.Location = new System.Drawing.Point(10, 110);
            this.leblr8CheckBox.Name = "leblr8CheckBox";
            this.leblr8CheckBox.Size = new System.Drawing.Size(104, 24);
            this.leblr8CheckBox.TabIndex = 53;
            this.leblr8CheckBox.Text = "BLR8";
            this.leblr8CheckBox.UseVisualStyleBackColor = true;
            // 
            // le1leCTECheckBox
            // 
            this.le1leCTECheckBox.AutoSize = true;
            this.le1leCTECheckBox.Location = new System.Drawing.Point(10, 140);
            this.le1leCTECheckBox.Name = "le1leCTECheckBox";
            this.le1leCTECheckBox.Size = new System.Drawing.Size(104, 24);
            this.le1leCTECheckBox.TabIndex = 54;
            this.le1leCTECheckBox.Text = "BLE-CTE";
            this.le1leCTECheckBox.UseVisualStyleBackColor = true;
            // 
            // le2leCTECheckBox
            // 
            this.le2leCTECheckBox.AutoSize = true;
            this.le2leCTECheckBox.Location = new System.Drawing.Point(10, 170);
            this.le2leCTECheckBox.Name = "le2leCTECheckBox";
            this.le2leCTECheckBox.Size = new System.Drawing.Size(104, 24);
            this.le2leCTECheckBox.TabIndex = 55;
            this.le2leCTECheckBox.Text = "2LE-CTE";
            this.le2leCTECheckBox.UseVisualStyleBackColor = true;
            // 
            // LEPacketTypesGroupBoxNew
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.le1leCheckBox);
            this.Controls.Add(this.le2leCheckBox);
            this.Controls.Add(this.leblr2CheckBox);
            this.Controls.Add(this.leblr8CheckBox);
            this.Controls.Add(this.le1leCTECheckBox);
            this.Controls.Add(this.le2leCTECheckBox);
            this.Name = "LEPacketTypesGroupBoxNew";
            this.Size = new System.Drawing.Size(100, 210);
            this.Text = "Packet Types";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public LEPacketTypesGroupBoxNew()
        {
            this.InitializeComponent();
        }

        public void ConfigureControls(bool le1leCheckBoxVisible, bool le2leCheckBoxVisible, bool leblr2CheckBoxVisible, bool leblr8CheckBoxVisible)
        {
            // This overload always hides both CTE boxes.
            bool le1leCTECheckBoxVisible = false;
            bool le2leCTECheckBoxVisible = false;

            this.le1leCheckBox.Visible = le1leCheckBoxVisible;
            this.le2leCheckBox.Visible = le2leCheckBoxVisible;
            this.leblr2CheckBox.Visible = leblr2CheckBoxVisible;
            this.leblr8CheckBox.Visible = leblr8CheckBoxVisible;
            this.le1leCTECheckBox.Visible = le1leCTECheckBoxVisible;
            this.le2leCTECheckBox.Visible = le2leCTECheckBoxVisible;

            // With BLR2 hidden, BLR8 moves from y = 110 up to BLR2's slot at y = 80.
            if (!leblr2CheckBoxVisible)
            {
                // Positions are read from the current bounds, so a second call starts from
                // wherever the previous call left the boxes.
                this.leblr8CheckBox.SetBounds(leblr2CheckBox.Left, leblr2CheckBox.Top, leblr2CheckBox.Width, leblr2CheckBox.Height);
                this.leblr8CheckBox.BringToFront();
            }
        }

        public void ConfigureControls(bool le1leCheckBoxVisible, bool le2leCheckBoxVisible, bool leblr2CheckBoxVisible, bool leblr8CheckBoxVisible, bool le1leCTECheckBoxVisible, bool le2leCTECheckBoxVisible)
        {
            this.le1leCheckBox.Visible = le1leCheckBoxVisible;
            this.le2leCheckBox.Visible = le2leCheckBoxVisible;
            this.leblr2CheckBox.Visible = leblr2CheckBoxVisible;
            this.leblr8CheckBox.Visible = leblr8CheckBoxVisible;
            this.le1leCTECheckBox.Visible = le1leCTECheckBoxVisible;
            this.le2leCTECheckBox.Visible = le2leCTECheckBoxVisible;

            // Shifts three boxes up one slot each: 2LE-CTE to 140, 1LE-CTE to 110 and BLR8 to 80.
            // Each box's old position is copied before that box itself moves, so reversing the
            // steps would put two boxes in one slot.
            if (!leblr2CheckBoxVisible && le1leCTECheckBoxVisible && le2leCTECheckBoxVisible)
            {
                this.le2leCTECheckBox.SetBounds(this.le1leCTECheckBox.Left, this.le1leCTECheckBox.Top, this.le1leCTECheckBox.Width, this.le1leCTECheckBox.Height);
                this.le2leCTECheckBox.BringToFront();
                this.le1leCTECheckBox.SetBounds(leblr8CheckBox.Left, leblr8CheckBox.Top, leblr8CheckBox.Width, leblr8CheckBox.Height);
                this.le1leCTECheckBox.BringToFront();
                this.leblr8CheckBox.SetBounds(leblr2CheckBox.Left, leblr2CheckBox.Top, leblr2CheckBox.Width, leblr2CheckBox.Height);
                this.leblr8CheckBox.BringToFront();
                // Returning skips the BLR8 move below, which this branch has already made.
                return;
            }

            if (!leblr2CheckBoxVisible)
            {
                this.leblr8CheckBox.SetBounds(leblr2CheckBox.Left, leblr2CheckBox.Top, leblr2CheckBox.Width, leblr2CheckBox.Height);
                this.leblr8CheckBox.BringToFront();
            }
        }

        /// <summary>
        /// Hides the four non-CTE boxes and moves the two CTE boxes into the top two slots, at y =
        /// 20 and y = 50.
        /// </summary>
        public void ConfigureControlsForLEPS(bool le1leCTECheckBoxVisible, bool le2leCTECheckBoxVisible)
        {
            this.le1leCheckBox.Visible = false;
            this.le2leCheckBox.Visible = false;
            this.leblr2CheckBox.Visible = false;
            this.leblr8CheckBox.Visible = false;
            this.le1leCTECheckBox.Visible = le1leCTECheckBoxVisible;
            this.le2leCTECheckBox.Visible = le2leCTECheckBoxVisible;

            this.le1leCTECheckBox.SetBounds(le1leCheckBox.Left, le1leCheckBox.Top, le1leCheckBox.Width, le1leCheckBox.Height);
            // BringToFront places the moved box ahead, in z-order, of the hidden box that shares
            // its slot.
            this.le1leCTECheckBox.BringToFront();
            this.le2leCTECheckBox.SetBounds(le2leCheckBox.Left, le2leCheckBox.Top, le2leCheckBox.Width, le2leCheckBox.Height);
            this.le2leCTECheckBox.BringToFront();
        }

        public void SetConfig(bool[] enabledPacketTypes)
        {
            this.enabledPacketTypes = enabledPacketTypes;
            // Each box reads the element at its LEPacketType index; an array shorter than the
            // highest index used throws IndexOutOfRangeException.
            this.le1leCheckBox.Checked = this.enabledPacketTypes[(int)LEPacketType.LE1Mbps];
            this.le2leCheckBox.Checked = this.enabledPacketTypes[(int)LEPacketType.LE2Mbps];
            this.leblr2CheckBox.Checked = this.enabledPacketTypes[(int)LEPacketType.BLR2];
            this.leblr8CheckBox.Checked = this.enabledPacketTypes[(int)LEPacketType.BLR8];
            this.le1leCTECheckBox.Checked = this.enabledPacketTypes[(int)LEPacketType.LE1MbpsCTE];
            this.le2leCTECheckBox.Checked = this.enabledPacketTypes[(int)LEPacketType.LE2MbpsCTE];
        }

        public bool[] ReadConfig()
        {
            // Every element is overwritten from the boxes, including those of hidden boxes, which
            // keep whatever state SetConfig gave them.
            this.enabledPacketTypes[(int)LEPacketType.LE1Mbps] = this.le1leCheckBox.Checked;
            this.enabledPacketTypes[(int)LEPacketType.LE2Mbps] = this.le2leCheckBox.Checked;
            this.enabledPacketTypes[(int)LEPacketType.BLR2] = this.leblr2CheckBox.Checked;
            this.enabledPacketTypes[(int)LEPacketType.BLR8] = this.leblr8CheckBox.Checked;
            this.enabledPacketTypes[(int)LEPacketType.LE1MbpsCTE] = this.le1leCTECheckBox.Checked;
            this.enabledPacketTypes[(int)LEPacketType.LE2MbpsCTE] = this.le2leCTECheckBox.Checked;

            return (this.enabledPacketTypes);
        }
    }
}
