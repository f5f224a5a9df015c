/*
 * Declares two enums with default integer values: Order_by has asc (0) and desc (1), and
 * Upgrade_type has only Sensor (0).
 */
using System.Timers;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using JALREVEX.Common;
using JALREVEX.Common.Logger;
using JALREVEX.Common.Settings;
using JALREVEX.Device;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature
{
  public enum Order_by
  {
    asc,

    desc,
  };
  public enum Upgrade_type
  {
    Sensor,
  };
}
