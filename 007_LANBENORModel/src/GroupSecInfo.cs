/*
 * Models one security held in a group: a combined code string plus an update time, a delete flag
 * and a sync time, moved through the protocol streams under tags 0 to 3. StockCode, MarketNo and
 * StockType are not sent. Each is cut from sDtSecCode on first read and cached in its own field,
 * so the combined code alone carries them on the wire. Copy rebuilds an entry from its code,
 * update time and delete flag.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
using SqlSugar;

namespace LANBENOR.Model
{
    /// <summary>
    /// 组合股票信息
    /// </summary>
    public  sealed class GroupSecInfo : ProtocolStruct
    {
        public GroupSecInfo ()
        {
        }

        /// <summary>
        /// 第五位起-证券代码
        /// </summary>
        string stockCode;

        /// <summary>
        /// 前两位-市场代码，按 E_MARKET_TYPE 解析
        /// </summary>
        E_MARKET_TYPE marketNo = E_MARKET_TYPE.E_MT_NO;

        /// <summary>
        /// 第三、四位-证券类型，按 E_SEC_TYPE 解析
        /// </summary>
        E_SEC_TYPE stockType = E_SEC_TYPE.E_ST_NULL;

        public string StockCode
        {
           get {
                // Cached once non-blank and not recomputed if sDtSecCode changes later. For
                // example, sDtSecCode "12345678" gives "5678", while a code of four characters or
                // fewer leaves the result null. sDtSecCode must not be null here.
                if (string.IsNullOrWhiteSpace(stockCode))
                {
                    if (sDtSecCode.Length> 4)
                    {
                        stockCode = sDtSecCode.Substring(4, sDtSecCode.Length - 4);
                    }
                }
                return stockCode;
            }
           set
            {
                stockCode=value;
            }
        }

        /// <summary>
        /// 市场代码
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public E_MARKET_TYPE MarketNo
        {
            get {
                // Parses only while the field still holds E_MT_NO, so setting E_MT_NO again makes
                // the next read parse anew. For "12345678" the text "12" is parsed. Enum.TryParse
                // accepts a numeric string even when no member has that value, and a failed parse
                // leaves the enum's zero value.
                if (this.marketNo == E_MARKET_TYPE.E_MT_NO)
                {
                    if (sDtSecCode.Length > 4)
                    {
                        _ = System.Enum.TryParse(sDtSecCode.Substring(0, 2), out marketNo);
                    }
                }
                return this.marketNo;
            }
            set { 
                marketNo = value;
            }
        }

        /// <summary>
        /// 证券类型
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public E_SEC_TYPE StockType
        {
            get
            {
                // Follows the same lazy rule as MarketNo, keyed on E_ST_NULL; for "12345678" the
                // characters "34" are parsed.
                if (this.stockType == E_SEC_TYPE.E_ST_NULL)
                {
                    if (sDtSecCode.Length > 4)
                    {
                        _ = System.Enum.TryParse(sDtSecCode.Substring(2, 2), out stockType);
                    }
                }
                return this.stockType;
            }

            set
            {
                stockType = value;
            }
        }

        string __sDtSecCode = string.Empty;

        /// <summary>
        /// 股票代码
        /// </summary>
        public string sDtSecCode
        {
            get{return __sDtSecCode;}
            set
            {
                __sDtSecCode = value;
            }
        } 

        /// <summary>
        /// Starts at -1 until set or read, so an entry never given a time stays distinct from one
        /// stamped 0.
        /// </summary>
        int __iUpdateTime = -1;
        /// <summary>
        /// 修改时间，用至排序或收藏时间，倒序显示最新收藏在前
        /// </summary>
        public int iUpdateTime
        {
            get { return __iUpdateTime; }
            set
            {
                __iUpdateTime = value;
            }
        }

        bool __isDel;
        /// <summary>
        /// 是否删除，true为删除
        /// </summary>
        public bool isDel
        {
            get{return __isDel;}
            set
            {
                __isDel = value;
            }
        }

        /// <summary>
        /// Code ranges the entry belongs to (015 bubble chart), keyed by E_UNUSUAL_CODE_RANGE: an entry of
        /// the watchlist is one of the user's own stocks. Not sent.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public System.Collections.Generic.Dictionary<int, int> mRangeTag { get; } = new System.Collections.Generic.Dictionary<int, int> { { (int)E_UNUSUAL_CODE_RANGE.OwnStocks, 1 } };

        long __lUptTimeExt;
        /// <summary>
        /// 客户端和服务器同步最后修改时间
        /// </summary>
        public long lUptTimeExt
        {
            get{return __lUptTimeExt;}
            set
            {
                __lUptTimeExt = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Only the combined code is written; the parsed parts are rebuilt from it after
            // ReadFrom.
            _os.Write(sDtSecCode , 0); 
            _os.Write(iUpdateTime , 1); 
            _os.Write(isDel , 2); 
            _os.Write(lUptTimeExt , 3); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0 , false); 
            iUpdateTime = _is.Read(iUpdateTime, 1 , false); 
            isDel = _is.Read(isDel, 2 , false); 
            lUptTimeExt = _is.Read(lUptTimeExt, 3 , false); 
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, ("sDtSecCode")); 
            _ds.Display(iUpdateTime, ("iUpdateTime")); 
            _ds.Display(isDel, ("isDel")); 
            _ds.Display(lUptTimeExt, ("lUptTimeExt")); 
        }

        public static GroupSecInfo Copy(GroupSecInfo secInfo)
        {
            // A fresh instance starts with its cache fields unset and its own mRangeTag, so the
            // parsed parts are derived again from the copied code.
            return new GroupSecInfo()
            {
                sDtSecCode = secInfo.sDtSecCode,
                iUpdateTime = secInfo.iUpdateTime,
                isDel = secInfo.isDel,
            };
        }
    }
}
