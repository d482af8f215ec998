/*
 * Looks up an advisor circle by id through IAdvisorService and shows it in an ad control. The
 * portfolio-type overload maps the type to an id. The control overload then hides the bar until a
 * successful reply fills it and reveals it on the control's dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 投顾广告：按投顾圈编号取圈子信息（名称、图标），取到后回调
    /// </summary>
    public static class AdvertisingHandle
    {
        public static void SetAdvisor(string circleId, Action<CircleMsgModel> callback)
        {
            // Nothing is requested without an id or a callback, and the callback runs only for a
            // successful reply that carries data.
            if (string.IsNullOrEmpty(circleId) || callback == null)
                return;
            DataCenterContext.Get<IAdvisorService>().GetCircleMsg(circleId, rsp =>
            {
                if (rsp != null && rsp.success && rsp.data != null)
                    callback(rsp.data);
            });
        }

        /// <summary>
        /// 广告条显示投顾圈 circleId 的信息（圈子信息为广告条内容）；取到之前收起
        /// </summary>
        public static void SetAdvisor(ContentControl ad, string circleId)
        {
            if (ad == null)
                return;
            // Hidden first, so an unmapped type, an empty id or a failed request leaves it
            // collapsed.
            ad.Visibility = Visibility.Collapsed;
            // The control is changed through its dispatcher, as WPF requires for access from other
            // threads.
            SetAdvisor(circleId, circle => ad.Dispatcher.InvokeAsync(() =>
            {
                ad.Content = circle;
                ad.Visibility = Visibility.Visible;
            }));
        }

        /// <summary>
        /// 模块按组合类型显示对应投顾的广告；没有对应投顾的类型收起广告条
        /// </summary>
        public static void SetAdvisor(ContentControl ad, ModuleIdEnum moduleId, PortfolioTypeEnum portfolioType)
        {
            SetAdvisor(ad, GetAdvisorId(portfolioType));
        }

        private static string GetAdvisorId(PortfolioTypeEnum portfolioType)
        {
            switch (portfolioType)
            {
                case PortfolioTypeEnum.BullAndBearSignal: return AdvisorConst.AdvisorId_BullAndBearSignal;
                case PortfolioTypeEnum.MasterOfTradersSignal: return AdvisorConst.AdvisorId_MasterOfTradersSignal;
                case PortfolioTypeEnum.LimitUpPioneer: return AdvisorConst.AdvisorId_LimitUpPioneer;
                case PortfolioTypeEnum.UltrashortSniper: return AdvisorConst.AdvisorId_UltrashortSniper;
                default: return null;
            }
        }
    }
}
