/*
 * Binds EnumComboBox to PacketNumberMode, so the base class fills its lookup from that enum's
 * attributes. The constructor only adds an empty designer container, which Dispose later releases.
 */
using MT8852BPlugIn.Standards.LowEnergy.PERIntegrity;

namespace MT8852BPlugIn.UIControls
{
	public class PacketNumberModeTypeComboBox : EnumComboBox<PacketNumberMode>
	{
		private System.ComponentModel.IContainer components;

		#region " Form Overrides "

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		#region " Constructor "

		public PacketNumberModeTypeComboBox()
			: base()
		{
			InitializeComponent();
		}
		#endregion
	}
}
