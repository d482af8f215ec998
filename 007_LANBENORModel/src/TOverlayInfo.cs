/*
 * Stores one serialized overlay layout for a security code, separated by whether it belongs to the
 * trend layout. The class carries no table attribute, unlike the others in this model. Its integer
 * key is an identity column.
 */
using SqlSugar;

namespace LANBENOR.Model
{
    /// <summary>
    /// 本地持久化浮层Info信息表
    /// </summary>
    public class TOverlayInfo
    {
        /// <summary>
        /// Identity key: the database assigns it on insert, and a new object holds 0 until then.
        /// </summary>
        private int _id;
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _stockCode;

        /// <summary>
        /// 证券代码
        /// </summary>
        [SugarColumn(IsNullable = false, Length = 32)]
        public string StockCode
        {
            get { return _stockCode; }
            set { _stockCode = value; }
        }

        private bool _isTrend;
        /// <summary>
        /// 是否在分时布局
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public bool IsTrend
        {
            get { return _isTrend; }
            set { _isTrend = value; }
        }

        /// <summary>
        /// Non-nullable with a length of 1024, but neither constructor sets it, so it is null until
        /// assigned.
        /// </summary>
        private string _overlayInfoStr;
        /// <summary>
        /// 浮层序列化信息字符串
        /// </summary>
        [SugarColumn(IsNullable = false, Length = 1024)]
        public string OverlayInfoStr
        {
            get { return _overlayInfoStr; }
            set { _overlayInfoStr = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="stockCode">代码</param>
        /// <param name="isTrend">是否分时</param>
        public TOverlayInfo(string stockCode, bool isTrend = true)
        {
            // isTrend defaults to true, so new TOverlayInfo("code") is treated as the trend
            // layout.
            StockCode = stockCode;
            IsTrend = isTrend;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public TOverlayInfo()
        {
        }
    }
}
