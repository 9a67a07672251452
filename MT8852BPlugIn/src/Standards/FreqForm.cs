/*
 * Base dialog that inserts a FrequenciesTabPage for a test between an existing configuration tab
 * and limits tab. For Low Energy tests it also hooks validation that rejects odd frequencies.
 * Derived forms call Initialize with their own tab control and pages, and freqTabPage stays null
 * until then.
 */
using System.ComponentModel;
using System.Windows.Forms;
using MT8852BPlugIn.TypesAndExtensions;
using MT8852BPlugIn.UIControls;

namespace MT8852BPlugIn.Standards
{
  public class FreqForm : Form
  {
    protected MT8852BPlugIn.UIControls.FrequenciesTabPage freqTabPage;

    public FreqForm()
    {
    }

    public void Initialize( IBaseTest test,
      TabControl tabControl, TabPage config, TabPage limits)
    {
      // The page always starts in TxMode; derived forms can change this afterwards, as ConfigForm
      // does with SetTestType.
      this.freqTabPage = new FrequenciesTabPage( TestType.TxMode, test );
      this.freqTabPage.WriteConfig();

      // Removing both pages and adding them back gives the order configuration, frequencies,
      // limits; for example, a designer order of config then limits becomes config, frequencies,
      // limits.
      tabControl.TabPages.Remove( config );
      tabControl.TabPages.Remove( limits );
      tabControl.Controls.Add( config );
      tabControl.Controls.Add( this.freqTabPage );
      tabControl.Controls.Add( limits );

      if (test.AbrivatedTestName.GetStandardType() == StandardType.LowEnergy)
        this.SetEvenFrequencyCheck( this.freqTabPage );
    }

    private void SetEvenFrequencyCheck( FrequenciesTabPage frequenciesTabPage )
    {
      frequenciesTabPage.LowTxNumberBox.Validating += new CancelEventHandler( this.Frequency_Validating );
      frequenciesTabPage.LowRxNumberBox.Validating += new CancelEventHandler( this.Frequency_Validating );
      frequenciesTabPage.MediumTxNumberBox.Validating += new CancelEventHandler( this.Frequency_Validating );
      frequenciesTabPage.MediumRxNumberBox.Validating += new CancelEventHandler( this.Frequency_Validating );
      frequenciesTabPage.HighTxNumberBox.Validating += new CancelEventHandler( this.Frequency_Validating );
      frequenciesTabPage.HighRxNumberBox.Validating += new CancelEventHandler( this.Frequency_Validating );
    }

    private void Frequency_Validating( object sender, CancelEventArgs e )
    {
      NumberBox txt = sender as NumberBox;

      int frequency;
      // Only text that parses as an odd integer is rejected, for example 2403 but not 2402.
      // Non-numeric text passes through this check. A rejected box is reset to its current Number,
      // and cancelling the event keeps focus on it.
      if (txt != null && int.TryParse( txt.Text, out frequency ) && frequency % 2 != 0)
      {
        MessageBox.Show( "Frequency values for Low Energy Standard must be even.",
          "Invalid Frequency", MessageBoxButtons.OK, MessageBoxIcon.Warning );
        txt.Text = txt.Number.ToString();
        e.Cancel = true;
      }
    }
  }
}
