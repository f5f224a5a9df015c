/*
 * Checks the transaction log plugin: how the screen's filter item turns into a device filter, the
 * read-time estimate shown before large reads, and error logging when the device fails. Filter
 * builds an item with unread status and a span running from mid-afternoon to a morning, so the
 * conversion's widening to whole days can be seen. The class joins the MaciStandIn collection and
 * takes its Broken devices from WiegandTabFeatureTests.
 */
using System;
using System.Collections.Generic;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.TransactionLogTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    [Collection("MaciStandIn")]
    public class TransactionLogTests
    {
        /// <summary>
        /// Uses the type's own enum name as its display label.
        /// </summary>
        private static TransactionLogFilterItem Filter(TransactionLogFilterType type)
        {
            return new TransactionLogFilterItem
            {
                Type = new TransactionLogFilterTypeItem(type, type.ToString()),
                ReadStatus = new TransactionLogReadStatusItem(TransactionLogReadStatus.UNREAD_LOGS, "UNREAD_LOGS"),
                SelectedDateFrom = new DateTime(2024, 1, 31, 15, 30, 0),
                SelectedDateTo = new DateTime(2024, 2, 2, 8, 0, 0),
            };
        }

        [Fact]
        public void FilterCoversWholeDaysAndCopiesOnlyTheValueOfItsType()
        {
            TransactionLogFilter byDate = Filter(TransactionLogFilterType.DATE_TIME).ToTransactionLogFilter();
            // The from time is moved back to 000000 of its day and the to time forward to 235959
            // of its day, written as yyyyMMddTHHmmss text.
            Assert.Equal(("20240131T000000", "20240202T235959"), (byDate.DateFrom, byDate.DateTo));
            Assert.Equal(TransactionLogReadStatus.UNREAD_LOGS, byDate.ReadStatus);

            TransactionLogFilterItem byUser = Filter(TransactionLogFilterType.USER_ID);
            TransactionLogFilter userFilter = byUser.ToTransactionLogFilter();
            // No user id typed: an empty one is sent; the dates keep the filter's defaults.
            Assert.Equal(("", "20130101T000000"), (userFilter.UserID, userFilter.DateFrom));
        }

        [Theory]
        [InlineData(999u, 0)]
        [InlineData(1000u, 5)]
        [InlineData(9999u, 10)]
        [InlineData(12000u, 20)]
        [InlineData(49999u, 40)]
        [InlineData(50000u, 60)]
        [InlineData(99999u, 80)]
        [InlineData(100000u, 100)]
        public void LargeReadsAskFirstWithAnEstimateInMinutes(uint records, int minutes)
        {
            // From the data: 999 records give 0 minutes, 1000 give 5, 12000 give 20, 50000 give 60
            // and 100000 give 100, so the estimate rises with the count. The method is static, so
            // no host is needed.
            Assert.Equal(minutes, TransactionLogPlugin.GetEstimatedReadMinutes(records));
        }

        [Fact]
        public void DeviceFailuresAreLoggedAsErrorsAndGiveFalse()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            TransactionLogPlugin plugin = new TransactionLogPlugin { PluginHost = host };
            TransactionLogFilter filter = new TransactionLogFilter();
            // Every call throws with the text "Invalid Action Type", which the log check below
            // expects to be reported as DEVICE_INVALID_FILTER_ERROR.
            ITransactionLogsDevice badFilter = CallRecorder.Create<ITransactionLogsDevice>((method, args) => throw new DeviceException("Invalid Action Type"));

            Assert.False(plugin.GetLogStatus(badFilter, filter, out uint count, out uint size));
            // Both out values are zero on failure.
            Assert.Equal((0u, 0u), (count, size));
            // The terminal's refusal of the filter is told apart from other failures.
            Assert.Contains(CallRecorder.CallsOf(host), c => (string)c.Args[1] == "DEVICE_INVALID_FILTER_ERROR");

            ITransactionLogsDevice device = WiegandTabFeatureTests.Broken<ITransactionLogsDevice>();
            Assert.False(plugin.GetLogs(device, filter, new List<string> { "action" }, out List<TransactionLogEntry> logs));
            // On failure the out list is null rather than empty.
            Assert.Null(logs);
            Assert.False(plugin.EraseLogs(device, filter));
            // Every entry logged across the three failures is at ERROR level, and at least one
            // carries the DeviceException itself.
            Assert.All(CallRecorder.CallsOf(host), c => Assert.Equal(EnumLogLevel.ERROR, c.Args[0]));
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Args[2] is DeviceException);
        }
    }
}
