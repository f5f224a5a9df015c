/*
 * Turns an EntityStatus, given as the enum or as its name, into the brush that colors a compared
 * entry in a one-way WPF binding.
 */
#region Using Directives

using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Controls;

#endregion

namespace JALREVEX.Plugins.DiagnosticTabFeature
{
    public class EntityStatusToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null binding value is drawn black, the same as an unchanged entry.
            if (value == null)
            {
                return Brushes.Black;
            }

            // Parsing ignores case on the value's text, so "change" and CHANGE both give Blue.
            // Text that names no member makes Enum.Parse throw.
            EntityStatus status = (EntityStatus)Enum.Parse(typeof(EntityStatus), value.ToString(), true);
            switch (status)
            {
                case EntityStatus.VALUENOTINFILE:
                    return Brushes.OrangeRed;

                case EntityStatus.VALUENOTINDEVICE:
                    return Brushes.Navy;

                case EntityStatus.CHANGE:
                    return Brushes.Blue;

                case EntityStatus.NOCHANGE:
                    return Brushes.Black;

                case EntityStatus.VALUENOTFOUNDINBOTH:
                    return Brushes.DarkRed;

                // Any other member of the enum gets a transparent brush.
                default:
                    return Brushes.Transparent;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
