/*
 * Identifies a chart item collection by a sequence number plus descriptive data: the caller-facing
 * DisplayId, market, stock code, owning control name and K-line type. Equality depends only on the
 * sequence number, while hashing and text output use DisplayId.
 */
using System;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 类CollectionId.cs的实现描述：集合统一ID类
    /// </summary>
    public class CollectionId
    {
        /// <summary>
        /// Static counter shared by all instances. Each constructor call takes its current value
        /// and then increments it, so successive instances get successive Ids.
        /// </summary>
        private static int _id = 0;

        #region ctor

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="displayId"></param>
        /// <param name="displayName"></param>
        public CollectionId(string displayId, int kLineType = -1, string displayName = null, string marketId = null, string controlName = null, string stockCode = null)
        {
            // DisplayId is required here because GetHashCode and ToString read it. The other
            // arguments may be omitted, and KLineType then defaults to -1.
            if (displayId == null)
            {
                throw new ArgumentNullException("CollectionId的displayId不能为空");
            }
            Id = _id++;

            DisplayId = displayId;
            MarketId = marketId;
            Name = displayName;
            ControlName = controlName;
            KLineType = kLineType;
            StockCode = stockCode;

            // Names are shown unless a caller turns NameIsVisible off after construction.
            NameIsVisible = true;
        }
        #endregion

        #region Properties

        /// <summary>
        /// 标示此Collection是属于哪一只股票的
        /// </summary>
        public string StockCode { get; private set; }

        /// <summary>
        /// 指示是否显示名称
        /// </summary>
        public bool NameIsVisible { get; set; }

        /// <summary>
        /// 行情类型
        /// </summary>
        public int KLineType { get; private set; }

        /// <summary>
        /// 标示此Collection是哪个业务控件所属
        /// </summary>
        public string ControlName { get; private set; }

        /// <summary>
        /// 内部ID
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// 供外部调用的ID
        /// </summary>
        public string DisplayId { get; set; }

        /// <summary>
        /// 股票代码
        /// </summary>
        public string MarketId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        #endregion

        #region override

        public override bool Equals(object obj)
        {
            CollectionId cid = obj as CollectionId;
            if (cid == null)
            {
                return false;
            }
            // Only the sequence Id is compared, so two separately constructed instances with the
            // same DisplayId are not equal, while their hash codes match.
            return cid.Id == this.Id;
        }
        public override int GetHashCode()
        {
            return DisplayId.GetHashCode();
        }
        public override string ToString()
        {
            return DisplayId;
        }
        #endregion
    }
}
