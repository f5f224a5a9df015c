/*
 * Defines an internal enum with three values that distinguish kinds of SSL file, with no explicit
 * numbering.
 */
using System.Linq.Expressions;

using JALREVEX.Common;
using JALREVEX.Common.FieldHandling;
using JALREVEX.Common.FieldHandling.FieldBuildingBlocks;
using JALREVEX.Device;
using JALREVEX.Device.DeviceFileSystem;
using JALREVEX.Device.Tasks;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ConnectionQuickConfigTabFeature.Resources;

namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
    internal enum SslFileType
    {
        /// <summary>
        /// As the first member, None equals zero, so a default or uninitialized SslFileType value
        /// reads as None.
        /// </summary>
        None,
        SslProfileFile,
        LegacySslFiles,
    };
}
