using LANBENOR.Model;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// K线设置管理
    /// </summary>
    public interface IKLSettingsManager
    {
        /// <summary>
        /// K-line parameters are read and written per security type, market, K-line type and signal
        /// group.
        /// </summary>
        string WindowInstanceName { get; set; }
        bool IsChanged { get; }

        /// <summary>
        /// 更新K线参数缓存
        /// </summary>
        void UpdatedKLPropertiesCache();

        /// <summary>
        /// 获取参数缓存
        /// </summary>
        /// <returns></returns>
        List<IKLPropertyModel> KLPropertiesCache { get; }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="source"></param>
        void InitData(List<IKLPropertyModel> source);

        /// <summary>
        /// 通知修改
        /// </summary>
        /// <param name="actionStatus"></param>
        void NotifyUpdate(ActionStatus actionStatus);

        /// <summary>
        /// 获取参数对象的值
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="secType"></param>
        /// <param name="marketType"></param>
        /// <param name="klType"></param>
        /// <returns></returns>
        T GetPropertyValue<T>(KLPropertyEnum propertyName, Action<IKLPropertyModel> updateCallback, object sender, E_SEC_TYPE secType = E_SEC_TYPE.Stock, E_MARKET_TYPE marketType = E_MARKET_TYPE.A_share, E_K_LINE_TYPE klType = E_K_LINE_TYPE.K_REAL,SignalGroupEnum zhanfaName = SignalGroupEnum.MACD,bool isBigKLineChart=true);

        /// <summary>
        /// 设置参数对象的值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="propertyName"></param>
        /// <param name="secType"></param>
        /// <param name="marketType"></param>
        /// <param name="klType"></param>
        void SetPropertyValue<T>(T value, KLPropertyEnum propertyName, E_SEC_TYPE secType = E_SEC_TYPE.Stock, E_MARKET_TYPE marketType = E_MARKET_TYPE.A_share, E_K_LINE_TYPE klType = E_K_LINE_TYPE.K_REAL, SignalGroupEnum zhanfaName = SignalGroupEnum.MACD, bool isBigKLineChart = true);

        /// <summary>
        /// 重置数据
        /// </summary>
        /// <param name="secType"></param>
        /// <param name="marketType"></param>
        /// <param name="klType"></param>
        void ResetData(E_SEC_TYPE secType = E_SEC_TYPE.Stock, E_MARKET_TYPE marketType = E_MARKET_TYPE.A_share, E_K_LINE_TYPE klType = E_K_LINE_TYPE.K_REAL, SignalGroupEnum zhanfaName = SignalGroupEnum.MACD);

    }
}
