/*
 * Lets the user pick the packet type for the 2 Mbps and 3 Mbps data rates held in a
 * DataRatePacketType. SetTest stores that object and loads each combo box from its entry for the
 * matching rate. ReadConfig then copies each combo box's Choice back into the stored object.
 */
using System.ComponentModel;
using System.Windows.Forms;
using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn.UIControls
{
    public class EDRPacketTypesGroupBox : GroupBox
    {
        private DataRatePacketType packetTypes;
        private IContainer components;
        private EDR2mbpsPacketTypeComboBox edr2mbpsPacketTypeComboBox;
        private EDR3mbpsPacketTypeComboBox edr3mbpsPacketTypeComboBox;
        private Label edr2mbpsLabel;
        private Label edr3mbpsLabel;

        public EDRPacketTypesGroupBox()
        {
            InitializeComponent();
        }

        public void SetTest(DataRatePacketType packetTypes)
        {
            this.packetTypes = packetTypes;

            edr2mbpsPacketTypeComboBox.SetChoice(this.packetTypes[DataRates.MBPS2], new PacketType[0]);
            edr3mbpsPacketTypeComboBox.SetChoice(this.packetTypes[DataRates.MBPS3], new PacketType[0]);
        }

        /// <summary>
        /// Call only after SetTest, since it writes into the object that SetTest stored.
        /// </summary>
        public void ReadConfig()
        {
            packetTypes[DataRates.MBPS2] = edr2mbpsPacketTypeComboBox.Choice;
            packetTypes[DataRates.MBPS3] = edr3mbpsPacketTypeComboBox.Choice;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components are freed only on explicit disposal, but the base class is
            // disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the four child controls are added and placed, and resumed once
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.edr2mbpsPacketTypeComboBox = new MT8852BPlugIn.UIControls.EDR2mbpsPacketTypeComboBox();
            this.edr3mbpsPacketTypeComboBox = new MT8852BPlugIn.UIControls.EDR3mbpsPacketTypeComboBox();
            this.edr2mbpsLabel = new System.Windows.Forms.Label();
            this.edr3mbpsLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // EDRPacketTypesGroupBox
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.edr2mbpsPacketTypeComboBox);
            this.Controls.Add(this.edr3mbpsPacketTypeComboBox);
            this.Controls.Add(this.edr2mbpsLabel);
            this.Controls.Add(this.edr3mbpsLabel);
            this.Name = "EDRPacketTypesGroupBox";
            this.Size = new System.Drawing.Size(167, 112);
            this.Text = "Packet Types";
            // 
            // edr2mbpsLabel
            // 
            this.edr2mbpsLabel.AutoSize = true;
            this.edr2mbpsLabel.Location = new System.Drawing.Point(5, 30);
            this.edr2mbpsLabel.Name = "edr2mbps";
            this.edr2mbpsLabel.Size = new System.Drawing.Size(35, 13);
            this.edr2mbpsLabel.TabIndex = 1;
            this.edr2mbpsLabel.Text = "2 Mbps:";
            // 
            // edr3mbpsLabel
            // 
            this.edr3mbpsLabel.AutoSize = true;
            this.edr3mbpsLabel.Location = new System.Drawing.Point(5, 72);
            this.edr3mbpsLabel.Name = "edr3mbps";
            this.edr3mbpsLabel.Size = new System.Drawing.Size(35, 13);
            this.edr3mbpsLabel.TabIndex = 1;
            this.edr3mbpsLabel.Text = "3 Mbps:";
            // 
            // edr2mbpsPacketTypeComboBox
            // 
            this.edr2mbpsPacketTypeComboBox.FormattingEnabled = true;
            this.edr2mbpsPacketTypeComboBox.Location = new System.Drawing.Point(50, 27);
            this.edr2mbpsPacketTypeComboBox.Name = "edr2mbpsPacketTypeComboBox1";
            this.edr2mbpsPacketTypeComboBox.Size = new System.Drawing.Size(90, 21);
            this.edr2mbpsPacketTypeComboBox.TabIndex = 0;
            // 
            // edr3mbpsPacketTypeComboBox
            // 
            this.edr3mbpsPacketTypeComboBox.FormattingEnabled = true;
            this.edr3mbpsPacketTypeComboBox.Location = new System.Drawing.Point(50, 69);
            this.edr3mbpsPacketTypeComboBox.Name = "edr3mbpsPacketTypeComboBox1";
            this.edr3mbpsPacketTypeComboBox.Size = new System.Drawing.Size(90, 21);
            this.edr3mbpsPacketTypeComboBox.TabIndex = 1;
            this.ResumeLayout(false);
        }
    }
}
