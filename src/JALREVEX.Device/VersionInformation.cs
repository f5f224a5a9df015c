/*
 * Turns dotted firmware version strings into System.Version values and compares them against fixed
 * feature thresholds. Parse splits on dots, keeps at most four parts and maps each through
 * ParseComponent. SupportedOnward then tests whether a device version is at least a feature
 * version. RalsalioDevice calls Parse for VersionNumber and FirmwareVersion.
 */
using System;
using System.Globalization;
using System.Linq;

namespace JALREVEX.Device
{
    public static class VersionInformation
    {
        static readonly char[] ComponentSeparator = { '.' };
        /// <summary>
        /// These thresholds are built by System.Version itself, so three-part strings leave
        /// Revision at -1, which is below the 0 that Parse fills in.
        /// </summary>
        public readonly static Version Version_MA1_1_0 = new Version("1.1.0");
        public readonly static Version Version_MA1_2_6 = new Version("1.2.6");
        public readonly static Version Version_MA3_1_0 = new Version("3.1.0");
        public readonly static Version Version_MA3_2_0 = new Version("3.2.0");
        public readonly static Version Version_MA4_5_0 = new Version("4.5.0");
        public readonly static Version Version_MA4_6_0 = new Version("4.6.0");
        public readonly static Version Version_MA4_8_7 = new Version("4.8.7");
        public readonly static Version Version_TEGRA_2_10_7 = new Version("2.10.7");
        public readonly static Version Version_IMX8_2_2_0 = new Version("2.2.0");

        /// <summary>
        /// Decimal is tried first, so "10" gives 10, not hex 16. Blank gives 0, "A1" is read as hex
        /// and gives 161, and "x9" fails both parses and gives Int32.MaxValue, which ranks above
        /// any numeric part.
        /// </summary>
        static Int32 ParseComponent(String component)
        {
            if (String.IsNullOrWhiteSpace(component))
            {
                return 0;
            }

            if (Int32.TryParse(component, NumberStyles.Integer, CultureInfo.InvariantCulture, out var numericComponent))
            {
                return numericComponent;
            }

            if (Int32.TryParse(component, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out numericComponent))
            {
                return numericComponent;
            }

            return Int32.MaxValue;
        }

        internal static Version Parse(String input)
        {
            var components =
                input.Split(ComponentSeparator)
                    .Take(4)
                    .Select(ParseComponent)
                    .ToArray();
            switch (components.Length)
            {
                case 0:
                default:
                    return new Version();
                case 1:
                    return new Version(components[0], 0, 0, 0);
                case 2:
                    return new Version(components[0], components[1], 0, 0);
                case 3:
                    return new Version(components[0], components[1], components[2], 0);
                case 4:
                    return new Version(components[0], components[1], components[2], components[3]);
            }
        }

        public static Boolean SupportedOnward(String deviceVersion, Version featureVersion)
        {
            if (deviceVersion == null)
            {
                throw new ArgumentNullException(nameof(deviceVersion));
            }
            if (featureVersion == null)
            {
                throw new ArgumentNullException(nameof(featureVersion));
            }
            return Parse(deviceVersion) >= featureVersion;
        }

        /// <summary>
        /// The feature version given as text, read like a device version (e.g. "1.2.6.x", "3.1.0.A1"),
        /// except that an "x" there stands for any build: "1.2.6.x" is 1.2.6.0 (Version_MA1_2_6).
        /// </summary>
        public static Boolean SupportedOnward(String deviceVersion, String featureVersion)
        {
            // Only a lowercase x is replaced; an uppercase X fails both parses and becomes
            // Int32.MaxValue. A null featureVersion throws from Replace instead of the
            // ArgumentNullException of the other overload.
            return SupportedOnward(deviceVersion, Parse(featureVersion.Replace("x", "0")));
        }
    }
}
