using System.Collections.Generic;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.Model
{
    /// <summary>
    /// 模块间联动消息内容：选中的证券、发送方、所在列表和自选股分组
    /// </summary>
    public class MMsgContent
    {
        public MMsgContent(MQuote quote, SenderType senderType = default(SenderType), List<MQuote> stockList = null, string groupGuid = null)
        {
            Quote = quote;
            SenderType = senderType;
            StockList = stockList;
            GroupGuid = groupGuid;
        }

        /// <summary>
        /// 非证券的联动内容（如 AppModel）放在 Tag 里
        /// </summary>
        public MMsgContent(object content, SenderType senderType, List<MQuote> stockList, string groupGuid)
            : this(content as MQuote, senderType, stockList, groupGuid)
        {
            if (!(content is MQuote))
                Tag = content;
        }

        /// <summary>
        /// 目标模块
        /// </summary>
        public ModuleIdEnum ModuleId { get; set; }

        /// <summary>
        /// 选中的证券
        /// </summary>
        public MQuote Quote { get; set; }

        /// <summary>
        /// 发送方
        /// </summary>
        public SenderType SenderType { get; set; }

        /// <summary>
        /// 证券所在列表
        /// </summary>
        public List<MQuote> StockList { get; set; }

        /// <summary>
        /// 自选股分组唯一标识
        /// </summary>
        public string GroupGuid { get; set; }

        /// <summary>
        /// 附加信息
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 选中证券的代码
        /// </summary>
        public string SecCode => Quote?.SecCode;

        /// <summary>
        /// 接收方沿用它当前的周期（不切换周期）
        /// </summary>
        public bool IsUsePeriodFlag { get; set; }

        /// <summary>
        /// 发送方入口所在的周期
        /// </summary>
        public E_K_LINE_TYPE EntrancePeriod { get; set; }

        /// <summary>
        /// 接收方如何处理附带的证券列表
        /// </summary>
        public ListDataHandleType ListDataHandle { get; set; }

        /// <summary>
        /// 随消息发送的列表标识（接收方据此识别同一列表）
        /// </summary>
        public string ListDataGuid { get; set; }

        /// <summary>
        /// 随消息发送的股票列表
        /// </summary>
        public object WatchList { get; set; }
    }
}
