/*
 * Holds the DUT control data chosen for calibration, taken from a settings store it owns.
 * Initialise, called by the constructor and by SetDefault, creates a new store and loads it. It
 * then takes the first stored entry, or an empty struct when there are none. ResetDUTControlData
 * reuses the existing store and always takes entry 0, so the store must hold at least one entry.
 */
using System;
using System.Windows.Forms;
using DUT_Ctrl_DLL_Data_Struct = MT8852BPlugIn.DutCtrl.Support.DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct;

namespace MT8852BPlugIn.Calibration
{
   [Serializable()]
   public class Config
   {
      public Config() {
         Initialise();
      }

      public void Initialise() {
         dutControlSettingsStore = new DutCtrl.Support.SettingsStore();
         dutControlSettingsStore.LoadSettings();
         if (dutControlSettingsStore.Settings.DUT_Ctrl_DLL_Data.Length > 0) {
            dutControlData = dutControlSettingsStore.Settings.DUT_Ctrl_DLL_Data[0];
         }
         else {
            dutControlData = new DUT_Ctrl_DLL_Data_Struct();
         }
      }

      DUT_Ctrl_DLL_Data_Struct dutControlData;

      public MT8852BPlugIn.DutCtrl.Support.SettingsStore DUTControlSettingsStore {
         get {
            return dutControlSettingsStore;
         }
      }

      public DUT_Ctrl_DLL_Data_Struct DUTControlData {
         get {
            return dutControlData;
         }

         set {
            dutControlData = value;
         }
      }

      MT8852BPlugIn.DutCtrl.Support.SettingsStore dutControlSettingsStore;

      /// <summary>
      /// The hash depends only on the DLL info, so two configs with the same DLL info hash alike.
      /// </summary>
      public override int GetHashCode() {
         return dutControlData.DLL_Info.GetHashCode();
      }

      public override string ToString() {
         return String.Empty;
      }

      public void ResetDUTControlData() {
         if (dutControlSettingsStore == null) {
            dutControlSettingsStore = new DutCtrl.Support.SettingsStore();
            dutControlSettingsStore.LoadSettings();
         }
         dutControlData = dutControlSettingsStore.Settings.DUT_Ctrl_DLL_Data[0];
      }
   }
}
