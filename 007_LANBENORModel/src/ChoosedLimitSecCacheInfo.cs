/*
 * Stores a map from security-code strings to int type codes and serializes it as a single entry
 * under tag 0. WriteTo encodes it, ReadFrom decodes it, and Display prints it.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// Per the field comment, a map such as {"X": 1, "Y": -1} records one code per security string.
    /// As dictionary keys, the codes are unique, so one code can carry only one type at a time.
    /// </summary>
    public sealed class ChoosedLimitSecCacheInfo : ProtocolStruct
    {
        /// <summary> 股票代码,类型[1 涨停,2 跌停,3 封板 4 曾涨停,-1等待编辑 ] </summary>
        private Dictionary<string, int> _mChoosedLimitSec;

        public ChoosedLimitSecCacheInfo()
        {
        }

        /// <summary>
        /// 股票代码,类型[1 涨停,2 跌停,3 封板 4 曾涨停,-1等待编辑 ]
        /// </summary>
        public Dictionary<string, int> mChoosedLimitSec
        {
            get { return _mChoosedLimitSec; }
            set { _mChoosedLimitSec = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(mChoosedLimitSec, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mChoosedLimitSec = _is.Read(mChoosedLimitSec, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _pd = new ProtocolDisplayer(_os, _level);
            _pd.Display(mChoosedLimitSec, _Const.ChoosedLimitSecCacheInfo_mChoosedLimitSec_Name);
        }
    }
}
