/*
 * Dialog that edits an MPTest's configuration, limits and channel frequencies. SetTest must be
 * called before the dialog is shown, because every handler works on the bound test. OK parses the
 * configuration, then the limits, then the frequency tab, and closes the dialog only when all
 * three succeed. Default resets the test and repaints the controls.
 */
using System;
using System.Windows.Forms;
using MT8852BPlugIn.TypesAndExtensions;

namespace MT8852BPlugIn.Standards.BasicRate.Sensitivity.MaxPower
{
  public partial class ConfigForm : FreqForm, ITestConfigForm<MPTest>
  {
    private MPTest test;

    public ConfigForm()
    {
      InitializeComponent();
    }

    public void SetTest( MPTest test )
    {
      this.test = test;
      this.test.UnlockRemoved();

      // Must come before WriteConfig, because Initialize creates freqTabPage, which WriteConfig
      // uses.
      this.Initialize( this.test, this.tabControl, this.config, this.limits );

      this.Text = this.test.AbrivatedTestName.FullSpecificationName();

      this.WriteConfig();

      this.SetLockStatus( this.test );
    }

    /// <summary>
    /// Init the dialog with the current settings.
    /// </summary>
    private void WriteConfig()
    {
      this.freqTabPage.WriteConfig();
      // Also used by the Default button, so the frequency tab is refreshed as well and its test
      // type follows the config.
      this.freqTabPage.SetTestType( this.test.Config.TestType );
      this.packetCountMethodTypeComboBox.SetChoice( this.test.Config.PacketCountMethod );
      this.numberOfPacketsTextBox.SetNumber( this.toolTip, this.test.Config.NumberOfPackets );
      this.txPowerTextBox.SetNumber( this.toolTip, this.test.Config.TransmitPower );

      this.BERTextBox.SetNumber( this.toolTip, this.test.Limits.BitErrorRate );
      this.FERTextBox.SetNumber( this.toolTip, this.test.Limits.FrameErrorRate );
    }

    /// <summary>
    /// Read the controls and update the config data.
    /// </summary>
    private bool ReadConfig()
    {
      bool validData = true;
      try
      {
        // Only out-of-range, format and overflow exceptions are turned into a false result; any
        // other exception propagates to the caller.
        this.test.Config.PacketCountMethod = this.packetCountMethodTypeComboBox.Choice;
        this.test.Config.NumberOfPackets.Parse( this.numberOfPacketsTextBox.Text );
        this.test.Config.TransmitPower.Parse( this.txPowerTextBox.Text );
      }
      catch (ArgumentOutOfRangeException)
      {
        validData = false;
      }
      catch (FormatException)
      {
        validData = false;
      }
      catch (OverflowException)
      {
        validData = false;
      }
      return validData;
    }

    /// <summary>
    /// Read the controls and update the config data.
    /// </summary>
    private bool ReadLimits()
    {
      bool validData = true;
      try
      {
        // Both limits are parsed from the text boxes; the same three exception types give false.
        this.test.Limits.BitErrorRate.Parse( this.BERTextBox.Text );
        this.test.Limits.FrameErrorRate.Parse( this.FERTextBox.Text );
      }
      catch (ArgumentOutOfRangeException)
      {
        validData = false;
      }
      catch (FormatException)
      {
        validData = false;
      }
      catch (OverflowException)
      {
        validData = false;
      }
      return validData;
    }
    private void okButton_Click(object sender, EventArgs e)
    {
      // Checks run in a fixed order, and the first failure shows a message and returns with
      // DialogResult unset, so the modal dialog stays open.
      if (!this.ReadConfig())
      {
        MessageBox.Show( "Invalid Configuration" );
        return;
      }
      if (!this.ReadLimits())
      {
        MessageBox.Show( "Invalid Limits" );
        return;
      }
      if (!this.freqTabPage.ReadChannels())
      {
        MessageBox.Show( "Invalid Frequency" );
        return;
      }
      this.DialogResult = DialogResult.OK;
    }

    private void defaultButton_Click(object sender, EventArgs e)
    {
      // Resets the test itself to its defaults and refreshes the controls, so the defaults stay
      // even if the dialog is then cancelled.
      this.test.Initialise();
      this.WriteConfig();
    }

    #region ITestConfigForm<MPTest> Members

    System.Windows.Forms.DialogResult MT8852BPlugIn.Standards.ITestConfigForm<MPTest>.ShowDialog()
    {
      // Inside this explicit implementation, the simple name resolves to Form's public ShowDialog,
      // so the call forwards there instead of recursing.
      return this.ShowDialog();
    }

    #endregion
  }
}
