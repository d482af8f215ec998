/*
 * Holds one batch result of a condition-based stock pick as received over HTTP: a display flag,
 * the full stock count, per-column type codes, key-to-text translations, a multi-condition string,
 * a detail link, an update time, a header list and the stock rows themselves. Every property reads
 * or writes its private field directly, with no checks or defaults. Each reference field therefore
 * stays null and each int stays 0 until something assigns it. Dictionaries and lists are stored by
 * reference, so a caller that changes a collection after assigning it changes what this object
 * exposes.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel {
    /// <summary>
    /// 条件列表
    /// </summary>
    public class StIAPickStockBatch {
        #region

        /// <summary>
        /// 多条件显示标记
        /// </summary>
        private int _isShowMultiCondCard;
        /// <summary>
        /// 完整的股票只数
        /// </summary>
        private int _totalNum;
        /// <summary>
        /// 保存条件下股票项的具体数据类型
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> _columnType;
        /// <summary>
        /// 股票信息中的相关标识符的翻译
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> _transKeyVal;
        /// <summary>
        /// 多条件结果
        /// </summary>
        private string _multiCondition;
        /// <summary>
        /// 小窗口详细链接
        /// </summary>
        private string _pickStockDetailUrl;
        /// <summary>
        /// 当天的时间
        /// </summary>
        private string _updateTime;
        /// <summary>
        /// 详细条件标头
        /// </summary>
        private System.Collections.Generic.List<string> _header;
        /// <summary>
        /// 详细条件列表返回的数据
        /// </summary>
        private System.Collections.Generic.List<VIAPickStock> _pickStocks;
        #endregion

        #region 属性

        /// <summary>
        /// 多条件显示标记
        /// </summary>
        public int iIsShowMultiCondCard {
            // Plain int flag; this class gives its values no meaning beyond storing them, and it
            // reads 0 when unset.
            get { return _isShowMultiCondCard; }
            set { _isShowMultiCondCard = value; }
        }

        /// <summary>
        /// 完整的股票只数
        /// </summary>
        public int iTotalNum {
            // Set separately from vIAPickStock, so nothing here makes it equal that list's Count.
            get { return _totalNum; }
            set { _totalNum = value; }
        }

        /// <summary>
        /// 保存条件下股票项的具体数据类型
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> mpColumnType {
            // Maps a column key to an int type code; the codes are not interpreted anywhere in
            // this class.
            get { return _columnType; }
            set { _columnType = value; }
        }

        /// <summary>
        /// 股票信息中的相关标识符的翻译
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> mpTransKeyVal {
            get { return _transKeyVal; }
            set { _transKeyVal = value; }
        }

        /// <summary>
        /// 多条件结果
        /// </summary>
        public string sMultiCondition {
            get { return _multiCondition; }
            set { _multiCondition = value; }
        }

        /// <summary>
        /// 小窗口详细链接
        /// </summary>
        public string sPickStockDetailUrl {
            get { return _pickStockDetailUrl; }
            set { _pickStockDetailUrl = value; }
        }

        /// <summary>
        /// 当天的时间
        /// </summary>
        public string sUpdateTime {
            get { return _updateTime; }
            set { _updateTime = value; }
        }

        /// <summary>
        /// 详细条件标头
        /// </summary>
        public System.Collections.Generic.List<string> vHeader {
            // The header list and the row list are assigned independently; nothing here checks
            // that they line up.
            get { return _header; }
            set { _header = value; }
        }

        /// <summary>
        /// 详细条件列表返回的数据
        /// </summary>
        public System.Collections.Generic.List<VIAPickStock> vIAPickStock {
            get { return _pickStocks; }
            set { _pickStocks = value; }
        }

        #endregion
    }
}
