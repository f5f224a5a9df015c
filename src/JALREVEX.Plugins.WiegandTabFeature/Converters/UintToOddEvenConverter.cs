/*
 * Turns a numeric parity value into localized text for WPF bindings. The value 1 gives the
 * even-parity string and any other number gives the odd-parity one. Both strings come from the
 * WiegandConfigResource resources in this assembly. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Windows.Data;
using System.Reflection;

namespace JALREVEX.Plugins.WiegandTabFeature.Converters
{
    public class UintToOddEvenConverter : IValueConverter
    {
        ResourceManager resourceManager = new ResourceManager("JALREVEX.Plugins.WiegandTabFeature.Resources.WiegandConfigResource", Assembly.GetExecutingAssembly());

        // Convert from ParityType (int) to the localized "ODD" / "EVEN" text
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Works for any value Convert.ToInt64 accepts, including a boxed ParityType. For
            // example, Even (1) gives the even text, while 0, 2, -1 or null (read as 0) give the
            // odd text.
            if (System.Convert.ToInt64(value, CultureInfo.InvariantCulture) == 1)
            {
                return resourceManager.GetString("COMBOBOX_ITEM_PARITYEVEN");
            }
            else
            {
                return resourceManager.GetString("COMBOBOX_ITEM_PARITYODD");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
