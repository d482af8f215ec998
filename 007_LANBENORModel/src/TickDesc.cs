/*
 * One tick record: minute, price, volume, inner/outer side, trade count and display time. The six
 * fields are encoded under tags 0 to 5. TickRsp carries a list of these as its payload. ReadFrom
 * restores each field from the tag WriteTo gave it, and Display prints all six by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 
    /// 具体的tick信息
    /// </summary>
    public sealed class TickDesc : ProtocolStruct
    {
        public TickDesc()
        {
        }

        private int _iMinute;
        /// <summary>
        /// 分钟
        /// </summary>
        public int iMinute
        {
            get { return _iMinute; }
            set { _iMinute = value; }
        }
        /// <summary>
        /// A single-precision float, so the price carries float precision across encode and decode.
        /// </summary>
        private float _fNow;
        /// <summary>
        /// 买入价
        /// </summary>
        public float fNow
        {
            get { return _fNow; }
            set { _fNow = value; }
        }
        /// <summary>
        /// The only 64-bit field here, so volumes above the int range still fit.
        /// </summary>
        private long _lNowVolume;
        /// <summary>
        /// 成交量
        /// </summary>
        public long lNowVolume
        {
            get { return _lNowVolume; }
            set { _lNowVolume = value; }
        }
        /// <summary>
        /// Kept as an int code. Nothing in this class limits which values are allowed.
        /// </summary>
        private int _iInOut;
        /// <summary>
        /// 内外盘
        /// </summary>
        public int iInOut
        {
            get { return _iInOut; }
            set { _iInOut = value; }
        }
        private int _iTradeIndex;
        /// <summary>
        /// 成交笔数
        /// </summary>
        public int iTradeIndex
        {
            get { return _iTradeIndex; }
            set { _iTradeIndex = value; }
        }
        /// <summary>
        /// Separate from iMinute. Both are encoded, and neither is derived from the other in this
        /// class.
        /// </summary>
        private int _iTime;
        /// <summary>
        /// 显示tick时间
        /// </summary>
        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }
        #region protocol function
        /// <summary>
        /// Six writes with tags 0 to 5 in declaration order, matched one for one by ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(iMinute, 0);
            encode_stream.Write(fNow, 1);
            encode_stream.Write(lNowVolume, 2);
            encode_stream.Write(iInOut, 3);
            encode_stream.Write(iTradeIndex, 4);
            encode_stream.Write(iTime, 5);
        }

        /// <summary>
        /// Passing each current value lets the int, float and long overloads be picked by type.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iMinute = _is.Read(iMinute, 0, false);
            this.fNow = _is.Read(fNow, 1, false);
            this.lNowVolume = _is.Read(lNowVolume, 2, false);
            this.iInOut = _is.Read(iInOut, 3, false);
            this.iTradeIndex = _is.Read(iTradeIndex, 4, false);
            this.iTime = _is.Read(iTime, 5, false);
        }

        /// <summary>
        /// Prints the fields in the same order as they are encoded.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(iMinute, "iMinute");
            displayer.Display(fNow, "fNow");
            displayer.Display(lNowVolume, "lNowVolume");
            displayer.Display(iInOut, "iInOut");
            displayer.Display(iTradeIndex, "iTradeIndex");
            displayer.Display(iTime, "iTime");
        }
        #endregion
    }
}
