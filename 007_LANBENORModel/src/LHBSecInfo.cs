/*
 * Holds one row of a 龙虎榜 stock listing: code, name, list type, listed amount, latest price, change
 * and the list reasons, and moves it to and from the protocol stream. WriteTo emits the eight
 * fields under tags 0 to 7, and ReadFrom reads them back under the same tags. Display prints each
 * field with a label fetched from StringTable by id. The tag numbers form the contract with the
 * other side, so WriteTo and ReadFrom must always be changed together. vReason starts null and is
 * set only by ReadFrom or a caller.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 龙虎榜股票列表详细数据
    /// </summary>
    public sealed class LHBSecInfo : ProtocolStruct
    {

        /// <summary>
        /// Nothing is set here, so every field keeps its initializer: empty strings, zero numbers
        /// and a null reason list.
        /// </summary>
        public LHBSecInfo()
        {
        }

        /// <summary>
        /// 股票代码
        /// </summary>
        string __sDtSecCode = string.Empty;

        
        /// <summary>
        /// 股票代码
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return __sDtSecCode;
            }
            set
            {
                __sDtSecCode=value;
            }
        }

        /// <summary>
        /// 股票名称
        /// </summary>
        string __sSecName = string.Empty;

        
        /// <summary>
        /// 股票名称
        /// </summary>
        public string sSecName
        {
            get
            {
                return __sSecName;
            }
            set
            {
                __sSecName=value;
            }
        }

        /// <summary>
        /// 龙虎榜类型HS,SF,BU,AM，IT，QH，TF，ZQ
        /// </summary>
        int __eActType = 0;

        
        /// <summary>
        /// 龙虎榜类型HS,SF,BU,AM，IT，QH，TF，ZQ
        /// </summary>
        public int eActType
        {
            get
            {
                return __eActType;
            }
            // Any int is stored as given; nothing checks it against the list types named above.
            set
            {
                __eActType=value;
            }
        }

        /// <summary>
        /// 上榜金额
        /// </summary>
        float __fActMoney = 0.0f;

        
        /// <summary>
        /// 上榜金额
        /// </summary>
        public float fActMoney
        {
            get
            {
                return __fActMoney;
            }
            set
            {
                __fActMoney=value;
            }
        }

        /// <summary>
        /// 最新价
        /// </summary>
        float __fClosePrice = 0.0f;

        
        /// <summary>
        /// 最新价
        /// </summary>
        public float fClosePrice
        {
            get
            {
                return __fClosePrice;
            }
            set
            {
                __fClosePrice=value;
            }
        }

        /// <summary>
        /// 涨幅%
        /// </summary>
        float __fChangePct = 0.0f;

        
        /// <summary>
        /// 涨幅%
        /// </summary>
        public float fChangePct
        {
            get
            {
                return __fChangePct;
            }
            set
            {
                __fChangePct=value;
            }
        }

        /// <summary>
        /// 股票类型，A股、港股、美股
        /// </summary>
        string __sFundType = string.Empty;

        
        /// <summary>
        /// 股票类型，A股、港股、美股
        /// </summary>
        public string sFundType
        {
            get
            {
                return __sFundType;
            }
            set
            {
                __sFundType=value;
            }
        }

        /// <summary>
        /// 上榜原因
        /// </summary>
        List<LHBReason> __vReason = null;

        
        /// <summary>
        /// 上榜原因
        /// </summary>
        public List<LHBReason> vReason
        {
            get
            {
                return __vReason;
            }
            set
            {
                __vReason=value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes go through a new ProtocolEncodeStream built around the caller's stream, not
            // to es directly.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Each tag written here must equal the tag used for the same field in ReadFrom,
            // because a value written under one tag is read back only under that tag.
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.eActType, 2);
            _os.Write(this.fActMoney, 3);
            _os.Write(this.fClosePrice, 4);
            _os.Write(this.fChangePct, 5);
            _os.Write(this.sFundType, 6);
            // The whole reason list goes out as a single field under tag 7.
            _os.Write(this.vReason, 7);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes in the field's current value and its tag, then assigns the decoded
            // result back to the property.
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.eActType = _is.Read(this.eActType, 2, false);
            this.fActMoney = _is.Read(this.fActMoney, 3, false);
            this.fClosePrice = _is.Read(this.fClosePrice, 4, false);
            this.fChangePct = _is.Read(this.fChangePct, 5, false);
            this.sFundType = _is.Read(this.sFundType, 6, false);
            // The list is read through the generic overload typed on LHBReason, and the result
            // replaces whatever list was held before.
            this.vReason = _is.Read<LHBReason>(this.vReason, 7, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            // _level is passed straight to the displayer, and fields print in tag order.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Labels are looked up in StringTable by numeric id; the ids for code and name are
            // shared with the other LHB types.
            _ds.Display(this.sDtSecCode, StringTable.Get(1628065587));
            _ds.Display(this.sSecName, StringTable.Get(1628065405));
            _ds.Display(this.eActType, StringTable.Get(1628062041));
            _ds.Display(this.fActMoney, StringTable.Get(1628099245));
            _ds.Display(this.fClosePrice, StringTable.Get(1628062458));
            _ds.Display(this.fChangePct, StringTable.Get(1628099229));
            _ds.Display(this.sFundType, StringTable.Get(1628053809));
            _ds.Display(this.vReason, StringTable.Get(1628072140));

        }
    }
}
