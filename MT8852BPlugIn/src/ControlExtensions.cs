/*
 * Disables input controls on a form when a test is locked, except those whose setting appears in
 * the test's UnlockedSettings. SetLockStatus walks the whole control tree depth first, passing
 * every child to DisableSetting and then searching its own children. Only combo boxes, text boxes,
 * radio buttons and check boxes are ever disabled. Other controls such as labels or group boxes
 * stay enabled but are still searched for children. Nothing is re-enabled, so an unlocked test
 * leaves the form as it is.
 */
using System;
using System.Windows.Forms;

using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn
{
    [Serializable]
    public static class ControlExtensions
    {
        public static void SetLockStatus(this Control control, IBaseTest test)
        {
            RecurseThroughFormSettingLockStatus(control, test);
        }

        private static void RecurseThroughFormSettingLockStatus(Control controlParent, IBaseTest test)
        {
            // When the test is unlocked the walk stops here and no control is changed.
            if (test.Locked)
            {
                foreach (Control child in controlParent.Controls)
                {
                    DisableSetting(child, test);

                    // For all its children as well
                    RecurseThroughFormSettingLockStatus(child, test);
                }
            }
        }

        private static void DisableSetting(Control control, IBaseTest test)
        {
            // A control's setting name comes from its INumber tag if it has one, otherwise from
            // its Name. For example, a ComboBox with no Tag falls through every branch below to
            // the final else and is disabled whatever its name.
            if (control is ComboBox || control is TextBox || control is RadioButton || control is CheckBox)
            {
                if (control.Tag != null)
                {
                    INumber number = control.Tag as INumber;

                    if (number != null)
                    {
                        if (!test.UnlockedSettings.Contains(number.Name))
                        {
                            control.Enabled = false;
                        }
                    }
                    else if (control is ComboBox && control.Name != null)
                    {
                        if (!test.UnlockedSettings.Contains(control.Name))
                        {
                            control.Enabled = false;
                        }
                    }
                    else
                    {
                        control.Enabled = false;
                    }
                }
                else if (control is RadioButton && control.Name != null)
                {
                    if (!test.UnlockedSettings.Contains(control.Name))
                    {
                        control.Enabled = false;
                    }
                }
                else if (control is CheckBox && control.Name != null)
                {
                    if (!test.UnlockedSettings.Contains(control.Name))
                    {
                        control.Enabled = false;
                    }
                }
                else if (control is TextBox && control.Name != null)
                {
                    if (!test.UnlockedSettings.Contains(control.Name))
                    {
                        control.Enabled = false;
                    }
                }
                else
                {
                    control.Enabled = false;
                }
            }
        }

    }
}
