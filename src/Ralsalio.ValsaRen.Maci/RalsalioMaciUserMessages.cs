using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// This enumeration declared the Output format for the capture output
///
	[ComVisible(true)]
[Guid("BC2460B9-7290-47F0-83B1-F76FEF42139E")]
public enum ImageCompressionAlgorithm : int
{
/// <summary>
/// COMPRESSION_UNKNOWN is -1, which is why the enum is explicitly int. COMPRESSION_NONE then takes
/// 0, COMPRESSION_V1 takes 1 and COMPRESSION_WSQ takes 2.
/// </summary>
COMPRESSION_UNKNOWN = -1,
COMPRESSION_NONE,
COMPRESSION_V1,
COMPRESSION_WSQ
};

[ComVisible(true)]
[Guid("648024C2-49BC-4D12-B48D-C65423549F0D")]
public enum MimeImageFormat : int {
IMAGE_BMP=0,
IMAGE_JPEG,
IMAGE_PNG
};
/// <summary>
/// Receives the raw image buffer together with the details needed to decode it: width, height,
/// resolutions, compression and bits per pixel. Decoding vecbuffer depends on
/// compression_algorithm; for COMPRESSION_NONE, a typical size is width * height * bits_per_pixel /
/// 8.
/// </summary>
[Guid("D84005F1-1DE5-4DFC-9BBD-55B214BD5D24")]
public delegate void ImageEvent(byte[] vecbuffer, int width, int horizontal_resolution, int height, int vertical_resolution, ImageCompressionAlgorithm compression_algorithm, int bits_per_pixel);

	[ComVisible(true)]
[Guid("5E88B5FF-9680-43E4-9F40-C2A513174D4B")]
public enum ImagingDevice : int {
IMAGER_FRONT_CAMERA=0,
IMAGER_SCREEN
};

	/// This enumeration declared the MMI display state
	///
	[ComVisible(true)]
[Guid("aa2a9cfb-f652-46ec-b00e-9cf5199575c8")]
public enum MmiDisplayState
{
MMI_DISPLAY_TEXT_OFF=0,
MMI_DISPLAY_TEXT_RED,
MMI_DISPLAY_TEXT_GREEN
};

	/// This enumeration declared the MMI Led state
	///
	[ComVisible(true)]
[Guid("5274604b-b744-47c8-8e11-fda58ff61944")]
public enum MmiLedColor
{
MMI_COLOR_BLACK=0,
MMI_COLOR_RED,
MMI_COLOR_GREEN,
MMI_COLOR_YELLOW,
MMI_COLOR_BLUE
};
/// <summary>
/// This enumeration declared the IP channel.
/// </summary>
[Guid("442B7BCE-1B85-4E78-BFF0-996F529AEDE9")]
[ComVisible(true)]
public enum IpChannel
{
	/// <summary>
	/// Implicit values: NO_IP_CHANNEL = 0, then ETHERNET, WIFI and GPRS take 1 to 3.
	/// </summary>
	NO_IP_CHANNEL,	///< No IP channel
	ETHERNET,		///< Ethernet channel
 	WIFI,			///< Wifi channel
 	GPRS			///< GPRS channel
} ;

/// <summary>
/// This enumeration declared the IP version.
/// </summary>
[Guid("FE589656-2749-4F39-910F-EE80579C66ED")]
[ComVisible(true)]
public enum IpVersion
{
	NO_IP_VERSION,	///< No IP version
	IP_V4,			///< IPV4
 	IP_V6			///< IPv6
};
}
