/*
 * Carries the extended bull/bear trend signal reply as one map from period length to a list of
 * BullBearTrendSigParam entries. WriteTo encodes the map under index 0, ReadFrom decodes it from
 * the same index, and Display prints it.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    /// <summary>
    /// 牛熊势扩展响应包，返回回测2.0以后的数据
    ///</summary>

    public sealed class BullBearTrendSigExtRsp : ProtocolStruct
    {

        private Dictionary<int, List<BullBearTrendSigParam>> _mTrendSigParam; //牛熊势参数，key: iLevel 周期，过去多少天，如7，30，90
        /// <summary>
        /// 牛熊势参数，key: iLevel 周期，过去多少天，如7，30，90
        ///</summary>
        public Dictionary<int, List<BullBearTrendSigParam>> mTrendSigParam
        {
            get { return _mTrendSigParam; }
            set { _mTrendSigParam = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var _os = new ProtocolEncodeStream(es);
            _os.Write(mTrendSigParam, 0);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current value is passed in and the decoded map is assigned back. Index 0 here
            // must stay equal to the one WriteTo uses, or the field is not read back.
            mTrendSigParam = _is.Read(mTrendSigParam, 0, false);

        }



        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(mTrendSigParam, "mTrendSigParam");


        }
    }

}
