/*
 * Holds the reply to a hot-block request: a return code and message, a list of integer dates and a
 * list of HotBlock entries, serialized under tags 0 to 3. ReadFrom fills the object through its
 * properties and WriteTo sends the backing fields, so the two stay symmetric only while their tag
 * numbers agree. vecHotBlock is a read-only alias that returns the same list object as vHotBlock.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class HotBlockRsp : ProtocolStruct
    {
        /// <summary>
        /// 错误码
        /// </summary>
        private int _eRetCode;
        public int iRetCode
        {
            get { return _eRetCode; }
            set { _eRetCode = value; }
        }
        /// <summary>
        /// 错误消息
        /// </summary>
        private string _sRetMsg = string.Empty;
        public string sRetMsg
        {
            get { return _sRetMsg; }
            set { _sRetMsg = value; }
        }
        /// <summary>
        /// 返回热销板块的时间
        /// </summary>
        private List<int> _vDate;
        /// <summary>
        /// The class never creates either list. Both stay null until a setter or ReadFrom assigns
        /// them, so callers must check for null before iterating.
        /// </summary>
        public List<int> vDate
        {
            get { return _vDate; }
            set { _vDate = value; }
        }
        /// <summary>
        /// 当前热销板块信息列表
        /// </summary>
        private List<HotBlock> _vHotBlock;
        public List<HotBlock> vHotBlock
        {
            get { return _vHotBlock; }
            set { _vHotBlock = value; }
        }
        #region 序列化方法
        /// <summary>
        /// Tags 0 to 3 must match ReadFrom; the backing field is named _eRetCode while the property
        /// is iRetCode, and both serialize the same value.
        /// </summary>
        /// <summary>009 (limit-up analysis) spelling of vHotBlock</summary>
        public List<HotBlock> vecHotBlock => vHotBlock;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_eRetCode, 0);
            _os.Write(_sRetMsg, 1);
            _os.Write(_vDate, 2);
            _os.Write(_vHotBlock, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(_eRetCode, 0, false);
            sRetMsg = _is.Read(_sRetMsg, 1, false);
            vDate = _is.Read(_vDate, 2, false);
            vHotBlock = _is.Read(_vHotBlock, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The dump labels the code eRetCode after the field, not iRetCode after the property,
            // so a text search of the display output needs the field name.
            _ds.Display(_eRetCode, "eRetCode");
            _ds.Display(_sRetMsg, "sRetMsg");
            _ds.Display(_vDate, "vDate");
            _ds.Display(_vHotBlock, "vHotBlock");
        }
        #endregion
    }
}
