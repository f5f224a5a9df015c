/*
 * Enum visible to COM that names three firmware file formats. Their explicit values 0, 1 and 2
 * stay stable for COM callers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true)]
    [Guid("ABFE856F-13C3-40ED-9B9C-5A470D01D21B")]
    public enum FirmwareFileFormat
    {
        MA2G_FIRMWARE_FILE_FORMAT = 0,
        MA5G_FIRMWARE_FILE_FORMAT = 1,
        SENSOR_FIRMWARE_FILE_FORMAT = 2,
    };
}
