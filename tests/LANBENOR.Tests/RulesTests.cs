using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using MarketServer;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>Settings saved and read back, through the data center over its local store.</summary>
    [Collection("DataCenter")]
    public class RulesSettingsTests
    {
        private static readonly TimeSpan Deadline = TimeSpan.FromSeconds(30);

        [Fact]
        public void KLineSettings_ChangedAdjustment_ReadBackAfterReload()
        {
            var saved = Task.Run(() =>
            {
                Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(E_RESTORATION_TYPE.Back, KLPropertyEnum.Restoration);
                Singleton<KLSettingsFactory>.Instance.StoreData(null);
            });
            Assert.True(saved.Wait(Deadline), "settings never loaded");

            var reloaded = new KLSettingsFactory();
            reloaded.Init();
            var value = Task.Run(() => reloaded.GetGlobalPropertyValue<E_RESTORATION_TYPE>(KLPropertyEnum.Restoration, null, null));
            Assert.True(value.Wait(Deadline), "reload never finished");
            Assert.Equal(E_RESTORATION_TYPE.Back, value.Result);
        }

        [Fact]
        public void GlobalSettings_ChangedTwice_OneRowWithTheNewValue()
        {
            var manager = Singleton<GlobalSettingsManager>.Instance;
            var saved = Task.Run(() => manager.UpdateMultiPeriodSetting("first") && manager.UpdateMultiPeriodSetting("second"));
            Assert.True(saved.Wait(Deadline), "settings never loaded");
            Assert.True(saved.Result);

            var stored = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TUserParam>(p => p.ParamName == GlobalSettingsManager.SETTING_MULTIPERIODCHART);
            Assert.Equal("second", Assert.Single(stored).ParamValue);
            Assert.Equal("second", manager.GetMultiPeriodSetting());
        }

        [Fact]
        public void UnservedFunction_ReachesTheCallerAsAnError()
        {
            var response = new ServiceRequest<FinanceReq, FinanceRsp>(ProtocolServantNameConst.BASE, "noSuchFunction").Send(new FinanceReq { sDtSecCode = "0101600000" }, 10000);

            Assert.Equal(MarketDataServer.NoSuchFunction, response.ErrorCode);
        }
    }

    /// <summary>Enum names the jobs read: the monitor settings list and the bury-point keys.</summary>
    public class RulesEnumNameTests
    {
        [Fact]
        public void DefaultMonitorSettings_ThisVersionsTypesOnceEach_WithTheirLabels()
        {
            var items = ShortWizardCore.Instance.GetDefaultSettingItems(QuoteLevel.L1);

            Assert.Equal(Enumerable.Range(1, 39), items.Select(i => i.eMonitorType));
            string sealUpLimit = typeof(E_MONITOR_TYPE).GetField(nameof(E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT)).GetCustomAttribute<EnumRemarkAttribute>().Remark;
            Assert.Equal(sealUpLimit, items.Single(i => i.eMonitorType == 11).sMonitorName);
            Assert.Equal("individualshare_1.0.0", ModuleIdEnum.IndividualShare.GetBuryPointKey());
            Assert.Equal("individualshare", ((Enum)(ModuleIdEnum)1).GetBuryPointHead());
        }
    }
}
