using System.Collections.Generic;
using System.Xml;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.JobCodesTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    [Collection("MaciStandIn")]
    public class JobCodesTests
    {
        [Fact]
        public void CategoriesAreWrittenReadExportedAndErasedOnTheTerminal()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            JobCodesPlugin plugin = new JobCodesPlugin { PluginHost = host };
            // Setting JobString parses it into Jobs, here 5 and 7.
            JobCodeEntity row = new JobCodeEntity { CategoryID = 3, CategoryName = "Sales", JobString = "5, 7" };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IConfigJobcodesDevice device = (IConfigJobcodesDevice)terminal;
                // The category is built from the row the same way the tab builds it: id, name,
                // then the parsed jobs.
                Assert.True(plugin.JobCodesAdd(device, new List<JobCodeCategory> { new JobCodeCategory(row.CategoryID, row.CategoryName, row.Jobs) }));

                Assert.True(plugin.JobCodesGet(device, new List<uint> { 3 }, out List<JobCodeCategory> read));
                Assert.Equal(new uint[] { 5, 7 }, Assert.Single(read).values);
                // The export keys each category as "id:name" and lists its jobs as the value.
                XmlNode entry = plugin.GenerateDiagnosticExportNode(device, host, true).SelectSingleNode("Job_Codes/*/ExportXMLCommonEntity");
                Assert.Equal(("3:Sales", "5, 7"), (entry["Key"].InnerText, entry["Value"].InnerText));

                Assert.True(plugin.JobCodesErase(device, new List<uint> { 3 }));
                // After the erase, no category index remains on the terminal.
                Assert.True(plugin.JobCodesGetAllIndexes(device, out List<JobCodeCategory> left));
                Assert.Empty(left);
            });
            // Not one of these successful calls made a call on the host.
            Assert.Empty(CallRecorder.CallsOf(host));
        }

        [Fact]
        public void AnEditedCategoryAddedUnderItsIdTakesThePlaceOfTheHeldOne()
        {
            JobCodesPlugin plugin = new JobCodesPlugin { PluginHost = CallRecorder.Create<IPluginHost>() };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IConfigJobcodesDevice device = (IConfigJobcodesDevice)terminal;
                // Seeds the terminal directly, bypassing the plugin.
                device.addJobCodeCategories(new List<JobCodeCategory> { new JobCodeCategory(3, "Sales", new List<uint> { 5 }) });
                List<JobCodeCategory> edited = new List<JobCodeCategory> { new JobCodeCategory(3, "Night", new List<uint> { 9 }) };

                // Write sends an edited row under its locked ID as an added category.
                Assert.True(plugin.JobCodesAdd(device, edited));
                JobCodeCategory read = Assert.Single(device.getJobCodeCategories(new List<uint> { 3 }));
                Assert.Equal("Night", read.name);
                Assert.Equal(new uint[] { 9 }, read.values);
            });
        }

        [Fact]
        public void JobStringKeepsOnlyUnsignedNumbers()
        {
            // Parsing trims each part and drops anything that is not an unsigned 32-bit number:
            // "x", the empty parts, -1, and 99999999999, which exceeds 4294967295.
            JobCodeEntity row = new JobCodeEntity { JobString = " 5, x,,-1, 7 ,99999999999," };

            Assert.Equal(new uint[] { 5, 7 }, row.Jobs);
            // The getter rebuilds the text from the kept numbers, joined with ", ".
            Assert.Equal("5, 7", row.JobString);

            // An empty string clears the job list.
            row.JobString = "";
            Assert.Empty(row.Jobs);
            // No job code: the grid shows nothing.
            Assert.Null(row.JobString);
        }

        [Fact]
        public void DeviceFailuresAreLoggedAsErrorsAndReturnFalse()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            JobCodesPlugin plugin = new JobCodesPlugin { PluginHost = host };
            IConfigJobcodesDevice device = WiegandTabFeatureTests.Broken<IConfigJobcodesDevice>();

            // The out list is null on failure, not empty.
            Assert.False(plugin.JobCodesGetAllIndexes(device, out List<JobCodeCategory> indexes));
            Assert.Null(indexes);
            Assert.False(plugin.JobCodesAdd(device, new List<JobCodeCategory>()));
            Assert.False(plugin.JobCodesEraseAll(device));
            // The export of a failing terminal holds the empty feature element only.
            Assert.False(plugin.GenerateDiagnosticExportNode(device, host, true).SelectSingleNode("Job_Codes").HasChildNodes);
            // Each failure logs the exception, then the terminal's message, both as errors.
            Assert.All(CallRecorder.CallsOf(host), c => Assert.Equal(EnumLogLevel.ERROR, c.Args[0]));
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Args[2] is DeviceException);
            // "no answer" is the message of the failing device's exception.
            Assert.Contains(CallRecorder.CallsOf(host), c => (string)c.Args[1] == "no answer");
        }
    }
}
