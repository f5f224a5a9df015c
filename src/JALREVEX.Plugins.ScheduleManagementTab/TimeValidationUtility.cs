/*
 * Checks the time combo boxes in a WPF visual tree, comparing each ComboBox's selection with the
 * one met just before it during a depth-first walk. A Tag such as "Stop_1" tells whether a box is
 * a start or a stop and which range it belongs to. Invalid boxes get ErrorComboBoxStyle and an
 * error tooltip; valid ones get the default style back. mResourceManager must be assigned before
 * use, and the outcome accumulates in the static result field.
 */
using System;
using System.Text;
using System.Resources;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;

namespace JALREVEX.Plugins.ScheduleManagementTab
{
    class TimeValidationUtility
    {
        public static ResourceManager mResourceManager = null;
        /// <summary>
        /// Starts true and is only ever set to false, so a caller wanting a fresh outcome must set
        /// it back to true before the walk.
        /// </summary>
        public static bool result = true;
        private static string _previousValue = string.Empty;
        public static bool GetControlsList(Visual control, int level, string previousValue)
        {
            _previousValue = previousValue;

            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(control) - 1; i++)
            {
                Visual childVisual = (Visual)VisualTreeHelper.GetChild(control, i);

                if (control is ComboBox)
                {
                    ComboBox cbx = control as ComboBox;
                    
                    // The Tag must have the form name_number; the number is converted with
                    // Convert.ToInt16.
                    string strTag = cbx.Tag.ToString();
                    string[] strSubArray = strTag.Split('_');
                    strTag = strSubArray[0];
                    int index = Convert.ToInt16(strSubArray[1].ToString());

                    if (!ValidateTimeStrings(_previousValue, cbx.SelectedItem.ToString(), strTag, index))
                    {
                        cbx.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                        cbx.ToolTip = mResourceManager.GetString("VALIDATION_ERROR_MSG");
                        result = false;
                    }
                    else
                    {
                        cbx.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                        cbx.ToolTip = mResourceManager.GetString("TOOL_TIP_SELECT_TIME");
                    }

                    // This selection becomes the previous value for the next combo box met in the
                    // walk.
                    _previousValue = cbx.SelectedItem.ToString();
                }

                if (VisualTreeHelper.GetChildrenCount(childVisual) > 0)
                {
                    GetControlsList(childVisual, level + 1, _previousValue);
                }
            }

            return result;
        }
        /// <summary>
        /// Empty inputs fail, and the first start always passes. "NA" followed by "NA" passes; "NA"
        /// followed by a time fails. A time followed by "NA" fails for a stop but passes for a
        /// later start. Otherwise the times must strictly increase: "08:00" then "08:00" fails.
        /// </summary>
        private static bool ValidateTimeStrings(string previousValue, string newValue, string strTag, int index)
        {
            if (string.IsNullOrEmpty(previousValue) || string.IsNullOrEmpty(newValue) || string.IsNullOrEmpty(strTag))
            {
                return false;
            }

            if (strTag == "Start" && index == 0)
            {
                return true;
            }
            else if (strTag == "Stop" && index == 0)
            {
                if (previousValue == "NA" && newValue == "NA")
                {
                    return true;
                }
                else if (previousValue == "NA" && newValue != "NA")
                {
                    return false;
                }
                else if (previousValue != "NA" && newValue == "NA")
                {
                    return false;
                }
            }
            else if (strTag == "Start" && index > 0)
            {
                if (previousValue == "NA" && newValue == "NA")
                {
                    return true;
                }
                else if (previousValue == "NA" && newValue != "NA")
                {
                    return false;
                }
                else if (previousValue != "NA" && newValue == "NA")
                {
                    return true;
                }
            }
            else if (strTag == "Stop" && index > 0)
            {
                if (previousValue == "NA" && newValue == "NA")
                {
                    return true;
                }
                else if (previousValue == "NA" && newValue != "NA")
                {
                    return false;
                }
                else if (previousValue != "NA" && newValue == "NA")
                {
                    return false;
                }
            }

            // TimeSpan.Parse throws FormatException on any text that is not a time.
            if (TimeSpan.Parse(previousValue) >= TimeSpan.Parse(newValue))
            {
                return false;
            }

            return true;
        }
    }
}
