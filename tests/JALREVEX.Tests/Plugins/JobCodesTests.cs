using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.JobCodesTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    public class JobCodesTests
    {
        /// <summary>Job code store of a terminal, or one that throws DeviceException when Broken.</summary>
        private class JobCodeStore : IConfigJobcodesDevice
        {
            public bool Broken;
            public readonly SortedDictionary<uint, JobCodeCategory> Categories = new SortedDictionary<uint, JobCodeCategory>();

            private void Check() { if (Broken) throw new DeviceException("no answer"); }
            public void addJobCodeCategories(List<JobCodeCategory> list) { Check(); list.ForEach(c => Categories[c.id] = c); }
            public List<JobCodeCategory> getJobCodeCategories(List<uint> ids) { Check(); return ids.Where(Categories.ContainsKey).Select(i => Categories[i]).ToList(); }
            public List<JobCodeCategory> getAllJobCodeCategoriesIndexes() { Check(); return Categories.Values.Select(c => new JobCodeCategory(c.id, c.name)).ToList(); }
            public void eraseJobCodeCategories(List<uint> ids) { Check(); ids.ForEach(i => Categories.Remove(i)); }
            public void eraseAllJobCodeCategories() { Check(); Categories.Clear(); }
        }

        [Fact]
        public void WrittenCategoriesAreReadBackAndExported()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            JobCodesPlugin plugin = new JobCodesPlugin { PluginHost = host };
            JobCodeStore store = new JobCodeStore();
            JobCodeEntity row = new JobCodeEntity { CategoryID = 3, CategoryName = "Sales", JobString = "5, 7" };

            Assert.True(plugin.JobCodesAdd(store, new List<JobCodeCategory> { new JobCodeCategory(row.CategoryID, row.CategoryName, row.Jobs) }));
            Assert.True(plugin.JobCodesGet(store, new List<uint> { 3, 4 }, out List<JobCodeCategory> read));
            XmlNode diagnostics = plugin.GenerateDiagnosticExportNode(store, host, true);

            Assert.Equal(new uint[] { 5, 7 }, Assert.Single(read).values);
            XmlNode entry = diagnostics.SelectSingleNode("JOBCODES_EXPORT_XML_HEADER/*/ExportXMLCommonEntity");
            Assert.Equal("3:Sales", entry["Key"].InnerText);
            Assert.Equal("5, 7", entry["Value"].InnerText);
        }

        [Fact]
        public void JobStringKeepsOnlyUnsignedNumbers()
        {
            JobCodeEntity row = new JobCodeEntity { JobString = " 5, x,,-1, 7 ,99999999999," };

            Assert.Equal(new uint[] { 5, 7 }, row.Jobs);
            Assert.Equal("5, 7", row.JobString);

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
            JobCodeStore store = new JobCodeStore { Broken = true };

            Assert.False(plugin.JobCodesGetAllIndexes(store, out List<JobCodeCategory> indexes));
            Assert.Null(indexes);
            Assert.False(plugin.JobCodesErase(store, new List<uint> { 1 }));
            Assert.False(plugin.JobCodesEraseAll(store));
            // The export of a failing terminal holds the empty feature element only.
            Assert.False(plugin.GenerateDiagnosticExportNode(store, host, true).SelectSingleNode("JOBCODES_EXPORT_XML_HEADER").HasChildNodes);
            // Each failure logs the exception, then the terminal's message, both as errors.
            Assert.All(CallRecorder.CallsOf(host), c => Assert.Equal(EnumLogLevel.ERROR, c.Args[0]));
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Args[2] is DeviceException);
            Assert.Contains(CallRecorder.CallsOf(host), c => (string)c.Args[1] == "no answer");
        }
    }
}
