/*
 * Carries a response with an int list, an int point value, a string list, an int iInvalid flag and
 * a message string, moved through the protocol streams under tags 0 to 4 in declaration order.
 * WriteTo, ReadFrom and Display walk the fields in that same order, so adding a field means adding
 * it to all three with one new tag.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NXMultiCommentRsp : ProtocolStruct
    {
        public NXMultiCommentRsp()
        {
        }
		// 以下成员变量为自动生成码，其它代码不要依赖成员变量的存在
        List<int> _vPoint = null;
        int _iOperaterPoint = 0;
        List<string> _vOperaterTxt = null;
        /// <summary>
        /// Starts at 1, not 0 like the other ints, so an instance that is never set or read carries
        /// 1 for this field.
        /// </summary>
        int _iInvalid = 1;
        /// <summary>
        /// Empty string by default, while the two lists default to null.
        /// </summary>
        string _sOperaterMsg = string.Empty;
		
        public List<int> vPoint
        {
            get { return _vPoint; }
            set { _vPoint = value; }
        }
        public int iOperaterPoint
        {
            get { return _iOperaterPoint; }
            set { _iOperaterPoint = value; }
        }
        public List<string> vOperaterTxt
        {
            get { return _vOperaterTxt; }
            set { _vOperaterTxt = value; }
        }
        public int iInvalid
        {
            get { return _iInvalid; }
            set { _iInvalid = value; }
        }
        public string sOperaterMsg
        {
            get { return _sOperaterMsg; }
            set { _sOperaterMsg = value; }
        }

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(vPoint, 0);
			_os.Write(iOperaterPoint, 1);
			_os.Write(vOperaterTxt, 2);
			_os.Write(iInvalid, 3);
			_os.Write(sOperaterMsg, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vPoint = _is.Read(vPoint, 0, false);
			iOperaterPoint = _is.Read(iOperaterPoint, 1, false);
			vOperaterTxt = _is.Read(vOperaterTxt, 2, false);
			iInvalid = _is.Read(iInvalid, 3, false);
			sOperaterMsg = _is.Read(sOperaterMsg, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vPoint, "vPoint");
			_ds.Display(iOperaterPoint, "iOperaterPoint");
			_ds.Display(vOperaterTxt, "vOperaterTxt");
			_ds.Display(iInvalid, "iInvalid");
			_ds.Display(sOperaterMsg, "sOperaterMsg");
		}
    }
}
