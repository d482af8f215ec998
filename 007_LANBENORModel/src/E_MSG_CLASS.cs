namespace LANBENOR.Model
{
    /// <summary>
    /// 消息分类
    /// </summary>
	public enum E_MSG_CLASS
	{
		/// <summary>
		/// Value 4 marks daily messages. Values run from 1 to 18 with no gaps, so a new class takes
		/// 19 and the numbers already in use must stay as they are.
		/// </summary>
		E_MC_DISC_NEWS = 1, // 大盘新闻
		E_MC_SEC_PRICE = 2, // 个股价格提示
		E_MC_ANN_REP = 3,	// 公告财报
		E_MC_DAILY_REPORT = 4, // 每日
		E_MC_TG = 5,		// 股天知道
		E_MC_INTERACTION = 6,	// APP互动消息（点赞、评论等）
		E_MC_NEW_STOCK = 7,	// 新股
		E_MC_ACTIVITY = 8,	// 活动
		E_MC_VALUE_ADDED_SERVICE = 9,	// 增值服务消息
		E_MC_SEC_EXPERT_ADVICE = 10,	// 个股专家建仓成功提示
		E_MC_ADVICE = 11,	// 交易建议
		E_MC_CLOUD_STRATEGY = 12,	// 云策略
		E_MC_APP_SYSTEM_REMIND = 13,// APP系统提示
		E_MC_PRIV_CHAT = 14,	// APP私聊
		E_MC_MARKETING = 15,	// APP群发营销类消息
        E_MC_LEVEL2 = 16,   //level2行情，买一卖一增加委买委卖字段
        E_MC_UPLIMIT_MONITOR = 17,   //二板监控类消息
        E_MC_SHORT_LINE_AMBUSH =18 //短线埋伏信号推送
    }

}
