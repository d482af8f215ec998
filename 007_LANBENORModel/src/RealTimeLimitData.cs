/*
 * Plain holder for limit-up push data: a trading date, the first and last limit-up times, a
 * reason, counts and ratios as strings, and lists of names and related themes. It does not derive
 * from ProtocolStruct and has no read or write methods, so whatever fills it sets the properties
 * directly. Every field is a string or a list, so numeric-looking values such as the open-limit
 * count and the ratio are not parsed here.
 */
using System.Collections.Generic;
namespace LANBENOR.Model
{
	/// <summary>
	/// 取得后台推送的相关消息 
	/// </summary>
	public class RealTimeLimitData
	{
	    /// <summary>
	    /// 默认构造函数
	    /// </summary>
	    public RealTimeLimitData()
	    {
	    }
	    private string m_tradeDate;
	    /// <summary>
	    /// 交易日期
	    /// </summary>
	    public string tradeDate
	    {
	        get { return m_tradeDate; }
	        set { m_tradeDate = value;    }
	    }
	    private string m_firstLimitUpTime;
	    /// <summary>
	    /// 首个涨停时间
	    /// </summary>
	    public string firstLimitUpTime
	    {
	        get { return m_firstLimitUpTime; }
	        set { m_firstLimitUpTime = value;    }
	    }
	    private string m_lastLimitUpTime;
	    /// <summary>
	    /// 最后涨停时间
	    /// </summary>
	    public string lastLimitUpTime
	    {
	        get { return m_lastLimitUpTime; }
	        set { m_lastLimitUpTime = value;    }
	    }
	    private string m_reason;
	    /// <summary>
	    /// 打开原因
	    /// </summary>
	    public string reason
	    {
	        get { return m_reason; }
	        set { m_reason = value;    }
	    }
	    /// <summary>
	    /// Kept as a string; convert it before doing arithmetic.
	    /// </summary>
	    private string m_openLimitNum;
	    /// <summary>
	    /// 炸板数量
	    /// </summary>
	    public string openLimitNum
	    {
	        get { return m_openLimitNum; }
	        set { m_openLimitNum = value;    }
	    }
	    private string m_stockLimitUpInfo;
	    /// <summary>
	    /// 股员信息
	    /// </summary>
	    public string stockLimitUpInfo
	    {
	        get { return m_stockLimitUpInfo; }
	        set { m_stockLimitUpInfo = value;    }
	    }
	    /// <summary>
	    /// Also a string, so its format, such as whether it holds a percent sign, is not fixed
	    /// here.
	    /// </summary>
	    private string m_limitUpRatio;
	    /// <summary>
	    /// 涨停封板率
	    /// </summary>
	    public string limitUpRatio
	    {
	        get { return m_limitUpRatio; }
	        set { m_limitUpRatio = value;    }
	    }
	    /// <summary>
	    /// Null until assigned; the constructor creates no list.
	    /// </summary>
	    private List<string> m_stockDraughtNameList;
	    /// <summary>
	    /// 炸板股势
	    /// </summary>
	    public List<string> stockDraughtNameList
	    {
	        get { return m_stockDraughtNameList; }
	        set { m_stockDraughtNameList = value;    }
	    }
	    /// <summary>
	    /// Each entry is one LimitRelateInfoList object, even though the type name says list.
	    /// </summary>
	    private List<LimitRelateInfoList> m_limitRelateInfoList;
	    /// <summary>
	    /// 连板题材列表
	    /// </summary>
	    public List<LimitRelateInfoList> limitRelateInfoList
	    {
	        get { return m_limitRelateInfoList; }
	        set { m_limitRelateInfoList = value;    }
	    }
	}

}
