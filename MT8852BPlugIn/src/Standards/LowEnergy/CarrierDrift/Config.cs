using System;

namespace MT8852BPlugIn.Standards.LowEnergy.CarrierDrift
{
  /// <summary>
  /// Configuration settings for the BLE Carrier Drift Test. It uses the same settings as the BLE
  /// Output Power Test.
  /// </summary>
  [Serializable]
  public class Config : OutputPower.Config
  {
  }
}
