/*
 * A response carrying the current buy percentage as a float, the historical one as a string, and
 * two nested StockBackTraceRst results: one for the best current case and one for the best
 * historical case. WriteTo and ReadFrom use tags 0 to 3 in the same order. The two nested results
 * are read by type, so each is replaced by whatever Read<StockBackTraceRst> returns.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockHoldRsp : ProtocolStruct
    {
        public StockHoldRsp()
        {
        }

        /// <summary>
        /// The current percentage is a number, while the historical one is text. Nothing here
        /// parses sHistoryBuyPct, so its format is fixed wherever it is produced.
        /// </summary>
        float _fBuyPercent;
        /// <summary>
        /// 买入占比
        /// </summary>
        public float fBuyPercent
        {
            get
            {
                return _fBuyPercent;
            }
            set
            {
                _fBuyPercent = value;
            }
        }



        string _sHistoryBuyPct = string.Empty;
        /// <summary>
        /// 历史买入占比
        /// </summary>
        public string sHistoryBuyPct
        {
            get
            {
                return _sHistoryBuyPct;
            }
            set
            {
                _sHistoryBuyPct = value;
            }
        }

        /// <summary>
        /// Both nested results start null with no initialiser, and WriteTo passes them as they are
        /// under tags 2 and 3.
        /// </summary>
        StockBackTraceRst _stRstNowBest;
        /// <summary>
        /// 返回换手率小于5-10、10-15、15-25、25以上，按时间倒排的四条Top1的数据 - 最优当前情况
        /// </summary>
        public StockBackTraceRst stRstNowBest
        {
            get
            {
                return _stRstNowBest;
            }
            set
            {
                _stRstNowBest = value;
            }
        }

        StockBackTraceRst _stRstHistoryBest;
        /// <summary>
        /// 最优历史情况
        /// </summary>
        public StockBackTraceRst stRstHistoryBest
        {
            get
            {
                return _stRstHistoryBest;
            }
            set
            {
                _stRstHistoryBest = value;
            }
        }
        #region Serialization.

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);


            os.Write(this.fBuyPercent, 0);
            os.Write(this.sHistoryBuyPct, 1);
            os.Write(this.stRstNowBest, 2);
            os.Write(this.stRstHistoryBest, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.fBuyPercent = _is.Read(this.fBuyPercent, 0, false);
            this.sHistoryBuyPct = _is.Read(this.sHistoryBuyPct, 1, false);
            this.stRstNowBest = _is.Read<StockBackTraceRst>(2, false);
            this.stRstHistoryBest = _is.Read<StockBackTraceRst>(3, false);
        }

        public override void Display(StringBuilder _os, Int32 _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(fBuyPercent, l.ej(1628109129));
            _ds.Display(sHistoryBuyPct, l.ej(1628162670));
            _ds.Display(stRstNowBest, l.ej(1628162649));
            _ds.Display(stRstHistoryBest, l.ej(1628162630));
        }
        #endregion
    }
}
