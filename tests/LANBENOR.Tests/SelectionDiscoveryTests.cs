// 50100's limit-up dates (020 FundsResonanceViewModel), over the stand-ins.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model.HttpModel;
using Xunit;

namespace LANBENOR.Tests
{
    [Collection("DataCenter")]
    public class SelectionDiscoveryTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        public SelectionDiscoveryTests(MarketServerFixture market, DataCenterFixture dataCenter, HttpStandInFixture http)
        {
            ServerConfigHandler.Instance.LoadServiceAddresses();
        }

        /// <summary>
        /// The limit-up tab's dates: the holidays (MMDDHH of the requested year) are days the date picker
        /// blacks out, and the view model then tells the page its dates (OnDateUpdated, where 涨停个股 gets its date).
        /// </summary>
        [Fact]
        public void LimitUpDates_HolidaysOfTheRangesYears_ThenTheDateIsHandedOn()
        {
            var vm = new FundsResonanceViewModel();
            using (var updated = new ManualResetEventSlim())
            {
                vm.OnDateUpdated = updated.Set;
                vm.InitData();
                Assert.True(updated.Wait(Wait), "the dates were never handed on");
            }

            var holidays = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Data", "Market", "holidays.csv")).Skip(1)
                .Select(l => DateTime.Parse(l.Split(',')[0])).Where(d => d.Year >= vm.StartDate.Value.Year && d.Year <= vm.EndDate.Value.Year);
            Assert.All(holidays, d => Assert.True(vm.Holidays.ContainsKey(d), d.ToString("yyyy-MM-dd")));
        }
    }
}
