/*
 * Carries a trend response: a main list of TrendDesc points, a support flag, and start and end
 * times under tags 0 to 3. From tag 200 onward it adds a trade date, a previous close price and a
 * second TrendDesc list. TrendDesc does not put its own trade date on the wire, so UpdateTrendDate
 * copies this response's iTradeDate onto every point of the main list. It only has an effect after
 * ReadFrom, or a caller, has filled both iTradeDate and vTrendDesc.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    /// <summary>
    /// 分时图响应
    /// </summary>
    public sealed class TrendRsp : ProtocolStruct
    {
        
        private List<TrendDesc> _vTrendDesc;
        
        /// <summary>
        /// Defaults to true, unlike the other fields, so a newly built response reports support
        /// until it is set to false.
        /// </summary>
        private bool _bSupport = true;
        
        private int _iStartTime;
        
        private int _iEndTime;
        
        /// <summary>
        /// Stays 0 unless set or read; UpdateTrendDate treats 0 as no date and does nothing.
        /// </summary>
        private int _iTradeDate;
        
        private float _fPreClosePrice;
        
        /// <summary>
        /// UpdateTrendDate does not touch this list, so its entries keep whatever iTradeDate they
        /// had.
        /// </summary>
        private List<TrendDesc> _vAfterTrendDesc;
        
        public TrendRsp()
        {
        }
        
        /// <summary>
        /// 返回对应点的分时数据
        /// </summary>
        public List<TrendDesc> vTrendDesc
        {
            get
            {
                return this._vTrendDesc;
            }
            set
            {
                this._vTrendDesc = value;
            }
        }
        
        /// <summary>
        /// 是否支持分时
        /// </summary>
        public bool bSupport
        {
            get
            {
                return this._bSupport;
            }
            set
            {
                this._bSupport = value;
            }
        }
        
        public int iStartTime
        {
            get
            {
                return this._iStartTime;
            }
            set
            {
                this._iStartTime = value;
            }
        }
        
        public int iEndTime
        {
            get
            {
                return this._iEndTime;
            }
            set
            {
                this._iEndTime = value;
            }
        }
        
        /// <summary>
        /// 交易日期,格式yyyyMMdd
        /// </summary>
        public int iTradeDate
        {
            get
            {
                return this._iTradeDate;
            }
            set
            {
                this._iTradeDate = value;
            }
        }
        
        /// <summary>
        /// 昨收盘价
        /// </summary>
        public float fPreClosePrice
        {
            get
            {
                return this._fPreClosePrice;
            }
            set
            {
                this._fPreClosePrice = value;
            }
        }
        
        /// <summary>
        /// 盘后分时
        /// </summary>
        public List<TrendDesc> vAfterTrendDesc
        {
            get
            {
                return this._vAfterTrendDesc;
            }
            set
            {
                this._vAfterTrendDesc = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vTrendDesc, 0);
            _os.Write(this.bSupport, 1);
            _os.Write(this.iStartTime, 2);
            _os.Write(this.iEndTime, 3);
            // Tags jump from 3 to 200 here. ReadFrom uses the same 200, 201 and 202, and the pairs
            // must stay identical.
            _os.Write(this.iTradeDate, 200);
            _os.Write(this.fPreClosePrice, 201);
            _os.Write(this.vAfterTrendDesc, 202);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vTrendDesc = _is.Read(this.vTrendDesc, 0, false);
            // The bool is boxed to object for Read and the result is cast back, so a null or
            // non-bool result makes this cast throw.
            this.bSupport = (bool)_is.Read((object)this.bSupport, 1, false);
            this.iStartTime = _is.Read(this.iStartTime, 2, false);
            this.iEndTime = _is.Read(this.iEndTime, 3, false);
            this.iTradeDate = _is.Read(this.iTradeDate, 200, false);
            this.fPreClosePrice = _is.Read(this.fPreClosePrice, 201, false);
            this.vAfterTrendDesc = _is.Read(this.vAfterTrendDesc, 202, false);
        }
        
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vTrendDesc, "vTrendDesc");
            _ds.Display(this.bSupport, "bSupport");
            _ds.Display(this.iStartTime, "iStartTime");
            _ds.Display(this.iEndTime, "iEndTime");
            _ds.Display(this.iTradeDate, "iTradeDate");
            _ds.Display(this.fPreClosePrice, "fPreClosePrice");
            _ds.Display(this.vAfterTrendDesc, "vAfterTrendDesc");
        }
        
        /// <summary>
        /// Copies iTradeDate onto each TrendDesc in vTrendDesc. It skips the loop when the date is
        /// 0 or the list is null or empty, and otherwise overwrites every entry whatever date it
        /// held. For example, with a nonzero date and three points, all three end up with that same
        /// date.
        /// </summary>
        public void UpdateTrendDate()
        {
            if (((this.iTradeDate != 0) 
                        && ((this.vTrendDesc != null) 
                        && (this.vTrendDesc.Count > 0))))
            {
                this.vTrendDesc.ForEach(SetTradeDate);
            }
        }
        
        /// <summary>
        /// Callback for List.ForEach; a null entry in the list would make this assignment throw
        /// NullReferenceException.
        /// </summary>
        private void SetTradeDate(TrendDesc obj)
        {
            obj.iTradeDate = this.iTradeDate;
        }
    }
}
#pragma warning restore 1591
