/*
 * Tick-by-tick request for one security: a code, a starting position, the number of ticks wanted
 * and a guid held as raw bytes, under tags 0 to 3. TickRsp is the matching response type. ReadFrom
 * mirrors the WriteTo tags, and Display prints all four fields.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 
    /// 逐笔请求
    /// </summary>
    public sealed class TickReq : ProtocolStruct
    {
        public TickReq()
        {
        }

        private string _sDtSecCode = string.Empty;
        /// <summary>
        /// 请求股票代码
        /// </summary>
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }
        /// <summary>
        /// Counting starts at 1. For example, iStartxh = 1 with iWantnum = 20 names positions 1
        /// through 20.
        /// </summary>
        private int _iStartxh;
        /// <summary>
        /// 起始位置，从1开始
        /// </summary>
        public int iStartxh
        {
            get { return _iStartxh; }
            set { _iStartxh = value; }
        }
        private int _iWantnum;
        /// <summary>
        /// 需要返回的逐笔数量
        /// </summary>
        public int iWantnum
        {
            get { return _iWantnum; }
            set { _iWantnum = value; }
        }
        /// <summary>
        /// Unlike the string field, this array has no initializer, so it stays null until assigned
        /// or decoded.
        /// </summary>
        private byte[] _vGuid;
        /// <summary>
        /// 请求的guid（码云增加）
        /// </summary>
        public byte[] vGuid
        {
            get { return _vGuid; }
            set { _vGuid = value; }
        }
        #region protocol function
        /// <summary>
        /// Tags 0 to 3 follow declaration order, and ReadFrom reads the same numbers back.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encode_stream = new ProtocolEncodeStream(es);
            encode_stream.Write(sDtSecCode, 0);
            encode_stream.Write(iStartxh, 1);
            encode_stream.Write(iWantnum, 2);
            encode_stream.Write(vGuid, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(sDtSecCode, 0, false);
            this.iStartxh = _is.Read(iStartxh, 1, false);
            this.iWantnum = _is.Read(iWantnum, 2, false);
            // The byte[] overload is chosen from the field's type, and the decoded array replaces
            // the old reference.
            this.vGuid = _is.Read(vGuid, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, "sDtSecCode");
            displayer.Display(iStartxh, "iStartxh");
            displayer.Display(iWantnum, "iWantnum");
            displayer.Display(vGuid, "vGuid");
        }
        #endregion
    }
}
