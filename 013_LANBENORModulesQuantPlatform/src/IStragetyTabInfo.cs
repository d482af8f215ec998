/*
 * Declares two contracts: one loads strategy data for a trading date and strategy id, the other
 * handles a BackResult.
 */
using LANBENOR.Model;
using LANBENOR.QuantCore;
using System;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 策略接口
    /// </summary>
    public interface IStragetyTabInfo
    {
        /// <summary>
        /// 需要查询的数据
        /// </summary>
        void GetStragetyData(int iTradingDate, String sStrategyId);
        
    }

    public interface IStrategyResult
    {
        void HandleBackResult(BackResult backResult);
    }
}
