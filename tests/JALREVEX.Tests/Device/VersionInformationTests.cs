/*
 * Tests VersionInformation: SupportedOnward checks whether a terminal's version string reaches a
 * feature's minimum version, and Parse turns a version string with hex parts into a
 * System.Version.
 */
using System;
using JALREVEX.Device;
using Xunit;

namespace JALREVEX.Tests.Device
{
    public class VersionInformationTests
    {
        [Fact]
        public void SupportedOnwardComparesTerminalVersionWithFeatureVersion()
        {
            Assert.True(VersionInformation.SupportedOnward("4.6.0", VersionInformation.Version_MA4_5_0));
            // A two-part string counts as having reached 4.5.0.
            Assert.True(VersionInformation.SupportedOnward("4.5", VersionInformation.Version_MA4_5_0));
            Assert.False(VersionInformation.SupportedOnward("4.4.9", VersionInformation.Version_MA4_5_0));
            // "10" is decimal, not hex: 2.10.7 is newer than 2.9.
            Assert.True(VersionInformation.SupportedOnward("2.10.7", new Version("2.9.0")));
        }

        [Fact]
        public void ParseReadsHexAndMarksUnknownComponentsAsNewest()
        {
            // Unlike SupportedOnward, Parse reads the parts as hex, so "A4" becomes 164.
            Assert.Equal(new Version(3, 2, 0, 0xA4), VersionInformation.Parse("3.2.0.A4"));
            // A part that is not hex becomes int.MaxValue, so that version compares as newer than
            // any real one.
            Assert.Equal(new Version(1, 2, 4, int.MaxValue), VersionInformation.Parse("1.2.4.x"));
            Assert.Equal(new Version(0, 0, 0, 0), VersionInformation.Parse(""));
        }

        [Fact]
        public void SupportedOnwardRejectsMissingVersion()
        {
            // A null terminal version throws ArgumentNullException rather than giving false.
            Assert.Throws<ArgumentNullException>(() => VersionInformation.SupportedOnward(null, VersionInformation.Version_MA1_1_0));
        }
    }
}
